// Fields of the controls that RolesPermissions.aspx declares.
public partial class Administration_RolesPermissions
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblCompanyInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblSubsidiaryManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblDepartmentalManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.WebControls.Label lblUserManagement;
    protected global::System.Web.UI.WebControls.Label lblRolesPermissions;
    protected global::AjaxControlToolkit.TabContainer tcRole;
    protected global::AjaxControlToolkit.TabPanel tpRoleList;
    protected global::System.Web.UI.WebControls.GridView gridviewRole;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpRoleInfo;
    protected global::AjaxControlToolkit.TabPanel tpNewRole;
}
