/*
 * Shows one notice for creating or editing and lets the user save, audit-publish, withdraw or
 * delete it, with every caption localised from the session language. On first load, Page_Load
 * fills the form from ProcessNoticeFind when the query string has an id. It keeps the id and audit
 * status in hidden fields, then hides buttons by audit status and by single bits of the AVRight2
 * session value. btnSave_Click rebuilds a Notice from the form and those hidden fields and passes
 * it to ProcessNoticeModify. The audit and withdraw handlers only flip the status through
 * ProcessNoticeModifyStatus and reload the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
public partial class Administrative_NoticeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Captions, list items and the loaded notice are set only on the first request, so
        // postbacks keep them through view state and do not overwrite the user's edits.
        if (!IsPostBack)
        {
            int currentLanguage;
            try
            {
                // Falls back to language 3 when the session entry is missing, since ToString on
                // null throws, or when it is not an integer.
                currentLanguage = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // These hidden fields carry the delete-confirmation dialog's title, message and button
            // texts for client script; btnDelete is an HTML input, so its caption is set through
            // Value.
            hidTitle.Value = uiMsg.get(currentLanguage, "common.label.DeleteConfirmation");

            hidMessage.Value = uiMsg.get(currentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(currentLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(currentLanguage, "common.button.Cancel");

            lblNoticeEditTitle.Text = uiMsg.get(currentLanguage, "common.administrative.NewNotice");
            lblNoticeTitle.Text = uiMsg.get(currentLanguage, "common.administrative.NoticeTitle") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblNoticeType.Text = uiMsg.get(currentLanguage, "common.administrative.NoticeType") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblNoticeContents.Text = uiMsg.get(currentLanguage, "common.label.Contents") + uiMsg.get(currentLanguage, "common.label.Colon");
            chkIsImportant.Text = uiMsg.get(currentLanguage, "common.button.Important");
            chkIsSticky.Text = uiMsg.get(currentLanguage, "common.button.Sticky");

            valrNoticeTitle.ErrorMessage = uiMsg.get(currentLanguage, "common.message.TitleNeed");
            valrNoticeContents.ErrorMessage = uiMsg.get(currentLanguage, "common.message.ContentNeed");
            valcNoticeType.ErrorMessage = uiMsg.get(currentLanguage, "common.message.TypeNeed");

            // Fills dropNoticeType for the current language; this must run before the edit branch
            // below, which selects the stored type among these items.
            Functions.DropControlInitWithID(dropNoticeType, 32, currentLanguage); // notice type

            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");
            btnAudit.Text = uiMsg.get(currentLanguage, "common.button.AuditPublish");
            btnWithdraw.Text = uiMsg.get(currentLanguage, "common.button.Withdraw");
            btnDelete.Value = uiMsg.get(currentLanguage, "common.button.Delete");

            // EDIT
            if (string.IsNullOrEmpty(Request.QueryString["id"]) == false)
            {
                // The id is kept in a hidden field so the postback handlers know which notice to
                // save, audit or withdraw; an empty field means a new notice.
                hidNoticeID.Value = Request.QueryString["id"];

                // GET DATA
                Notice postNotice = new Notice();
                postNotice.NoticeID = hidNoticeID.Value;

                ProcessNoticeFind pFind = new ProcessNoticeFind();
                pFind.Notice = postNotice;
                // Session["oaUserID"] must be set, because ToString on a missing entry throws.
                pFind.CurrentUserID = Session["oaUserID"].ToString();
                pFind.Invoke();

                if (pFind.IsFound)
                {
                    // Stored as bool's "True" or "False", so btnSave_Click can Boolean.Parse it
                    // and save the notice without changing its audit status.
                    hidAuditStatus.Value = pFind.Notice.AuditStatus.ToString();
                    lblNoticeEditTitle.Text = uiMsg.get(currentLanguage, "common.administrative.NoticeInfoEdit");
                    txtNoticeTitle.Text = pFind.Notice.NoticeTitle;

                    ListItem newListItem = dropNoticeType.Items.FindByValue(pFind.Notice.NoticeType);
                    if (newListItem != null)
                    {
                        // ClearSelection comes first because a DropDownList with two selected
                        // items throws when rendered; if the stored type is not in the list, the
                        // default selection stays.
                        dropNoticeType.ClearSelection();
                        newListItem.Selected = true;
                    }

                    txtNoticeContents.Text = pFind.Notice.NoticeContents;
                    chkIsImportant.Checked = pFind.Notice.IsImportant;
                    chkIsSticky.Checked = pFind.Notice.IsSticky;

                    // An audited notice is shown read-only: its text boxes are greyed and marked
                    // readonly in the browser, the type list is disabled, and Audit and Delete are
                    // hidden; an unaudited notice hides Withdraw instead.
                    if (pFind.Notice.AuditStatus)
                    {
                        btnAudit.Visible = false;
                        btnDelete.Visible = false;
                        txtNoticeTitle.BackColor = System.Drawing.Color.LightGray;
                        txtNoticeContents.BackColor = System.Drawing.Color.LightGray;
                        txtNoticeTitle.Attributes.Add("readonly", "true");
                        txtNoticeContents.Attributes.Add("readonly", "true");
                        dropNoticeType.Enabled = false;
                    }
                    else
                    { btnWithdraw.Visible = false; }
                }
                else
                { DataNotPresent(uiMsg, currentLanguage); }

                ////////////////// right management ///////////////////
                if (Session["AVRight2"] == null || Int32.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    // Each mask has a single bit set, one per button in the order Save, Audit,
                    // Withdraw, Delete; a button whose bit is clear in AVRight2 is hidden. These
                    // checks only hide, so a button already hidden by audit status or
                    // DataNotPresent stays hidden. Example: with only the Save bit set, Audit,
                    // Withdraw and Delete are all hidden.
                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }

                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                    {
                        btnAudit.Visible = false;
                    }

                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0)
                    {
                        btnWithdraw.Visible = false;
                    }

                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }
            }
            // ADD NEW
            else
            {
                // New notices use a different bit to show Save; Audit, Withdraw and Delete are
                // hidden regardless of rights, as there is no stored notice id for them to act on.
                if (Session["AVRight2"] == null || Int32.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                    btnAudit.Visible = false;
                    btnDelete.Visible = false;
                    btnWithdraw.Visible = false;
                }
                else
                {
                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }
                btnAudit.Visible = false;
                btnWithdraw.Visible = false;
                btnDelete.Visible = false;
            }
        }
    }

    /// <summary>
    /// Used when the query string id finds no notice: the title becomes a red not-found message and
    /// all four action buttons are hidden.
    /// </summary>
    private void DataNotPresent( UIMessageManager uiMsg,int lang )
    {
        lblNoticeEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblNoticeEditTitle.ForeColor = System.Drawing.Color.Red;
        btnSave.Visible = false;
        btnAudit.Visible = false;
        btnWithdraw.Visible = false;
        btnDelete.Visible = false;
    }

    /// <summary>
    /// Server-side check for the type list: it fails when SelectedValue is empty, for example when
    /// the list has no items or the selected item's value is empty.
    /// </summary>
    protected void isTypeFound(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(dropNoticeType.SelectedValue))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Relies on the validation run for the button's postback; if the title, contents or type
        // validator fails, nothing is saved.
        if (IsValid)
        {
            Notice postNotice = new Notice();
            if (string.IsNullOrEmpty(hidNoticeID.Value))
            {
                // A new notice gets a fresh GUID string and starts unaudited.
                postNotice.NoticeID = Guid.NewGuid().ToString();
                postNotice.AuditStatus = false;
            }
            else
            {
                // Editing requires the same AVRight2 bit that shows Save in edit mode; without it
                // the click returns without saving anything.
                if (Session["AVRight2"] == null || (Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                {
                    return;
                }
                postNotice.NoticeID = hidNoticeID.Value;
                if (string.IsNullOrEmpty(hidAuditStatus.Value))
                {
                    postNotice.AuditStatus = false;
                }
                else
                {
                    postNotice.AuditStatus = Boolean.Parse(hidAuditStatus.Value);
                }
            }

            postNotice.NoticeTitle = txtNoticeTitle.Text;
            postNotice.NoticeType = dropNoticeType.SelectedValue.ToString();
            postNotice.NoticeContents = txtNoticeContents.Text;
            postNotice.IsImportant = chkIsImportant.Checked;
            postNotice.IsSticky = chkIsSticky.Checked;

            // Creator, modifier and both times are filled on every save, new or edited, with the
            // same user and the same instant; Session["oaUserID"] must be set.
            postNotice.Creator = Session["oaUserID"].ToString();
            postNotice.CreateTime = DateTime.Now;
            postNotice.Modifier = Session["oaUserID"].ToString();
            postNotice.ModifyTime = postNotice.CreateTime;

            ProcessNoticeModify pModify = new ProcessNoticeModify();
            pModify.Notice = postNotice;
            pModify.Invoke();

            // Navigates the parent window, not this page, to NoticeManagement.aspx after saving.
            Response.Write("<script language='javascript'>parent.location.href='NoticeManagement.aspx'</script>");
        }
    }

    /// <summary>
    /// Marks the notice audited by id alone: ProcessNoticeModifyStatus gets a Notice with only
    /// NoticeID and AuditStatus set.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        Notice postNotice = new Notice();
        postNotice.AuditStatus = true;
        postNotice.NoticeID = hidNoticeID.Value;

        ProcessNoticeModifyStatus pModify = new ProcessNoticeModifyStatus();
        pModify.Notice = postNotice;
        pModify.Invoke();

        // The redirect reloads the page as a fresh request, so Page_Load reapplies the read-only
        // state and button visibility for the new status.
        Response.Redirect("NoticeEdit.aspx?id=" + postNotice.NoticeID);
    }

    /// <summary>
    /// Works like btnAudit_Click but sets the audit status back to false, which makes the notice
    /// editable again after the reload.
    /// </summary>
    protected void btnWithdraw_Click(object sender, EventArgs e)
    {
        Notice postNotice = new Notice();
        postNotice.AuditStatus = false;
        postNotice.NoticeID = hidNoticeID.Value;

        ProcessNoticeModifyStatus pModify = new ProcessNoticeModifyStatus();
        pModify.Notice = postNotice;
        pModify.Invoke();

        Response.Redirect("NoticeEdit.aspx?id=" + postNotice.NoticeID);
    }
}
