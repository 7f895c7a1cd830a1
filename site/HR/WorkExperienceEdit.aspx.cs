/*
 * Lets a user create or edit one work-experience entry that belongs to a resume. On the first
 * request it fills every caption, button and validator message from UIMessageManager in the
 * session's language. It then picks a mode from the query string: "id" loads an existing entry and
 * its resume, "pid" starts a new entry for that resume, and neither shows a not-found message. The
 * entry and resume ids are kept in hidden fields across postbacks, and btnSave_Click and
 * btnReturn_Click read them back. Saving sends a WorkExperience built from the inputs to
 * ProcessWorkExperienceModify for both create and update, then redirects to ResumeEdit.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class HR_WorkExperienceEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the first request; on a postback the controls keep their values and
    /// hidden ids from view state, which the click handlers depend on.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Get the current language
            int intLanguage;
            try
            {
                // A missing session entry makes ToString throw, and non-numeric text makes
                // short.Parse throw; both land in the catch, so the language falls back to 3.
                intLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguage = 3;
            }

            UIMessageManager UIMessageManager = UIMessageManager.getInstance();

            //Set the message content
            this.hidTitle.Value = UIMessageManager.get(intLanguage,"common.label.DeleteConfirmation");
            this.hidMessage.Value = UIMessageManager.get(intLanguage,"common.message.DeleteWarning");
            this.hidYes.Value = UIMessageManager.get(intLanguage,"common.button.OK");
            this.hidNo.Value = UIMessageManager.get(intLanguage,"common.button.Cancel");

            // Each caption is the localized label text followed by the localized colon, so the
            // colon can differ by language.
            this.lblFullName.Text = UIMessageManager.get(intLanguage, "common.HR.FullName") + UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblForeignName.Text = UIMessageManager.get(intLanguage, "common.administration.ForeignName") + UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblCompanyName.Text = UIMessageManager.get(intLanguage,"common.administration.CompanyName") + UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblPosition.Text = UIMessageManager.get(intLanguage,"common.HR.Position") + UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblWorkingConditions.Text = UIMessageManager.get(intLanguage,"common.HR.WorkingConditions") + UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblStartStopDate.Text = UIMessageManager.get(intLanguage,"common.label.StartStopDate")+UIMessageManager.get(intLanguage,"common.label.Colon");
            this.lblRemark.Text = UIMessageManager.get(intLanguage, "common.administration.Remark") + UIMessageManager.get(intLanguage, "common.label.Colon");
        
            this.btnDelete.Value = UIMessageManager.get(intLanguage,"common.button.Delete");
            this.btnSave.Text = UIMessageManager.get(intLanguage,"common.button.Save");
            this.btnReturn.Text = UIMessageManager.get(intLanguage,"common.button.Return");

            this.valrCompanyName.ErrorMessage = UIMessageManager.get(intLanguage, "common.message.CompanyNameNeed");
            this.valrPosition.ErrorMessage = UIMessageManager.get(intLanguage, "common.message.PositionNeed");
            this.valrStartTime.ErrorMessage = UIMessageManager.get(intLanguage, "common.message.StartDateNeed");
            this.valrEndTime.ErrorMessage = UIMessageManager.get(intLanguage, "common.message.EndDateNeed");
            
            // The date boxes are read-only in the browser and are filled through the two calendar
            // extenders, whose yyyy/MM/dd format matches the text written when loading and parsed
            // on save.
            txtStartTime.Attributes.Add("readonly", "true");
            txtEndTime.Attributes.Add("readonly", "true");

            //Init Calendar
            CalendarExtender1.Format = "yyyy/MM/dd";
            CalendarExtender2.Format = "yyyy/MM/dd";

            //Init status
            dropWorkingConditions.Items.Add(new ListItem(UIMessageManager.get(intLanguage, "common.CRM.Working"), 1.ToString()));
            dropWorkingConditions.Items.Add(new ListItem(UIMessageManager.get(intLanguage, "common.label.Leave"), 2.ToString()));

            // When both parameters are present, "id" wins and the page opens in edit mode.
            if (!string.IsNullOrEmpty(Request.QueryString["pid"])
                || !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                if (string.IsNullOrEmpty(Request.QueryString["id"]) != true)
                {
                    // Storing the id in the hidden field is what makes a later save update this
                    // entry instead of creating a new one.
                    hidWorkExperienceID.Value = Request.QueryString["id"];
                    lblWorkExperienceEditTitle.Text = UIMessageManager.get(intLanguage, "common.HR.EditWorkExperience");

                    FenlaNor.Common.WorkExperience WorkExperience = new FenlaNor.Common.WorkExperience();
                    WorkExperience.WorkExperienceID = hidWorkExperienceID.Value;
                    FenlaNor.BusinessLogic.ProcessWorkExperienceFind ProcessWorkExperienceFind = new FenlaNor.BusinessLogic.ProcessWorkExperienceFind();
                    ProcessWorkExperienceFind.WorkExperience = WorkExperience;
                    ProcessWorkExperienceFind.Invoke();
                    if (ProcessWorkExperienceFind.IsFound == true)
                    {
                        // In edit mode the resume id comes from the loaded entry, not from the
                        // query string, and the resume lookup below uses it.
                        this.hidResumeID.Value = ProcessWorkExperienceFind.WorkExperience.ResumeID;
                        this.txtCompanyName.Text = ProcessWorkExperienceFind.WorkExperience.CompanyName;
                        this.txtPosition.Text = ProcessWorkExperienceFind.WorkExperience.Position;
                        Functions.DropControlLocation(dropWorkingConditions, ProcessWorkExperienceFind.WorkExperience.WorkingConditions.ToString());
                        this.txtStartTime.Text = ProcessWorkExperienceFind.WorkExperience.StartTime.ToString("yyyy/MM/dd");
                        this.txtEndTime.Text = ProcessWorkExperienceFind.WorkExperience.EndTime.ToString("yyyy/MM/dd");
                        this.txtRemark.Text = ProcessWorkExperienceFind.WorkExperience.Remark;

                        //Find ResumeID
                        FenlaNor.Common.Resume Resume = new FenlaNor.Common.Resume();
                        Resume.ResumeID = this.hidResumeID.Value;
                        FenlaNor.BusinessLogic.ProcessResumeFind ProcessResumeFind = new FenlaNor.BusinessLogic.ProcessResumeFind();
                        ProcessResumeFind.Resume = Resume;
                        ProcessResumeFind.Invoke();
                        // If the resume is not found, the name labels are left empty while the
                        // entry itself can still be edited and saved.
                        if (ProcessResumeFind.IsFound == true)
                        {
                            this.lblFullNameValue.Text = ProcessResumeFind.Resume.FullName;
                            this.lblForeignNameValue.Text = ProcessResumeFind.Resume.ForeignName;
                        }
                    }
                    else
                    {   
                        //No one find
                        this.lblWorkExperienceEditTitle.Text = UIMessageManager.get(intLanguage, "common.message.DataNotPresent");
                        // With no entry found, all three buttons are hidden, so this page cannot
                        // save or return.
                        this.lblWorkExperienceEditTitle.ForeColor = System.Drawing.Color.Red;
                        this.btnDelete.Visible = false;
                        this.btnSave.Visible = false;
                        this.btnReturn.Visible = false;
                    }
                }
                else
                {
                    // In add mode hidWorkExperienceID stays empty, which makes the save handler
                    // generate a new GUID for the entry.
                    hidResumeID.Value = Request.QueryString["pid"];
                    lblWorkExperienceEditTitle.Text = UIMessageManager.get(intLanguage, "common.button.AddWorkExperience");

                    btnDelete.Visible = false;

                    FenlaNor.Common.Resume Resume = new FenlaNor.Common.Resume();
                    Resume.ResumeID = this.hidResumeID.Value;
                    FenlaNor.BusinessLogic.ProcessResumeFind ProcessResumeFind = new FenlaNor.BusinessLogic.ProcessResumeFind();
                    ProcessResumeFind.Resume = Resume;
                    ProcessResumeFind.Invoke();
                    if (ProcessResumeFind.IsFound == true)
                    {
                        this.lblFullNameValue.Text = ProcessResumeFind.Resume.FullName;
                        this.lblForeignNameValue.Text = ProcessResumeFind.Resume.ForeignName;
                    }
                }
            }
            else
            {
                //No data
                this.lblWorkExperienceEditTitle.Text = UIMessageManager.get(intLanguage, "common.message.DataNotPresent");
                // With neither parameter, the page shows the not-found message in red and hides
                // every button.
                this.lblWorkExperienceEditTitle.ForeColor = System.Drawing.Color.Red;
                this.btnDelete.Visible = false;
                this.btnSave.Visible = false;
                this.btnReturn.Visible = false;
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Save does nothing unless all validators pass, which includes the required company,
        // position, start and end fields.
        if (Page.IsValid)
        {
            FenlaNor.Common.WorkExperience WorkExperience = new FenlaNor.Common.WorkExperience();
            // An empty hidden id means add mode: a new GUID string becomes the key. Otherwise the
            // loaded id is reused, and the same Modify call handles both cases.
            if (string.IsNullOrEmpty(hidWorkExperienceID.Value))
            {   
                //Create
                WorkExperience.WorkExperienceID = System.Guid.NewGuid().ToString();
            }
            else
            {   
                //Edit
                WorkExperience.WorkExperienceID = hidWorkExperienceID.Value;
            }
            // Without a resume id the entry could not be linked to a resume, so the handler
            // returns without saving or redirecting.
            if (string.IsNullOrEmpty(hidResumeID.Value))
            {
                return;
            }
            WorkExperience.ResumeID = hidResumeID.Value;
            WorkExperience.CompanyName = txtCompanyName.Text;
            WorkExperience.Position = txtPosition.Text;
            // For example, choosing the second status item gives SelectedValue "2", which is
            // stored as WorkingConditions 2.
            WorkExperience.WorkingConditions = int.Parse(dropWorkingConditions.SelectedValue);
            // DateTime.Parse reads the yyyy/MM/dd text placed in the box by the calendar or by the
            // load step.
            WorkExperience.StartTime = DateTime.Parse(txtStartTime.Text);
            WorkExperience.EndTime = DateTime.Parse(txtEndTime.Text);
            WorkExperience.Remark =  txtRemark.Text;

            FenlaNor.BusinessLogic.ProcessWorkExperienceModify ProcessWorkExperienceModify = new FenlaNor.BusinessLogic.ProcessWorkExperienceModify();
            ProcessWorkExperienceModify.WorkExperience = WorkExperience;
            ProcessWorkExperienceModify.Invoke();

            // After saving, the user goes back to the owning resume's edit page, identified by the
            // same hidden resume id.
            Response.Redirect("ResumeEdit.aspx?id=" + this.hidResumeID.Value);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Return only redirects when a resume id is known; otherwise the postback just renders the
        // page again.
        if (string.IsNullOrEmpty(hidResumeID.Value) != true)
        {
            Response.Redirect("ResumeEdit.aspx?id=" + this.hidResumeID.Value);
        }
    }
}
