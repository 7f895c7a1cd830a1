/*
 * Adds or edits one education-history entry attached to a resume. On the first request the page
 * fills every label, button and validator with localized text, then picks a mode from the query
 * string: "id" loads an existing entry and its owning resume, while "pid" alone starts a new entry
 * for that resume. If neither is given, or the entry is not found, it shows a red not-present
 * title and hides the action buttons. The hidden fields hidResumeID and hidEducationalExperienceID
 * carry the keys across postback, where Save builds the entry from the form, stores it and
 * redirects to the resume's edit page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class HR_EducationalExperienceEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, because on postback the textboxes and hidden
        // fields hold the posted values and re-running it would overwrite the user's input.
        if (!this.IsPostBack)
        {
            //用户选择页面显示语言
            int pagelang;
            try
            {
                // A missing session value throws NullReferenceException and a non-numeric or
                // out-of-range one throws from Int16.Parse; either way the catch below supplies
                // the fallback.
                pagelang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                pagelang = 3;
            }
            // Every msg.get call takes the page language and a message key, so all text on the
            // page follows that one language value.
            UIMessageManager msg = UIMessageManager.getInstance();

            hidTitle.Value = msg.get(pagelang, "common.label.DeleteConfirmation");
            hidMessage.Value = msg.get(pagelang, "common.message.DeleteWarning");
            hidYes.Value = msg.get(pagelang, "common.button.OK");
            hidNo.Value = msg.get(pagelang, "common.button.Cancel");

            // Each caption is the localized label followed by the localized colon, so the
            // punctuation also matches the language.
            lblFullName.Text = msg.get(pagelang, "common.HR.FullName") + msg.get(pagelang, "common.label.Colon");
            lblForeignName.Text = msg.get(pagelang, "common.administration.ForeignName") + msg.get(pagelang, "common.label.Colon");
            
            lblSchoolName.Text = msg.get(pagelang, "common.HR.SchoolName") + msg.get(pagelang, "common.label.Colon");
            lblSpecialty.Text = msg.get(pagelang, "common.HR.Specialty") + msg.get(pagelang, "common.label.Colon");

            lblEducationalbackground.Text = msg.get(pagelang, "common.HR.EducationalBackground") + msg.get(pagelang, "common.label.Colon");
            lblStartStopDate.Text = msg.get(pagelang, "common.label.StartStopDate") + msg.get(pagelang, "common.label.Colon");

            lblRemark.Text = msg.get(pagelang, "common.administration.Remark") + msg.get(pagelang, "common.label.Colon");

            btnDelete.Value = msg.get(pagelang, "common.button.Delete");
            btnSave.Text = msg.get(pagelang, "common.button.Save");
            btnReturn.Text = msg.get(pagelang, "common.button.Return");


            valrSchoolName.ErrorMessage = msg.get(pagelang, "common.message.SchoolNameNeed");
            valrSpecialty.ErrorMessage = msg.get(pagelang, "common.message.SpecialtyNeed");
            valrStartTime.ErrorMessage = msg.get(pagelang, "common.message.StartDateNeed");
            valrEndTime.ErrorMessage = msg.get(pagelang, "common.message.EndDateNeed");

            // The date boxes are read-only so dates come from the calendar pop-ups, which write
            // the same yyyy/MM/dd pattern used when stored dates are shown in edit mode.
            txtStartTime.Attributes.Add("readonly", "true");
            txtEndTime.Attributes.Add("readonly", "true");

            CalendarExtender1.Format = "yyyy/MM/dd";
            CalendarExtender2.Format = "yyyy/MM/dd";


            //Drop控件初始化
            Functions.DropControlInitWithID(dropEducationalbackground, 20, pagelang);

            // When both "pid" and "id" are present, the "id" branch wins and the resume key is
            // taken from the stored entry.
            if ((!string.IsNullOrEmpty(Request.QueryString["pid"])) || (!string.IsNullOrEmpty(Request.QueryString["id"])))
            {
                if (string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // The resume key is kept in a hidden field so Save and Return still know the
                    // parent resume after postback.
                    hidResumeID.Value = Request.QueryString["pid"];
                    lblEducationalExperienceEditTitle.Text = msg.get(pagelang, "common.button.AddEducationalExperience");
                    // A new entry has nothing to delete yet.
                    btnDelete.Visible = false;

                    //获取简历基本信息
                    FenlaNor.Common.Resume r = new FenlaNor.Common.Resume();
                    r.ResumeID = hidResumeID.Value;
                    FenlaNor.BusinessLogic.ProcessResumeFind process = new FenlaNor.BusinessLogic.ProcessResumeFind();
                    process.Resume = r;
                    process.Invoke();
                    // If the resume is not found, the name labels stay empty but the form can
                    // still be filled in.
                    if (process.IsFound)
                    {
                        lblFullNameValue.Text = process.Resume.FullName;
                        lblForeignNameValue.Text = process.Resume.ForeignName;
                    }
                }
                else
                {
                    hidEducationalExperienceID.Value = Request.QueryString["id"];
                    lblEducationalExperienceEditTitle.Text = msg.get(pagelang, "common.HR.EditEducationalExperience");

                    FenlaNor.Common.EducationExperience ee = new FenlaNor.Common.EducationExperience();
                    ee.EducationExperienceID = hidEducationalExperienceID.Value;
                    FenlaNor.BusinessLogic.ProcessEducationalExperienceFind process = new FenlaNor.BusinessLogic.ProcessEducationalExperienceFind();
                    process.EducationExperience = ee;
                    process.Invoke();
                    //更改页面显示值
                    if (process.IsFound)
                    {
                        // In edit mode the parent resume comes from the stored entry, not from the
                        // query string.
                        hidResumeID.Value = process.EducationExperience.ResumeID;
                        txtSchoolName.Text = process.EducationExperience.SchoolName;
                        txtSpecialty.Text = process.EducationExperience.Specialty;

                        // This selects the stored value in the dropdown, which was already filled
                        // with its items before this point.
                        Functions.DropControlLocation(dropEducationalbackground, process.EducationExperience.Educationalbackground);
                        txtStartTime.Text = process.EducationExperience.StartTime.ToString("yyyy/MM/dd");
                        txtEndTime.Text = process.EducationExperience.EndTime.ToString("yyyy/MM/dd");
                        txtRemark.Text = process.EducationExperience.Remark;


                        //获取简历基本信息
                        FenlaNor.Common.Resume r = new FenlaNor.Common.Resume();
                        r.ResumeID = hidResumeID.Value;
                        FenlaNor.BusinessLogic.ProcessResumeFind processR = new FenlaNor.BusinessLogic.ProcessResumeFind();
                        processR.Resume = r;
                        processR.Invoke();
                        if (processR.IsFound)
                        {
                            lblFullNameValue.Text = processR.Resume.FullName;
                            lblForeignNameValue.Text = processR.Resume.ForeignName;
                        }

                        
                    }
                    else
                    {
                        // When the entry id matches nothing, hiding Save keeps the form from
                        // creating a record under that id.
                        lblEducationalExperienceEditTitle.Text = msg.get(pagelang, "common.message.DataNotPresent");
                        lblEducationalExperienceEditTitle.ForeColor = System.Drawing.Color.Red;
                        btnDelete.Visible = false;
                        btnSave.Visible = false;
                        btnReturn.Visible = false;
                    }
                }
            }
            else
            {
                // Without "pid" or "id", the page has no resume or entry to work on.
                lblEducationalExperienceEditTitle.Text = msg.get(pagelang, "common.message.DataNotPresent");
                lblEducationalExperienceEditTitle.ForeColor = System.Drawing.Color.Red;
                btnDelete.Visible = false;
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }

        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the required-field validators, so school name, specialty and both dates
        // are non-empty here.
        if (IsValid)
        {
            FenlaNor.Common.EducationExperience ee = new FenlaNor.Common.EducationExperience();

            //保存EducationalExperience操作
            if (string.IsNullOrEmpty(hidEducationalExperienceID.Value))
            {
                // An empty entry id means add mode, so a fresh GUID becomes the key; edit mode
                // reuses the loaded id, and both cases go through the same modify call.
                ee.EducationExperienceID = Guid.NewGuid().ToString();
            }
            else
            {
                ee.EducationExperienceID = hidEducationalExperienceID.Value;
            }
            // Without a parent resume the click returns silently, saving nothing and not
            // redirecting.
            if (string.IsNullOrEmpty(hidResumeID.Value))
            {
                return;
            }
            ee.ResumeID = hidResumeID.Value;
            ee.SchoolName = txtSchoolName.Text;
            ee.Specialty = txtSpecialty.Text;
            ee.Educationalbackground = dropEducationalbackground.SelectedValue;
            // The dates are parsed from the text that the calendar pop-ups or the edit-mode load
            // wrote, for example "2010/09/01".
            ee.StartTime = DateTime.Parse(txtStartTime.Text);
            ee.EndTime = DateTime.Parse(txtEndTime.Text);
            ee.Remark = txtRemark.Text;

            FenlaNor.BusinessLogic.ProcessEducationalExperienceModify processE = new FenlaNor.BusinessLogic.ProcessEducationalExperienceModify();
            processE.EducationExperience = ee;
            processE.Invoke();

            // After saving, the user goes back to the parent resume's edit page.
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // With no resume key, the click leaves the user on this page.
        if (!string.IsNullOrEmpty(hidResumeID.Value))
        {
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }
}
