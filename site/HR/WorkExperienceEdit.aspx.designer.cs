// Fields of the controls that WorkExperienceEdit.aspx declares.
public partial class HR_WorkExperienceEdit
{
    protected global::System.Web.UI.WebControls.Label lblWorkExperienceEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkExperienceID;
    protected global::System.Web.UI.WebControls.HiddenField hidResumeID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblFullName;
    protected global::System.Web.UI.WebControls.Label lblFullNameValue;
    protected global::System.Web.UI.WebControls.Label lblForeignName;
    protected global::System.Web.UI.WebControls.Label lblForeignNameValue;
    protected global::System.Web.UI.WebControls.Label lblCompanyName;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
    protected global::System.Web.UI.WebControls.Label lblPosition;
    protected global::System.Web.UI.WebControls.TextBox txtPosition;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrCompanyName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrPosition;
    protected global::System.Web.UI.WebControls.Label lblWorkingConditions;
    protected global::System.Web.UI.WebControls.DropDownList dropWorkingConditions;
    protected global::System.Web.UI.WebControls.Label lblStartStopDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrStartTime;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrEndTime;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
}
