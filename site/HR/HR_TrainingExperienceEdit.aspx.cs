/*
 * Shows, edits and saves one training-experience record that belongs to a resume, with every
 * caption and message localized. On the first request Page_Load picks a mode from the query
 * string: "pid" alone means adding to that resume, "id" means editing an existing record, and
 * neither shows a red not-found title with the buttons hidden. The resume key and the record key
 * are stored in hidden fields, and btnSave_Click and btnReturn_Click read them back on postback.
 * Saving reuses the stored record key or creates a new GUID, passes the record to
 * ProcessTrainingExperienceModify, and then redirects to ResumeEdit.aspx for the owning resume.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class HR_TrainingExperienceEdit : System.Web.UI.Page
{
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Captions, formats and loaded values are set only on the first request; on postbacks,
        // view state keeps them along with the user's edits.
        if (!IsPostBack)
        {
            //语言
            int lang;
            // If the session entry is missing, ToString on null throws. A value that is not a
            // number in short range also throws. In both cases the catch falls back to language 3.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            // 初始化界面元素
            UIMessageManager uiMessageManager = UIMessageManager.getInstance();

            // btnDelete is set through Value rather than Text, so it is a plain HTML button. These
            // hidden fields carry its confirmation title, message and button texts into the page.
            hidTitle.Value = uiMessageManager.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessageManager.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMessageManager.get(lang, "common.button.OK");
            hidNo.Value = uiMessageManager.get(lang, "common.button.Cancel");

            // Each caption is the localized name followed by the localized colon, so the colon can
            // differ per language.
            lblFullName.Text = uiMessageManager.get(lang, "common.HR.FullName") + uiMessageManager.get(lang, "common.label.Colon");
            lblForeignName.Text = uiMessageManager.get(lang, "common.administration.ForeignName") + uiMessageManager.get(lang, "common.label.Colon");
            lblAgencyName.Text = uiMessageManager.get(lang, "common.HR.AgencyName") + uiMessageManager.get(lang, "common.label.Colon");
            lblProjectName.Text = uiMessageManager.get(lang, "common.HR.ProjectName") + uiMessageManager.get(lang, "common.label.Colon");
            lblObtainCertificates.Text  = uiMessageManager.get(lang, "common.HR.ObtainCertificate") + uiMessageManager.get(lang, "common.label.Colon");
            lblStartStopDate.Text  = uiMessageManager.get(lang, "common.label.StartStopDate") + uiMessageManager.get(lang, "common.label.Colon");
            lblRemark.Text = uiMessageManager.get(lang, "common.administration.Remark") + uiMessageManager.get(lang, "common.label.Colon");
         
            btnDelete.Value = uiMessageManager.get(lang, "common.button.Delete");
            btnSave.Text = uiMessageManager.get(lang, "common.button.Save");
            btnReturn.Text = uiMessageManager.get(lang, "common.button.Return");

            //验证信息
            valrAgencyName.ErrorMessage = uiMessageManager.get(lang, "common.message.AgencyNameNeed");
            valrProjectName.ErrorMessage = uiMessageManager.get(lang, "common.message.ProjectNameNeed");
            valrStartTime.ErrorMessage = uiMessageManager.get(lang, "common.message.StartDateNeed");
            valrEndTime.ErrorMessage = uiMessageManager.get(lang, "common.message.EndDateNeed");

            //设置日期格式
            txtStartTime.Attributes.Add("readonly", "true");
            txtEndTime.Attributes.Add("readonly", "true");
            CalendarExtender1.Format = "yyyy/MM/dd";
            CalendarExtender2.Format = "yyyy/MM/dd";

            // Either key enables the form. If both are given, "id" wins, because the add branch
            // runs only when "id" is empty.
            if (!String.IsNullOrEmpty(Request.QueryString["pid"]) || !String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                if (String.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    //新增培训经历
                    hidResumeID.Value = Request.QueryString["pid"];
                    lblTrainingExperienceEditTitle.Text = uiMessageManager.get(lang, "common.button.AddTrainingExperience");

                    // In add mode no record exists yet, so there is nothing to delete.
                    btnDelete.Visible = false;

                    Resume resume = new Resume();
                    resume.ResumeID = hidResumeID.Value;

                    ProcessResumeFind processResumeFind = new ProcessResumeFind();
                    processResumeFind.Resume = resume;
                    // If the resume is not found, the name labels stay blank but the form still
                    // works. Save uses the "pid" value kept in hidResumeID.
                    processResumeFind.Invoke();

                    if (processResumeFind.IsFound)
                    {
                        lblFullNameValue.Text = processResumeFind.Resume.FullName;
                        lblForeignNameValue.Text = processResumeFind.Resume.ForeignName;
                    }
                }
                else
                {
                    //修改培训经历
                    hidTrainingExperienceID.Value = Request.QueryString["id"];
                    lblTrainingExperienceEditTitle.Text = uiMessageManager.get(lang, "common.HR.EditTrainingExperience");

                    TrainingExperience trainingExperience = new TrainingExperience();
                    trainingExperience.TrainingExperienceID = hidTrainingExperienceID.Value;

                    ProcessTrainingExperienceFind processTrainingExperienceFind = new ProcessTrainingExperienceFind();
                    processTrainingExperienceFind.TrainingExperience = trainingExperience;
                    processTrainingExperienceFind.Invoke();

                    if (processTrainingExperienceFind.IsFound)
                    {
                        // In edit mode the resume key comes from the stored record, not the query
                        // string, so a link with only "id" is enough.
                        hidResumeID.Value = processTrainingExperienceFind.TrainingExperience.ResumeID;
                        txtAgencyName.Text = processTrainingExperienceFind.TrainingExperience.AgencyName;
                        txtProjectName.Text = processTrainingExperienceFind.TrainingExperience.ProjectName;
                        txtObtainCertificates.Text = processTrainingExperienceFind.TrainingExperience.ObtainCertificates;
                        // Dates are written in the same yyyy/MM/dd form the calendar extenders
                        // produce.
                        txtStartTime.Text = processTrainingExperienceFind.TrainingExperience.StartTime.ToString("yyyy/MM/dd");
                        txtEndTime.Text = processTrainingExperienceFind.TrainingExperience.EndTime.ToString("yyyy/MM/dd");
                        txtRemark.Text = processTrainingExperienceFind.TrainingExperience.Remark;

                        Resume resume = new Resume();
                        resume.ResumeID = hidResumeID.Value;

                        ProcessResumeFind processResumeFind = new ProcessResumeFind();
                        processResumeFind.Resume = resume;
                        processResumeFind.Invoke();

                        if (processResumeFind.IsFound)
                        {
                            lblFullNameValue.Text = processResumeFind.Resume.FullName;
                            lblForeignNameValue.Text = processResumeFind.Resume.ForeignName;
                        } 
                    }
                    else
                    {
                        // An unknown record id leaves the form empty, so the title becomes a red
                        // message and all three buttons are hidden. This prevents saving against
                        // an id that does not exist.
                        lblTrainingExperienceEditTitle.Text = uiMessageManager.get(lang, "common.message.DataNotPresent");
                        lblTrainingExperienceEditTitle.ForeColor = System.Drawing.Color.Red;

                        btnDelete.Visible = false;
                        btnSave.Visible = false;
                        btnReturn.Visible = false;
                    }
                }
            }
            else 
            {
                // With neither key present there is no resume to attach to, so the page is locked
                // the same way as for an unknown record.
                UIMessageManager uiMessageManager1 = UIMessageManager.getInstance();
                lblTrainingExperienceEditTitle.Text = uiMessageManager1.get(lang, "common.message.DataNotPresent");
                lblTrainingExperienceEditTitle.ForeColor = System.Drawing.Color.Red;

                btnDelete.Visible = false;
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }
        }
    }

    /// <summary>
    /// 保存数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the required-field validators for agency, project, start date and end
        // date.
        if (IsValid)
        {
            TrainingExperience trainingExperience = new TrainingExperience();
            // An empty record key means add mode, so a new GUID string becomes the key. Otherwise
            // the existing key is reused. Both cases go through the same Modify process.
            if (String.IsNullOrEmpty(hidTrainingExperienceID.Value))
            {
                trainingExperience.TrainingExperienceID = System.Guid.NewGuid().ToString();
            }
            else 
            {
                trainingExperience.TrainingExperienceID = hidTrainingExperienceID.Value;
            }

            // Without a resume key the click ends here and the page simply redraws; the GUID made
            // above is dropped.
            if (String.IsNullOrEmpty(hidResumeID.Value))
            {
                return;
            }
            trainingExperience.ResumeID = hidResumeID.Value;
            trainingExperience.AgencyName = txtAgencyName.Text;
            trainingExperience.ProjectName = txtProjectName.Text;
            trainingExperience.ObtainCertificates = txtObtainCertificates.Text;
            // The required validators guarantee the text is non-empty. Its yyyy/MM/dd form comes
            // from the calendar extender or from the value loaded in Page_Load.
            trainingExperience.StartTime = DateTime.Parse(txtStartTime.Text);
            trainingExperience.EndTime = DateTime.Parse(txtEndTime.Text);
            trainingExperience.Remark = txtRemark.Text;
            

            ProcessTrainingExperienceModify processTrainingExperienceModify = new ProcessTrainingExperienceModify();
            processTrainingExperienceModify.TrainingExperience = trainingExperience;
            processTrainingExperienceModify.Invoke();
            // After saving, control returns to the owning resume, for example ResumeEdit.aspx?id=
            // followed by hidResumeID's value.
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Returning needs a known resume. With an empty key the postback only redraws this page.
        if (!String.IsNullOrEmpty(hidResumeID.Value))
        {
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }
}
