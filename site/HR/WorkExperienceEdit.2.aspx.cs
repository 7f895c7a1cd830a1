/*
 * Edits one work-experience entry of a resume. On first load the page fills the confirm-dialog
 * texts, the working-condition list, the candidate's names and, when an ID is given, the stored
 * entry. The chosen working condition turns the date boxes, calendars and validators on or off. On
 * save, an empty hidWorkExperienceID means a new entry: AssignToBO gives it the next id and Insert
 * stores it. An existing id goes to UpdateUT006one. Both paths return to WorkExperienceList.aspx
 * on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic.HR;
using FenlaNor.BusinessLogic.General;
using System.Transactions;

public partial class HR_WorkExperienceEdit : FenlaNor.Common.BasePage
{
    #region Event Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // Hidden fields and list items keep their values through view state, so they are filled
        // only once.
        if (!Page.IsPostBack)
        {
            this.hidTitle.Value = GetResourceString("lblConfirmTitle", "Confirm");
            this.hidMessage.Value = GetResourceString("lblConfirmMessage", "Are you sure to delete?");
            this.hidYes.Value = GetResourceString("btnYes", "Yes");
            this.hidNo.Value = GetResourceString("btnNo", "No");
            // The dialog is given the client-side id of the record-id field, which is generated by
            // ASP.NET and can differ from the server id.
            this.btnDelete.Attributes.Add("onclick", "confirmAction('" + this.hidWorkExperienceID.ClientID.ToString() + "')");
       
            AssignToControl();

        }
        // This is attached on every request because code-added handlers are not kept across
        // postbacks. Page_Load runs before change events are raised, so without this line a
        // changed selection would do nothing.
        dropWorkingConditions.SelectedIndexChanged += new EventHandler(dropWorkingConditions_SelectedIndexChanged);
        this.lblWorkExperienceEditTitle.CssClass = CssClassName.SUBTITLE;

    }

    /// <summary>
    /// Setting SelectedValue in LoadWorkExperienceData does not raise this event, so these settings
    /// follow user changes only. A value not listed here leaves the controls as they are.
    /// </summary>
    void dropWorkingConditions_SelectedIndexChanged(object sender, EventArgs e)
    {
        switch (this.dropWorkingConditions.SelectedValue)
        {
            case UT005TableAccess.NOT_HIRED:
                this.txtStartTime.Enabled = false;
                this.txtEndTime.Enabled = false;
                this.CalendarExtender1.Enabled = false;
                this.CalendarExtender2.Enabled = false;

                // Dates are cleared so a not-hired entry is saved without them.
                this.txtStartTime.Text = String.Empty;
                this.txtEndTime.Text = String.Empty;

                // The validators are turned off, or the emptied boxes would fail validation.
                this.valrStartTime.Enabled = false;
                this.valrEndTime.Enabled = false;
                break;
            case UT005TableAccess.PRESENT_WORKING:
                this.txtStartTime.Enabled = true;
                this.txtEndTime.Enabled = false;
                this.CalendarExtender1.Enabled = true;
                this.CalendarExtender2.Enabled = false;

                this.valrStartTime.Enabled = true;
                this.valrEndTime.Enabled = false;
                break;
            case UT005TableAccess.RESIGNED:
                this.txtStartTime.Enabled = true;
                this.txtEndTime.Enabled = true;
                this.CalendarExtender1.Enabled = true;
                this.CalendarExtender2.Enabled = true;

                this.valrStartTime.Enabled = true;
                this.valrEndTime.Enabled = true;
                break;
            case UT005TableAccess.DISMISSED:
                this.txtStartTime.Enabled = true;
                this.txtEndTime.Enabled = true;
                this.CalendarExtender1.Enabled = true;
                this.CalendarExtender2.Enabled = true;

                this.valrStartTime.Enabled = true;
                this.valrEndTime.Enabled = true;
                break;
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Server.Transfer("WorkExperienceList.aspx");
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // This is read before AssignToBO, which fills the id for a new entry; after that call a
        // new entry would look like an existing one.
        bool isNew = String.IsNullOrEmpty(this.hidWorkExperienceID.Value);
        AssignToBO();
        // The first else belongs to the inner if. If Insert fails, the id is cleared so the next
        // save is treated as new again and gets a fresh id.
        if (isNew)
            if (!String.IsNullOrEmpty(Insert()))
                Server.Transfer("WorkExperienceList.aspx");
            else this.hidWorkExperienceID.Value = String.Empty;
        else
        {
            // Int32.Parse throws if either hidden id is not numeric.
            UT006TableAccess.UpdateUT006one(new UT006BO(Int32.Parse(this.hidWorkExperienceID.Value),
                Int32.Parse(this.hidResumeID.Value), this.txtCompanyName.Text.Trim(),
                this.txtPosition.Text.Trim(), this.dropWorkingConditions.SelectedValue, this.txtStartTime.Text.Trim(),
                this.txtEndTime.Text.Trim(), this.txtRemark.Text.Trim(), AppVariables.UserProfile.User));
            Server.Transfer("WorkExperienceList.aspx");
        }
    }
    #endregion Event Methods

    #region Utility Methods

    protected void AssignToControl()
    {
        // With ResumeID=12 and ID=5 this loads resume 12's names and entry 5. Without ID the form
        // stays empty for a new entry. Without ResumeID nothing loads, not even the dropdown.
        if (!String.IsNullOrEmpty(Request.QueryString["ResumeID"]))
        {
            this.hidResumeID.Value = Request.QueryString["ResumeID"];

            UT005TableAccess.FillDropDownList(dropWorkingConditions);


            LoadResumeData(Int32.Parse(this.hidResumeID.Value));
            if (!String.IsNullOrEmpty(Request.QueryString["ID"]))
                LoadWorkExperienceData(Int32.Parse(Request.QueryString["ID"]));
        }
    }

    protected void AssignToBO()
    {
        // The new id is the stored maximum plus one, so a maximum of 41 gives 42.
        if (String.IsNullOrEmpty(this.hidWorkExperienceID.Value))
            this.hidWorkExperienceID.Value = (UT006TableAccess.GetUT006MaxID() + 1).ToString();
    }

    protected void LoadResumeData(Int32 resumeID)
    {
        UT004BO oResume = UT004TableAccess.GetEmployeeDetailsByResumeID(resumeID);
        this.lblFullNameValue.Text = UT004TableAccess.FormatFullName(oResume.FIRST_NAME, oResume.LAST_NAME,
             oResume.FIRST_NAME_TH, oResume.LAST_NAME_TH);
        this.lblForeignNameValue.Text = oResume.FIRST_NAME_ENG + " " + oResume.LAST_NAME_ENG;
    }

    protected void LoadWorkExperienceData(Int32 WorkExperienceID)
    {
        List<UT006BO> ut006List = UT006TableAccess.GetWorkExperienceByID(WorkExperienceID);
        // Only the first row is used. If no row is found, hidWorkExperienceID stays empty, so a
        // later save inserts.
        if (ut006List.Count > 0)
        {
            UT006BO ut006 = ut006List[0];
            this.hidWorkExperienceID.Value = ut006.WORK_EXPERIENCE_ID.ToString();
            this.txtCompanyName.Text = ut006.COMPANY;
            this.txtPosition.Text = ut006.POSITION;
            this.dropWorkingConditions.SelectedValue = ut006.WORKING_CONDITION;
            this.txtStartTime.Text = ut006.START_TIME;
            this.txtEndTime.Text = ut006.END_TIME;
            this.txtRemark.Text = ut006.REMARK;
        }
    }

    protected String Insert()
    {

        // UpdateFinish is reached only when InsertUT006one returns without throwing.
        using (FenlaNor.Common.FenlaNorTransactionHelper helper = new FenlaNor.Common.FenlaNorTransactionHelper())
        {
            try
            {
                UT006TableAccess.InsertUT006one(new UT006BO(Int32.Parse(this.hidWorkExperienceID.Value),
                    Int32.Parse(this.hidResumeID.Value), this.txtCompanyName.Text.Trim(),
                    this.txtPosition.Text.Trim(), this.dropWorkingConditions.SelectedValue, this.txtStartTime.Text.Trim(),
                    this.txtEndTime.Text.Trim(), this.txtRemark.Text.Trim(), AppVariables.UserProfile.User));
                helper.UpdateFinish();
            }
            catch (Exception ex)
            {
                helper.LogFinish(ex, this.TheLogger, "Error while inserting");
                String errorDetail = GetResourceString("lblMessageErrorOccurred", "Error");
                // An exception message containing "duplicate key" selects the duplicate-entry text
                // in place of the general error text.
                if (ex.Message.Contains("duplicate key"))
                    errorDetail = GetResourceString("lblMessageDuplicate", "Error");
                AppendCommaForErrorDetail(this.btnSave.Text, errorDetail);
                // btnSave_Click only checks whether the result is empty, so the empty string marks
                // failure and "OK" marks success.
                return String.Empty;
            }
        }
        return "OK";
    }
    #endregion Utility Methods

}
