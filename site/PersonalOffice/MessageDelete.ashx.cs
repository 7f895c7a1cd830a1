/*
 * Deletes only when a signed-in user, an id and deleteobject=r are all present, and the looked-up
 * message's receiver is that user. Every request, deleted or not, ends with a redirect to the
 * received list.
 */
using System;
using System.Web;
using System.Web.SessionState;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

/// <summary>
/// The delete link of MessageInfo (deleteobject=r): takes the received message shown off the
/// signed-in receiver's list, then goes back to that list.
/// </summary>
public class PersonalOffice_MessageDelete : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        string messageID = context.Request.QueryString["id"];
        if (context.Session["oaUserID"] != null && !string.IsNullOrEmpty(messageID) && context.Request.QueryString["deleteobject"] == "r")
        {
            Message message = new Message();
            message.MessageID = messageID;
            ProcessMessageFind find = new ProcessMessageFind();
            find.Message = message;
            find.Invoke();
            // A message that isn't found, or whose receiver is another user, is left untouched.
            if (find.IsFound && find.Message.ReceiverID == context.Session["oaUserID"].ToString())
            {
                ProcessMessageBatchDelete batchDelete = new ProcessMessageBatchDelete();
                // MessageIDs is given just the one id from the query string.
                batchDelete.MessageIDs = messageID;
                batchDelete.DeleteObject = Constants.MESSAGEDELETE_RECEIVER;
                batchDelete.Invoke();
            }
        }
        context.Response.Redirect("MessageReceivedList.aspx");
    }

    public bool IsReusable
    {
        // Returning false keeps ASP.NET from reusing this handler instance for other requests.
        get { return false; }
    }
}
