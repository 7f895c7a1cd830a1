/*
 * Lets a user edit one work log, chosen by the "id" query string. On first load it localizes the
 * labels for the session language, loads the log and fills the form. It hides Save when the log is
 * missing or belongs to another user. On save it reloads the log by the id kept in the hidden
 * field, repeats the creator check, writes the edited fields, records a system log entry and
 * returns to the info page.
 */
using System;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_WorkLogEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //language management
            int Language;
            try
            {
                // Any failure here, such as a missing session value or non-numeric text, falls
                // back to Simplified Chinese.
                Language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = (int)Languages.Chinese_Simple;
            }

            UIMessageManager UIMessages = UIMessageManager.getInstance();

            lblEditWorkLog.Text = UIMessages.get(Language, "common.affair.EditLog");
            btnSave.Text = UIMessages.get(Language, "common.button.Save");
            lblTitle.Text = UIMessages.get(Language, "common.label.Title");
            lblContent.Text = UIMessages.get(Language, "common.label.Contents") + UIMessages.get(Language, "common.label.Colon");
            lblDate.Text = UIMessages.get(Language, "common.label.Date") + UIMessages.get(Language, "common.label.Colon");

            valrTitle.ErrorMessage = UIMessages.get(Language, "common.message.TitleNeed");
            valrContent.ErrorMessage = UIMessages.get(Language, "common.message.ContentNeed");

            btnReturn.Text = UIMessages.get(Language, "common.button.Return");

            // Marks the date box read-only in the browser; its text is still parsed on save.
            txtDate.Attributes.Add("readonly", "true");

            //show edit journal
            WorkLog workLog = new WorkLog();
            workLog.WorkLogID = Request.QueryString["id"];
            ProcessWorkLogFind worklogFind = new ProcessWorkLogFind();
            worklogFind.WorkLog = workLog;
            worklogFind.Invoke();

            if (worklogFind.IsWorkLogFound == true)
            {
                // Only the creator may save; other users see the log without the Save button.
                if (worklogFind.WorkLog.Creator != Session["oaUserID"].ToString())
                {
                    btnSave.Visible = false;
                }

                // Year/month/day with slashes, the text that DateTime.Parse reads back in
                // btnSave_Click.
                txtDate.Text = worklogFind.WorkLog.WorkLogDate.ToString("yyyy/MM/dd");
                txtTitle.Text = worklogFind.WorkLog.WorkLogTitle;
                txtContent.Text = worklogFind.WorkLog.WorkLogContent;
                // Keeps the id across postbacks so the save handler reloads the same log.
                hidWorkLogID.Value = Request.QueryString["id"];
            }
            else
            {
                btnSave.Visible = false;
            }
        }
    }

    /******************************** Control Events ********************************/

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            WorkLog storedLog = new WorkLog();
            storedLog.WorkLogID = hidWorkLogID.Value;
            ProcessWorkLogFind worklogFind = new ProcessWorkLogFind();
            worklogFind.WorkLog = storedLog;
            worklogFind.Invoke();

            // Ownership is checked again against the stored record at save time. A missing log, or
            // one created by another user, sends the user back to the info page with nothing
            // written.
            if (worklogFind.IsWorkLogFound != true || worklogFind.WorkLog.Creator != Session["oaUserID"].ToString())
            {
                Response.Redirect("WorkLogInfo.aspx?id=" + Request.QueryString["id"]);
                return;
            }

            WorkLog workLog = new WorkLog();
            workLog.WorkLogID = hidWorkLogID.Value;
            // Both time stamps are set to the current time before the modify call.
            workLog.CreateTime = DateTime.Now;
            workLog.WorkLogTitle = txtTitle.Text;
            workLog.WorkLogContent = txtContent.Text;
            workLog.ModifyTime = DateTime.Now;
            workLog.WorkLogDate = DateTime.Parse(txtDate.Text);

            ProcessWorkLogModify processWorkLogModify = new ProcessWorkLogModify();
            processWorkLogModify.WorkLog = workLog;
            processWorkLogModify.Invoke();

            FenlaNor.BusinessLogic.SystemLogManager oSysLog = FenlaNor.BusinessLogic.SystemLogManager.getInstance();
            // Audit entry under LOG_MOD that names the session user code and passes the user id.
            oSysLog.AddLog("LOG_MOD", "User " + Session["oaUserCode"].ToString() + " modify work log.", Session["oaUserID"].ToString());

            Response.Redirect("WorkLogInfo.aspx?id=" + Request.QueryString["id"]);
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Leaves without saving, back to the info page for the same id.
        Response.Redirect("WorkLogInfo.aspx?id=" + Request.QueryString["id"]);
    }
}
