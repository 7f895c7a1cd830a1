/*
 * Shows one personal message to a user who sent or received it. Page_Load does all its work on the
 * first request only. It localizes every label, then reads the "deleteobject" query value to
 * choose the return list and the "id" query value to load the message. It then fills in the
 * sender, recipient, date, content and sender picture. When the viewer came from the received list
 * the message is then marked read; when the viewer came from the sent list, the reply and delete
 * links are hidden.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

    public class PersonalOffice_MessageInfo : System.Web.UI.Page
    {
        protected Label lblMessageReceived;
        protected Label lblMessageSent;
        protected Label lblSendMessage;
        protected Label lblMessageInfo;
        protected Image imgEndUser;
        protected HiddenField hidMessageID;
        protected HiddenField hidDeleteObject;
        protected HiddenField hidTitle;
        protected HiddenField hidMessage;
        protected HiddenField hidYes;
        protected HiddenField hidNo;
        protected Label lblSender;
        protected Label lblSenderValue;
        protected Label lblRecipient;
        protected Label lblRecipientValue;
        protected Label lblDate;
        protected Label lblDateValue;
        protected Label lblContent;
        protected Label lblModifyLogWarning;
        protected Label lblReply;
        protected HtmlAnchor aReply;
        protected Label lblReturn;
        protected HtmlAnchor aReturn;
        protected Label lblDelete;
        protected HtmlAnchor aDelete;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int lang;
                try
                {
                    // Any failure here, such as no session value, text that is not a number, or a
                    // value outside the short range, falls back to language 3.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
                }
                UIMessageManager uiMsg = UIMessageManager.getInstance();

                // The confirmation title, warning and button texts go into hidden fields rather
                // than labels, where page script can read them to build the delete dialog.
                hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
                hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
                hidYes.Value = uiMsg.get(lang, "common.button.OK");
                hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
                lblMessageReceived.Text = uiMsg.get(lang, "common.affair.MessageReceived");
                lblMessageSent.Text = uiMsg.get(lang, "common.affair.MessageSent");
                lblSendMessage.Text = uiMsg.get(lang, "common.affair.SendMessage");
                lblMessageInfo.Text = uiMsg.get(lang, "common.affair.MessageInfo");
                lblSender.Text = uiMsg.get(lang, "common.affair.Sender") + uiMsg.get(lang, "common.label.Colon");
                lblDate.Text = uiMsg.get(lang, "common.affair.DeliveryTime") + uiMsg.get(lang, "common.label.Colon");
                lblReply.Text = uiMsg.get(lang, "common.button.Reply");
                lblDelete.Text = uiMsg.get(lang, "common.button.Delete");
                lblReturn.Text = uiMsg.get(lang, "common.button.Return");
                lblRecipient.Text = uiMsg.get(lang, "common.affair.Recipient") + uiMsg.get(lang, "common.label.Colon");

                // "r" points the return link to the received list and "s" to the sent list; any
                // other value is still kept in the hidden field but leaves the return link as it
                // is.
                if (!string.IsNullOrEmpty(Request.QueryString["deleteobject"]))
                {
                    hidDeleteObject.Value = Request.QueryString["deleteobject"];

                    if (hidDeleteObject.Value == "r")  //Received
                    {
                        aReturn.HRef = "MessageReceivedList.aspx";
                    }
                    else if (hidDeleteObject.Value == "s") //Sent
                    {
                        aReturn.HRef = "MessageSentList.aspx";
                    }
                }

                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    hidMessageID.Value = Request.QueryString["id"];
                    // The reply link carries the same message id for the send page.
                    aReply.HRef = "SendMessage.aspx?id=" + hidMessageID.Value;

                    Message message = new Message();
                    message.MessageID = hidMessageID.Value;

                    ProcessMessageFind find = new ProcessMessageFind();
                    find.Message = message;
                    find.Invoke();
                    // A found message that names the current user as neither sender nor receiver
                    // ends the load here, so its details are not shown and it is not marked read;
                    // a message that is not found skips the detail block below but still reaches
                    // the read step.
                    if (find.IsFound && find.Message.SenderID != Session["oaUserID"].ToString() && find.Message.ReceiverID != Session["oaUserID"].ToString())
                    {
                        return;
                    }
                    if (find.IsFound)
                    {
                        // Sender and receiver names come from the first row of the process's
                        // result set, not from the Message object. Names and content are
                        // HTML-encoded before display, while the date shows only year, month and
                        // day.
                        lblSenderValue.Text = Server.HtmlEncode(find.ResultSet.Tables[0].Rows[0]["SenderName"].ToString());
                        lblRecipientValue.Text = Server.HtmlEncode(find.ResultSet.Tables[0].Rows[0]["ReceiverName"].ToString());
                        lblDateValue.Text = find.Message.CreateTime.ToString("yyyy/MM/dd");
                        lblContent.Text = Server.HtmlEncode(find.Message.MessageContent);

                        EndUser eu = new EndUser();
                        eu.EndUserID = find.Message.SenderID;
                        ProcessEndUserFind fEndUser = new ProcessEndUserFind();
                        fEndUser.EndUser = eu;
                        fEndUser.Invoke();
                        if (fEndUser.IsFound)
                        {
                            // With no stored avatar, gender 1 gets the man image and every other
                            // value gets the woman image; otherwise the picture is taken from the
                            // sender's own folder under UserData.
                            if (string.IsNullOrEmpty(fEndUser.EndUser.Avatar))
                            {
                                if (fEndUser.EndUser.Gender == 1)
                                {
                                    imgEndUser.ImageUrl = "../Images/Mail/man.png";
                                }
                                else
                                {
                                    imgEndUser.ImageUrl = "../Images/Mail/woman.png";
                                }
                            }
                            else
                            {
                                imgEndUser.ImageUrl = "../UserData/" + fEndUser.EndUser.EndUserID + "/" + fEndUser.EndUser.Avatar;
                            }
                        }

                    }

                    if (!string.IsNullOrEmpty(Request.QueryString["deleteobject"]))
                    {
                        if (hidDeleteObject.Value == "r")  //Received, set message to readed
                        {
                            // The ID is read from the original message before the variable is
                            // reassigned on the next lines; the new Message only carries the read
                            // flag and the current local time for the batch update.
                            ProcessMessageBatchRead batchRead = new ProcessMessageBatchRead();
                            batchRead.MessageIDs = message.MessageID;

                            message = new Message();
                            message.IsRead = true;
                            message.ReadTime = DateTime.Now;
                            batchRead.Message = message;
                            batchRead.Invoke();
                        }
                        else if (hidDeleteObject.Value == "s") //Sent
                        {
                            // Messages opened from the sent list get no reply or delete link.
                            aReply.Visible = false;
                            aDelete.Visible = false;
                        }
                    }
     

                }
            }
        }
    }
