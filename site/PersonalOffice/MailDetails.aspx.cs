/*
 * Shows one mail message on an office-portal page and lets the user return, move it to or from the
 * trash, delete it for good, reply or forward. On first load, Page_Load fills labels with
 * localized text, hides buttons based on the "boxtype" query value and the session rights mask,
 * and loads the mail through ProcessMailFind. If the mail is found and the user may access it, the
 * page shows it and marks it or linked portal messages as read. The delete and restore handlers
 * act on the "boxcode" query value and then go back to the list. Sent-item changes run only when
 * IsMailCreator confirms that the current user created the mail.
 */
using System;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class PersonalOffice_MailDetails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // All setup runs only on the first GET, so labels, button visibility and mail data are not
        // rebuilt on a postback.
        if (!IsPostBack)
        {
            //language management
            int Language;
            try
            {
                // If the session holds no language value, or one that is not a number, this throws
                // and the catch falls back to Simplified Chinese.
                Language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = (int)Languages.Chinese_Simple;
            }

            // Every caption below comes from this shared message manager, keyed by language and
            // message name.
            UIMessageManager UIMessages = UIMessageManager.getInstance();
            btnReturn.Text = UIMessages.get(Language, "common.button.Return");
            btnDelete.Text = UIMessages.get(Language, "common.button.Delete");
            btnRestore.Text = UIMessages.get(Language, "common.button.Restore");
            btnCompletelyDelete.Text = UIMessages.get(Language, "common.button.CompletelyDelete");
            btnForwarding.Text = UIMessages.get(Language, "common.button.Forwarding");
            btnReply.Text = UIMessages.get(Language, "common.button.Reply");
            lblFrom.Text = UIMessages.get(Language, "common.mail.FormatSd");
            lblTo.Text = UIMessages.get(Language, "common.mail.FormatTo");
            lblCc.Text = UIMessages.get(Language, "common.mail.FormatCc");
            lblTime.Text = UIMessages.get(Language, "common.mail.FormatTm");
            // The mail ID from the query string is kept in a page control so that it is carried
            // across postbacks.
            hidMailID.Text = Request.QueryString["id"];          
            // The label text is built from the localized word followed by a separate localized
            // colon.
            lblAttachment.Text = UIMessages.get(Language, "common.mail.Attachment") + UIMessages.get(Language, "common.label.Colon");
            lblMessageBoxHeader.Text = UIMessages.get(Language, "common.label.DeleteConfirmation");
            lblMesssageBoxContent.Text = UIMessages.get(Language, "common.message.MailDeleteWarning");
            btnOK.Text = UIMessages.get(Language, "common.button.OK");
            btnCancel.Text = UIMessages.get(Language, "common.button.Cancel");
            // This button is hidden with inline CSS rather than Visible = false, so it is still
            // rendered into the page markup but not shown.
            btnCompletelyDeleteTrue.Attributes.Add("style", "display:none");

            //Inbox
            if (Request.QueryString["boxtype"] == ((int)WebConstants.MailBoxType.Inbox).ToString())
            {
                // The box type arrives as the numeric value of the MailBoxType enum written as
                // text, for example "0" when Inbox has value 0. The inbox has nothing to restore,
                // so Restore is hidden there.
                btnRestore.Visible = false;
            }
            //Trash
            else if (Request.QueryString["boxtype"] == ((int)WebConstants.MailBoxType.Trash).ToString())
            {
                // In the trash, Delete is hidden and Restore stays visible.
                btnDelete.Visible = false;
            }
            //Sent Items-StateIn
            else if (Request.QueryString["boxtype"] == ((int)WebConstants.MailBoxType.SentItems_StateIn).ToString())
            {
                // For this sent-items view, both Restore and Reply are hidden.
                btnRestore.Visible = false;
                btnReply.Visible = false;
            }

            //Reply
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                // With no rights value in the session, or a value of 0, the user can neither reply
                // nor forward.
                btnReply.Visible = false;
                btnReply.Visible = false;
                btnForwarding.Visible = false;
            }
            else if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
            {
                // The binary string becomes a mask with one set bit. Reply and forward stay
                // visible only when that bit is set in the user's rights value.
                btnReply.Visible = false;
                btnReply.Visible = false;
                btnForwarding.Visible = false;
            }

            //load Mail Data
            Mail mail = new Mail();
            Recipient recipient = new Recipient();

            // Only the trimmed mail ID is set before the lookup. The empty Recipient is passed
            // along with it.
            mail.MailID = Request.QueryString["id"].Trim();

            ProcessMailFind mailFind = new ProcessMailFind();
            mailFind.Mail = mail;
            mailFind.Recipient = recipient;
            // After Invoke, the same finder object exposes IsMailFound, the filled Mail and the
            // sender's details that are read below.
            mailFind.Invoke();

            // The mail is shown only if it exists and Functions.IsMailAccessible accepts the
            // current user for it. In every other case the page shows the not-found branch.
            if (mailFind.IsMailFound == true && Functions.IsMailAccessible(mailFind.Mail, Session["oaUserID"].ToString()))
            {
                // The mail's year-month is kept in a page control next to the ID.
                hidYearMonth.Text = mailFind.Mail.YearMonth.ToString();

                // When the sender has no avatar, a stock image is chosen by gender. Any value
                // other than Male gets the woman image.
                if (mailFind.EndUserAvatar == string.Empty)
                {

                    if (mailFind.EndUserGender == (int)FenlaNor.Common.CustomEnums.Gender.Male)
                    {
                        imgEndUser.ImageUrl = "../Images/Mail/man.png";
                    }
                    else
                    { imgEndUser.ImageUrl = "../Images/Mail/woman.png";}
                }
                else
                {
                    // A custom avatar is loaded from the folder named after the mail's creator
                    // under UserData.
                    imgEndUser.ImageUrl = "../UserData/" + mailFind.Mail.Creator + "/" + mailFind.EndUserAvatar;
                }
               
                // The foreign name appears in full-width parentheses after the sender name, for
                // example "Name（Foreign）".
                lblEndUserName.Text = mailFind.SenderName + "（" + mailFind.ForeignName + "）";
                lblDepartment.Text = mailFind.DepartmentName;
              
                lblFromValue.Text = mailFind.SenderName;
                lblToValue.Text = mailFind.Mail.MailToUser;

                // The Cc value is filled only when the mail has Cc recipients. Otherwise the Cc
                // caption label is hidden.
                if (mailFind.Mail.MailCc != string.Empty)
                {
                    lblCcValue.Text = mailFind.Mail.MailCcUser;
                }
                else
                {
                    lblCc.Visible = false;
                }

                lblTimeValue.Text = mailFind.Mail.CreateTime.ToString();
                lblContent.Text = mailFind.Mail.MailContent;
                lblTitle.Text = mailFind.Mail.MailTitle;

                //set is read mark
                if ((Request.QueryString["boxtype"].Trim() == ((int)WebConstants.MailBoxType.Inbox).ToString()) ||
                    (Request.QueryString["boxtype"].Trim() == ((int)WebConstants.MailBoxType.Trash).ToString()))
                {
                    // The read flag is written only for inbox or trash views, and only when the
                    // list passed isread=0, so opening an already-read mail does not write again.
                    if (Request.QueryString["isread"] == "0")
                    {
                        Recipient recipientMark = new Recipient();
                        recipientMark.MailID = Request.QueryString["id"].Trim();
                        recipientMark.ObjectID = Session["oaUserID"].ToString();
                        recipientMark.IsRead = true;

                        ProcessMailRead processMailRead = new ProcessMailRead();
                        processMailRead.Recipient = recipientMark;
                        processMailRead.Invoke();
                    }
                }

                // mark message as read if from portal message page
                if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
                {
                    // When the page is opened from a portal message, the "mid" IDs are marked read
                    // in one batch and stamped with the current local time.
                    var _readMessage = new ProcessMessageBatchRead();
                    _readMessage.MessageIDs = Request.QueryString["mid"] ;
                    FenlaNor.Common.Message message = new FenlaNor.Common.Message{IsRead = true, ReadTime = DateTime.Now};
                    _readMessage.Message = message;
                    _readMessage.Invoke();
                }
            }
            else
            {
                // The not-found message is red and ends with a line break. The avatar and the
                // action buttons are hidden.
                lblEndUserName.Text = UIMessages.get(Language, "common.message.DataNotPresent") + "<br/>";
                lblEndUserName.ForeColor = System.Drawing.Color.Red;
                imgEndUser.Visible = false;
                btnReturn.Visible = false;
                btnDelete.Visible = false;
                // As with the confirm button, this one is hidden through inline CSS rather than
                // Visible.
                btnCompletelyDelete.Attributes.Add("style", "display:none");
                btnReply.Visible = false;
                btnForwarding.Visible = false;
            }

        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Returns to the list for the same box type the user came from.
        Response.Redirect("MailList.aspx?type=" + Request.QueryString["boxtype"]);
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Actions use "boxcode", not "boxtype". If boxcode is empty or names any other box,
        // nothing is changed and the user is just redirected.
        if (!string.IsNullOrEmpty(Request.QueryString["boxcode"]))
        {
            //Inbox
            if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.Inbox).ToString())
            {
                Recipient recipientDelete = new Recipient();
                recipientDelete.MailID = Request.QueryString["id"];
                recipientDelete.ObjectID = Session["oaUserID"].ToString();
                // For the inbox, the change is recorded on this user's recipient row, keyed by
                // mail ID and user ID.
                recipientDelete.DeleteMark = (int)WebConstants.DeleteMark.Delete;

                ProcessMailDelete processMailDelete = new ProcessMailDelete();
                processMailDelete.Recipient = recipientDelete;
                processMailDelete.Invoke();
            }
            //Sent Items-Out
            else if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.SentItems_Out).ToString())
            {
                Mail mailDelete = new Mail();
                mailDelete.MailID = Request.QueryString["id"];
                mailDelete.RemoveMark = (int)WebConstants.DeleteMark.Delete;

                // For sent items, the change is recorded on the mail itself, and only if the
                // current user created it.
                if (IsMailCreator())
                {
                    ProcessMailDeleteOut processMailDeleteOut = new ProcessMailDeleteOut();
                    processMailDeleteOut.Mail = mailDelete;
                    processMailDeleteOut.Invoke();
                }
            }
        }

        // The redirect runs whether or not any change was made.
        Response.Redirect("MailList.aspx?type=" + Request.QueryString["boxtype"]);
    }

    /// <summary>
    /// Same branching as btnDelete_Click, but with the CompletelyDelete mark instead of Delete.
    /// </summary>
    protected void btnCompletelyDeleteTrue_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["boxcode"]))
        {
            //Inbox
            if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.Inbox).ToString())
            {
                Recipient recipientDelete = new Recipient();
                recipientDelete.MailID = Request.QueryString["id"];
                recipientDelete.ObjectID = Session["oaUserID"].ToString();
                recipientDelete.DeleteMark = (int)WebConstants.DeleteMark.CompletelyDelete;

                ProcessMailDelete processMailDelete = new ProcessMailDelete();
                processMailDelete.Recipient = recipientDelete;
                processMailDelete.Invoke();
            }
            //Sent Items-Out
            else if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.SentItems_Out).ToString())
            {
                Mail mailDelete = new Mail();
                mailDelete.MailID = Request.QueryString["id"];
                mailDelete.RemoveMark = (int)WebConstants.DeleteMark.CompletelyDelete;

                if (IsMailCreator())
                {
                    ProcessMailDeleteOut processMailDeleteOut = new ProcessMailDeleteOut();
                    processMailDeleteOut.Mail = mailDelete;
                    processMailDeleteOut.Invoke();
                }
            }
        }

        Response.Redirect("MailList.aspx?type=" + Request.QueryString["boxtype"]);
    }

    protected void btnCompletelyDelete_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Same branching again, with the Restore mark on either the recipient row or the mail.
    /// </summary>
    protected void btnRestore_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["boxcode"]))
        {
            //Inbox
            if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.Inbox).ToString())
            {
                Recipient recipientDelete = new Recipient();
                recipientDelete.MailID = Request.QueryString["id"];
                recipientDelete.ObjectID = Session["oaUserID"].ToString();
                recipientDelete.DeleteMark = (int)WebConstants.DeleteMark.Restore;

                ProcessMailDelete processMailDelete = new ProcessMailDelete();
                processMailDelete.Recipient = recipientDelete;
                processMailDelete.Invoke();
            }
            //Sent Items-Out
            else if (Request.QueryString["boxcode"] == ((int)WebConstants.MailBoxType.SentItems_Out).ToString())
            {
                Mail mailDelete = new Mail();
                mailDelete.MailID = Request.QueryString["id"];
                mailDelete.RemoveMark = (int)WebConstants.DeleteMark.Restore;

                if (IsMailCreator())
                {
                    ProcessMailDeleteOut processMailDeleteOut = new ProcessMailDeleteOut();
                    processMailDeleteOut.Mail = mailDelete;
                    processMailDeleteOut.Invoke();
                }
            }
        }

        Response.Redirect("MailList.aspx?type=" + Request.QueryString["boxtype"]);
    }

    /// <summary>
    /// Looks the mail up again by the query-string ID rather than trusting data loaded on the first
    /// request.
    /// </summary>
    private bool IsMailCreator()
    {
        Mail mailOwner = new Mail();
        mailOwner.MailID = Request.QueryString["id"];
        ProcessMailFind ownerFind = new ProcessMailFind();
        ownerFind.Mail = mailOwner;
        ownerFind.Recipient = new Recipient();
        ownerFind.Invoke();

        // Returns false when the mail is missing. Otherwise it compares the creator and the
        // session user ID as strings.
        return ownerFind.IsMailFound && Convert.ToString(ownerFind.Mail.Creator) == Session["oaUserID"].ToString();
    }

    protected void btnReply_Click(object sender, EventArgs e)
    {
        // Opens the editor with this mail ID. An edittype of 1 means reply and 2 (below) means
        // forward.
        Response.Redirect("MailEdit.aspx?id=" + Request.QueryString["id"] + "&edittype=1");
    }

    protected void btnForwarding_Click(object sender, EventArgs e)
    {
        Response.Redirect("MailEdit.aspx?id=" + Request.QueryString["id"] + "&edittype=2");
    }
}
