using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class HR_StaffList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblOrganizationalStructure;
    protected global::System.Web.UI.WebControls.Label lblStaffList;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpStaffList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Label lblGender;
    protected global::System.Web.UI.WebControls.DropDownList dropGender;
    protected global::System.Web.UI.WebControls.Label lblPoliticalAffiliation;
    protected global::System.Web.UI.WebControls.DropDownList dropPoliticalAffiliation;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;

    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment;
    protected global::System.Web.UI.WebControls.Label lblEducation;
    protected global::System.Web.UI.WebControls.DropDownList dropEductation;
    protected global::System.Web.UI.WebControls.CheckBox chkLeave;
    protected global::System.Web.UI.WebControls.GridView gridviewStaff;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::AjaxControlToolkit.TabPanel tpSatffInfo;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
