// Fields of the controls that ResumeManagement.aspx declares.
public partial class HR_ResumeManagement
{
    protected global::System.Web.UI.WebControls.Label lblResumeManagement;
    protected global::System.Web.UI.WebControls.Label lblInterviewRecord;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpResumeList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblFullName;
    protected global::System.Web.UI.WebControls.TextBox txtFullName;
    protected global::System.Web.UI.WebControls.Label lblGender;
    protected global::System.Web.UI.WebControls.DropDownList dropGender;
    protected global::System.Web.UI.WebControls.Label lblPersonnelStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropPersonnelStatus;
    protected global::System.Web.UI.WebControls.Label lblPersonnelLevel;
    protected global::System.Web.UI.WebControls.DropDownList dropPersonnelLevel;
    protected global::System.Web.UI.WebControls.Label lblMaritalStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropMaritalStatus;
    protected global::System.Web.UI.WebControls.Label lblEducation;
    protected global::System.Web.UI.WebControls.DropDownList dropEducation;
    protected global::System.Web.UI.WebControls.Label lblIndustriesInWhich;
    protected global::System.Web.UI.WebControls.DropDownList dropIndustriesInWhich;
    protected global::System.Web.UI.WebControls.Label lblTechnicalTitle;
    protected global::System.Web.UI.WebControls.DropDownList dropTechnicalTitle;
    protected global::System.Web.UI.WebControls.Label lblExpectedSalary;
    protected global::System.Web.UI.WebControls.DropDownList dropExpectedSalary;
    protected global::System.Web.UI.WebControls.Label lblKeyword;
    protected global::System.Web.UI.WebControls.TextBox txtKeyword;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpResumeContent;
    protected global::AjaxControlToolkit.TabPanel tpNewResume;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
}
