// Fields of the controls that SubsidiaryManagement.aspx declares.
public partial class Administration_SubsidiaryManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblCompanyInfo;
    protected global::System.Web.UI.WebControls.Label lblSubsidiaryManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblDepartmentalManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.WebControls.Label lblUserManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.WebControls.Label lblRolesPermissions;
}
