using System;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

namespace ASP
{
    /// <summary>
    /// Serves SendMessage.aspx: the compiled page class, with the module's script registered (the page's
    /// markup, which included it, is a blank resource) and, for SendMessage.aspx?id= (the reply link of
    /// MessageInfo), the sender of the message answered as the recipient.
    /// </summary>
    public class personaloffice_sendmessage_page : personaloffice_sendmessage_aspx
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["id"]) && Session["oaUserID"] != null)
            {
                Message message = new Message();
                message.MessageID = Request.QueryString["id"];
                ProcessMessageFind find = new ProcessMessageFind();
                find.Message = message;
                find.Invoke();
                if (find.IsFound && find.Message.ReceiverID == Session["oaUserID"].ToString())
                {
                    txtRecipientID.Text = find.Message.SenderID + ",";
                    txtRecipient.Text = find.ResultSet.Tables[0].Rows[0]["SenderName"].ToString() + ";";
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.RegisterClientScriptInclude(typeof(personaloffice_sendmessage_page), "personaloffice", ResolveUrl("~/Scripts/personaloffice.js"));
            ClientScript.RegisterClientScriptInclude(typeof(personaloffice_sendmessage_page), "usertree", ResolveUrl("~/Scripts/usertree.js"));
        }
    }
}
