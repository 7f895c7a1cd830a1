// Fields of the controls that Payroll.aspx declares.
public partial class HR_Payroll
{
    protected global::System.Web.UI.WebControls.Label lblPayroll;
    protected global::System.Web.UI.WebControls.Label lblStaffSalaries;
    protected global::System.Web.UI.WebControls.Label lblSalaryScheme;
    protected global::System.Web.UI.WebControls.Label lblSalaryItems;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpSalaryList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblStaff;
    protected global::System.Web.UI.WebControls.TextBox txtStaff;
    protected global::System.Web.UI.WebControls.Label lblMonth;
    protected global::System.Web.UI.WebControls.TextBox txtMonth;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnExport;
    protected global::System.Web.UI.WebControls.GridView gridviewStaffSalaryies;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpSalaryInfo;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
}
