// Fields of the controls that About.aspx declares.
public partial class Administration_About
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblSystemLog;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblErrorLog;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblCleanupLog;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.WebControls.Label lblCleanupSystem;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag6;
    protected global::System.Web.UI.WebControls.Label lblUpgrade;
    protected global::System.Web.UI.WebControls.Label lblAbout;
    protected global::System.Web.UI.WebControls.Label lblProductName;
    protected global::System.Web.UI.WebControls.Label lblProductNameValue;
    protected global::System.Web.UI.WebControls.Label lblVersion;
    protected global::System.Web.UI.WebControls.Label lblVersionValue;
    protected global::System.Web.UI.WebControls.Label lblAuthorizedUser;
    protected global::System.Web.UI.WebControls.Label lblAuthorizedUserValue;
    protected global::System.Web.UI.WebControls.Label lblUsedUser;
    protected global::System.Web.UI.WebControls.Label lblUsedUserValue;
    protected global::System.Web.UI.WebControls.Label lblProductionCompany;
    protected global::System.Web.UI.WebControls.Label lblProductionCompanyValue;
    protected global::System.Web.UI.WebControls.Label lblPatchNumber;
    protected global::System.Web.UI.WebControls.Label lblPatchNumberValue;
    protected global::System.Web.UI.WebControls.Label lblWebsite;
}
