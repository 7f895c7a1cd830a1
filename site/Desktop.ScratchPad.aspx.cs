/*
 * Saves a memo to the signed-in user's scratch pad: an HTTP handler reads the user id from session
 * and the memo text from the request, then passes both to ProcessScratchPadModify. The Desktop
 * page class adds no code.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;


using FenlaNor.Permission;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Desktop : System.Web.UI.Page
{
}

public class UpdateScratchPad:IHttpHandler, IRequiresSessionState
{
    public UpdateScratchPad()
    {
    }
    
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";

        ScratchPad scratchPad = new ScratchPad();
        scratchPad.EndUserID = System.Convert.ToString(context.Session["oaUserID"]);
        scratchPad.Memo = context.Request["memo"];

        // A request without a session user skips the save, but the reply is still "ok".
        if(!string.IsNullOrEmpty(scratchPad.EndUserID))
        {
            new ProcessScratchPadModify(){ScratchPad = scratchPad}.Invoke();
        }
        
        context.Response.Write("ok");
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
