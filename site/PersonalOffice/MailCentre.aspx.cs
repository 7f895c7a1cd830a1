/*
 * Builds a mailbox usage summary for the user in session. It picks a language, fills the captions
 * from message keys, then runs four size queries: inbox by recipient, drafts and sent mail by
 * creator plus the draft flag, and the recycle bin by both. A settings query supplies the
 * capacity. Each query object gets its properties set, then Invoke is called, then IsFound and
 * MailSize are read.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public partial class PersonalOffice_MailCentre : System.Web.UI.Page
{
    /// <summary>
    /// 加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // 3 is the fallback language for every message lookup when the session value can't be
        // parsed.
        int lang = 3;
        try
        {
            // A null session entry or a non-numeric or out-of-range value throws here, and the
            // empty catch leaves lang at 3.
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {

        }
        UIMessageManager uiMessage = UIMessageManager.getInstance();
        lblMailCentre.Text = uiMessage.get(lang, "common.mail.MailCentre");//邮箱管理中心
        // Each caption is the message for its key in lang, with the separate colon message
        // appended; only the mail-centre title gets no colon.
        lblMailboxSpaceUsage.Text = uiMessage.get(lang, "common.mail.MailboxSpaceUsage")+uiMessage.get(lang,"common.label.Colon");//邮箱容量使用情况
        lblInbox.Text = uiMessage.get(lang, "common.mail.Inbox") + uiMessage.get(lang, "common.label.Colon");//收件箱
        lblOutbox.Text = uiMessage.get(lang, "common.mail.Outbox") + uiMessage.get(lang, "common.label.Colon");//发件箱
        lblDraft.Text = uiMessage.get(lang, "common.mail.DraftBox") + uiMessage.get(lang, "common.label.Colon");//草稿箱
        lblRecycle.Text = uiMessage.get(lang, "common.mail.Recycle") + uiMessage.get(lang, "common.label.Colon");//回收站
        Recipient newRecipient = new Recipient();
        // Unlike the language lookup, a missing oaUserID entry is not caught and ends the request
        // with an exception.
        newRecipient.ObjectID = Session["oaUserID"].ToString();
        ProcessMailsFindSumSize processMailsFindSumSize = new ProcessMailsFindSumSize();
        processMailsFindSumSize.Recipient = newRecipient;
        processMailsFindSumSize.Invoke();
        // A size label is written only when its query reports a match; otherwise it keeps its
        // markup value.
        if (processMailsFindSumSize.IsFound)
        {
            lblInboxValue.Text = FileOperations.CountFileSize(processMailsFindSumSize.MailSize);
        }
        Mail mail = new Mail();
        mail.Creator = Session["oaUserID"].ToString();
        mail.IsDraft = true;
        ProcessMailsOutFindSumSize processMailsOutFindSumSizeDraft = new ProcessMailsOutFindSumSize();
        processMailsOutFindSumSizeDraft.Mail = mail;
        processMailsOutFindSumSizeDraft.Invoke();
        if (processMailsOutFindSumSizeDraft.IsFound)
        {
            lblDraftValue.Text = FileOperations.CountFileSize(processMailsOutFindSumSizeDraft.MailSize);
        }
        // A fresh Mail with IsDraft false keeps the sent-box query from sharing the draft query's
        // object.
        mail = new Mail();
        mail.Creator = Session["oaUserID"].ToString();
        mail.IsDraft = false;
        
        ProcessMailsOutFindSumSize processMailsOutFindSumSize = new ProcessMailsOutFindSumSize();
        processMailsOutFindSumSize.Mail = mail;
        processMailsOutFindSumSize.Invoke();
        if (processMailsOutFindSumSize.IsFound)
        {
            lblOutboxValue.Text = FileOperations.CountFileSize(processMailsOutFindSumSize.MailSize);
        }
        newRecipient = new Recipient();
        newRecipient.ObjectID = Session["oaUserID"].ToString();
        mail = new Mail();
        mail.Creator = Session["oaUserID"].ToString();
        // The recycle-bin query is given the user both as recipient and as creator.
        ProcessMailsDeleteFindSumSize processMailsDeleteFindSumSize = new ProcessMailsDeleteFindSumSize();
        processMailsDeleteFindSumSize.Recipient = newRecipient;
        processMailsDeleteFindSumSize.Mail = mail;
        processMailsDeleteFindSumSize.Invoke();
        if (processMailsDeleteFindSumSize.IsFound)
        {
            lblRecycleValue.Text = FileOperations.CountFileSize(processMailsDeleteFindSumSize.MailSize);
        }
        Setting setting = new Setting();
        setting.EndUserID = Session["oaUserID"].ToString();
        ProcessSettingFind ProcessSettingFind = new ProcessSettingFind();
        ProcessSettingFind.Setting = setting;
        ProcessSettingFind.Invoke();
        if (ProcessSettingFind.IsFound)
        {
            lblTotal.Text = "（" + ProcessSettingFind.Setting.MailboxCapacity.ToString() + "M）";
        }
        // Each size is a long, so the four-box total is summed in 64 bits.
        long UsedSize = processMailsFindSumSize.MailSize + processMailsOutFindSumSizeDraft.MailSize + processMailsOutFindSumSize.MailSize + processMailsDeleteFindSumSize.MailSize;
        // UsedSize adds every MailSize whether or not its query set IsFound, and a zero capacity
        // skips the percentage so the divisor below is not zero.
        if (ProcessSettingFind.Setting.MailboxCapacity != 0)
        {
            // For example, a UsedSize of 5000000 with capacity 100 gives 5000000 / 1000000, shown
            // as "5%".
            lblPercent.Text = (UsedSize / (ProcessSettingFind.Setting.MailboxCapacity * 10000)).ToString() + "%";
            // The same quotient is set as tspan's point attribute, so the text and the attribute
            // match.
            tspan.Attributes.Add("point", (UsedSize / (ProcessSettingFind.Setting.MailboxCapacity * 10000)).ToString());
        }
       
    }
}
