/*
 * Edits one education entry of a resume inside a popup window that reports its outcome to the
 * opener through window.returnValue. On first load it binds the background dropdown and then fills
 * the form from the record named in the query string. The resume and record IDs are kept in hidden
 * fields so that postbacks can read them. Save adds a record when the hidden record ID is empty
 * and modifies it otherwise. Every write fills the one EducationalExperience field from the form
 * and calls its Add, Modify or Delete.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class HR_EducationalExperienceEdit : SystemPage
{
    /// <summary>
    /// A new page object is built for each request, so this instance starts empty each time; each
    /// write method sets only the properties its operation uses.
    /// </summary>
    EducationalExperience educationalExperience = new EducationalExperience();

    #region ItemIndex
    //1.Page_Load
    //2.FillCombo
    //3.EducationalExperience
    //4.Event 
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback, view state restores the dropdown items and the typed values, and reloading
        // here would overwrite the user's edits.
        if (!Page.IsPostBack)
        {
            // Order matters: items must be bound before GetEducationalExperience selects the
            // record's code in the dropdown.
            FillCombo();
            this.GetEducationalExperience();
        }
    }

    #region FillCombo

    protected void FillCombo()
    {
        // Each row supplies Code as the item value and Name as the shown text.
        DataTable dt = BaseData.List("Code", "Table", " OrderBy=Code ");

        this.dropEducationalbackground.DataValueField = "Code";
        this.dropEducationalbackground.DataTextField = "Name";
        this.dropEducationalbackground.DataSource = dt;
        this.dropEducationalbackground.DataBind();
        // The item whose value is "009" is taken out after binding, so it cannot be picked.
        this.dropEducationalbackground.Items.Remove(this.dropEducationalbackground.Items.FindByValue("009"));

        // The placeholder has an empty value and is inserted after the removal, so it always sits
        // first.
        this.dropEducationalbackground.Items.Insert(0, new ListItem("--" + FenlaNor.Language.BaseData.Selected + "--", ""));
    }

    #endregion

    #region EducationalExperience

    private void GetEducationalExperience()
    {
        // The save and delete handlers read these hidden fields on postback, not the query string.
        this.hidResumeID.Value = Request.QueryString["ResumeID"];
        this.hidEducationalExperienceID.Value = Request.QueryString["EducationalExperienceID"];
        DataRow dr = EducationalExperience.Get(this.hidEducationalExperienceID.Value);
        // If no row matches the ID, the user is sent to the unauthorized page instead.
        if (dr != null)
        {
            this.lblFullNameValue.Text = dr["FullName"].ToString();
            this.lblForeignNameValue.Text = dr["ForeignName"].ToString();
            this.txtSchoolName.Text = dr["SchoolName"].ToString();
            this.txtSpecialty.Text = dr["Specialty"].ToString();
            this.dropEducationalbackground.SelectedValue = dr["EducationalbackgroundCode"].ToString();
            // StartTime and EndTime must be non-null in the row, because the direct cast to
            // DateTime fails on DBNull.
            this.txtStartTime.Text = ((DateTime)dr["StartTime"]).ToFormatString();
            this.txtEndTime.Text = ((DateTime)dr["EndTime"]).ToFormatString();
            this.txtRemark.Text = dr["Remark"].ToString();
        }
        else
            Response.Redirect("~/Unauthorized.aspx");
    }

    /// <summary>
    /// No record ID is set here; only CreatedBy marks who made it.
    /// </summary>
    private bool EducationalExperienceAdd()
    {
        this.educationalExperience.ResumeID = this.hidResumeID.Value;
        this.educationalExperience.SchoolName = this.txtSchoolName.Text.Trim();
        this.educationalExperience.Specialty = this.txtSpecialty.Text.Trim();
        this.educationalExperience.EducationalbackgroundCode = this.dropEducationalbackground.SelectedValue;
        this.educationalExperience.StartTime = this.txtStartTime.Text.Trim().ToDateTime();
        this.educationalExperience.EndTime = this.txtEndTime.Text.Trim().ToDateTime();
        this.educationalExperience.Remark = this.txtRemark.Text.Trim();
        this.educationalExperience.CreatedBy = CurrentUser.UserID;
        return this.educationalExperience.Add();
    }

    private bool EducationalExperienceModify()
    {
        this.educationalExperience.ResumeID = this.hidResumeID.Value;
        this.educationalExperience.EducationalExperienceID = this.hidEducationalExperienceID.Value;
        this.educationalExperience.SchoolName = this.txtSchoolName.Text.Trim();
        this.educationalExperience.Specialty = this.txtSpecialty.Text.Trim();
        this.educationalExperience.EducationalbackgroundCode = this.dropEducationalbackground.SelectedValue;
        this.educationalExperience.StartTime = this.txtStartTime.Text.Trim().ToDateTime();
        this.educationalExperience.EndTime = this.txtEndTime.Text.Trim().ToDateTime();
        this.educationalExperience.Remark = this.txtRemark.Text.Trim();
        this.educationalExperience.ModifiedBy = CurrentUser.UserID;
        return this.educationalExperience.Modify();
    }

    /// <summary>
    /// Only the IDs and the acting user are needed; the form fields are ignored.
    /// </summary>
    private bool EducationalExperienceDelete()
    {
        this.educationalExperience.ResumeID = this.hidResumeID.Value;
        this.educationalExperience.EducationalExperienceID = this.hidEducationalExperienceID.Value;
        this.educationalExperience.ModifiedBy = CurrentUser.UserID;
        return this.educationalExperience.Delete();
    }

    #endregion

    #region Event

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // 'delete' lets the opener tell a removal apart from the '1' that a save returns.
        if (this.EducationalExperienceDelete())
            Page.RegisterStartupScript("message", "<script type='text/javascript'>window.returnValue = 'delete';window.close();</script>");
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ResumePage.aspx?ResumeID=" + this.hidResumeID.Value);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty ID means the record does not exist yet, so it is added; any other value
        // modifies it.
        if (this.hidEducationalExperienceID.Value == "")
        {
            if (this.EducationalExperienceAdd())
                Page.RegisterStartupScript("message", "<script type='text/javascript'>window.returnValue = '1';window.close();</script>");
        }
        else
        {
            if (this.EducationalExperienceModify())
                Page.RegisterStartupScript("message", "<script type='text/javascript'>window.returnValue = '1';window.close();</script>");
        }
    }

    #endregion
}
