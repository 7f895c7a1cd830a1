public partial class HR_OrganizationalStructure
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblOrganizationalStructure;
    protected global::System.Web.UI.WebControls.Label lblStaffList;
    protected global::System.Web.UI.WebControls.Label lblCompanyEmployees;
    protected global::System.Web.UI.WebControls.TreeView tvwDepartment;
}
