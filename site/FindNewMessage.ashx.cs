/*
 * Writes, as plain text, the count of new messages for the receiver given by the "Uid" request
 * value, using ProcessMessageFindNewCount.
 */
using System.Web;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public class FindNewMessage : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";

        string strReceiverID = context.Request["Uid"];

        Message message = new Message();
        message.ReceiverID = strReceiverID;

        ProcessMessageFindNewCount cmd = new ProcessMessageFindNewCount();
        cmd.Message = message;
        cmd.Invoke();

        if (cmd.IsFound)
        {
            // A zero count and a failed lookup both give an empty body, so clients should test for
            // empty rather than for "0".
            if (cmd.iCount == 0)
                context.Response.Write("");
            else
                context.Response.Write(cmd.iCount.ToString());
        }
        else
            context.Response.Write("");

    }


    public bool IsReusable {
        get {
            return false;
        }
    }

}
