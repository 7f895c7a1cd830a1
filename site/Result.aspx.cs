/*
 * Confirmation page after a save: first load shows localized title and button text for the session
 * language, and the return button goes to the settings page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;

public class Result : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblTitle;
    protected Button btnReturn;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Text is set only on first load; on postbacks the controls keep it through view state.
        if (!IsPostBack)
        {
            UIMessageManager msgMgr = UIMessageManager.getInstance();
            int language;
            try
            {
                // A missing or unparsable language falls back to 3.
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }

            lblTitle.Text = msgMgr.get(language, "common.message.SavedSuccessfully");
            btnReturn.Text = msgMgr.get(language, "common.button.Return");
        }
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // Both type and id must be present, or the click leaves the user here. Only id is
            // forwarded, so ?type=x&id=5 goes to Settings.aspx?id=5.
            if (!string.IsNullOrEmpty(Request.QueryString["type"])
                    && !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                Response.Redirect("Administration/Settings.aspx?id=" + Request.QueryString["id"]);
            }
        }
    }
}
