// Fields of the controls declared in ProjectManagement.aspx.
public partial class DepartmentAffair_ProjectManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox txtProjectID;
    protected global::System.Web.UI.WebControls.Label lblProjectManagement;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpProjectList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblProjectTitle;
    protected global::System.Web.UI.WebControls.TextBox txtProjectTitle;
    protected global::System.Web.UI.WebControls.Label lblProjectLeader;
    protected global::System.Web.UI.WebControls.TextBox txtProjectLeader;
    protected global::System.Web.UI.WebControls.Label lblProjectStartDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpProjectInformation;
    protected global::AjaxControlToolkit.TabPanel tpNewProject;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
