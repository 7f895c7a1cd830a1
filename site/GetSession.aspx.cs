/*
 * Writes the session value named by the posted field "s" back as plain text, then ends the
 * response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class GetSession : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlForm form1;

    private string sessionName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        sessionName = Request.Form["s"].ToString();

        Response.ContentType = "text/plain";
        // nosniff keeps browsers from reading the text as another content type.
        Response.AddHeader("X-Content-Type-Options", "nosniff");
        Response.Write(Session[sessionName]);

        Response.End();

    }
}
