/*
 * Shows a work-log entry form with localized labels and a default title and date. On save it
 * builds a WorkLog from the form, passes it to ProcessWorkLogModify, writes a system log entry and
 * redirects to WorkLog.aspx. Page_Load fills the form only on the first request. btnSave_Click
 * uses the hidden fields to tell a new entry from an edit, and the same empty-ID test picks both
 * the new GUID and the LOG_ADD or LOG_MOD entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
public partial class PersonalOffice_AddJournal : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            try
            {
                // Any failure here, including a missing session value, falls back to language 3.
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }
            
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblWorkLog.Text = uiMsg.get(currentLanguage, "common.menu.WorkLog");
            lblNewWorkLog.Text = uiMsg.get(currentLanguage, "common.affair.NewWorkLog");
            lblNewLog.Text = uiMsg.get(currentLanguage, "common.affair.NewLog");
            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");
            lblTitle.Text = uiMsg.get(currentLanguage, "common.label.Title");
            lblContent.Text = uiMsg.get(currentLanguage, "common.label.Contents") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblDate.Text = uiMsg.get(currentLanguage, "common.label.Date") + uiMsg.get(currentLanguage, "common.label.Colon");
            valrTitle.ErrorMessage = uiMsg.get(currentLanguage, "common.message.TitleNeed");
            valrContent.ErrorMessage = uiMsg.get(currentLanguage, "common.message.ContentNeed");
            // The readonly attribute stops typing in the browser, but the date still posts back
            // and is parsed on save.
            txtDate.Attributes.Add("readonly", "true");
            txtDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            // The default title is the user name, the current date as yyyy-MM-dd and the localized
            // work-log label.
            txtTitle.Text = Session["oaUserName"] + " " + DateTime.Now.Date.ToString("yyyy-MM-dd") + uiMsg.get(currentLanguage, "common.menu.WorkLog");
            hidCreator.Value = Session["oaUserID"].ToString();

            // Save stays visible only when PORight is present, nonzero and has bit 20 set; the
            // binary string converts to 1048576.
            if (Session["PORight"] != null && int.Parse(Session["PORight"].ToString()) != 0)
            {
                //添加工作日志的权限000000000100000000000000000000
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    //无效
                    btnSave.Visible = false;
                }
            }
            else
            {
                btnSave.Visible = false;
            }              
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // This is false when either required-field validator fails, in which case nothing is saved
        // and the page redisplays.
        if (this.IsValid)
        {
            WorkLog workLog = new WorkLog();


            //Add or update
            if (string.IsNullOrEmpty(hidWorkLogID.Value))
            {
                workLog.WorkLogID = Guid.NewGuid().ToString();
                workLog.CreateTime = DateTime.Now;
            }
            else
            {
                //为编辑状态
                workLog.WorkLogID = hidWorkLogID.Value;
                // Edits keep the original creation time from the hidden field; only ModifyTime is
                // refreshed.
                workLog.CreateTime = DateTime.Parse(hidCreateTime.Value);
            }
            workLog.WorkLogTitle = txtTitle.Text;
            workLog.WorkLogContent = txtContent.Text;
            workLog.Creator = Session["oaUserID"].ToString();
            workLog.ModifyTime = DateTime.Now;
            workLog.CanModify = true;
            // Parses the yyyy/MM/dd text set in Page_Load with the current culture.
            workLog.WorkLogDate = DateTime.Parse(txtDate.Text);

            //invoke the processor
            ProcessWorkLogModify process = new ProcessWorkLogModify();
            process.WorkLog = workLog;
            process.Invoke();  

            SystemLogManager logger = SystemLogManager.getInstance();
            if (string.IsNullOrEmpty(hidWorkLogID.Value))
            {
                logger.AddLog("LOG_ADD", "User " + Session["oaUserCode"].ToString() + " create work log.", Session["oaUserID"].ToString());
            }
            else
            {
                logger.AddLog("LOG_MOD", "User " + Session["oaUserCode"].ToString() + " modify work log.", Session["oaUserID"].ToString());
            }

            // Redirect ends the request, so it must come after both the save and the log entry.
            Response.Redirect("WorkLog.aspx");
        }
    }
}
