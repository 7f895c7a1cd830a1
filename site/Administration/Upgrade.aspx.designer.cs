public partial class Administration_Upgrade
{
    protected global::System.Web.UI.WebControls.Label lblSystemLog;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;

    protected global::System.Web.UI.WebControls.Label lblErrorLog;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;

    protected global::System.Web.UI.WebControls.Label lblCleanupLog;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;

    protected global::System.Web.UI.WebControls.Label lblCleanupSystem;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;

    protected global::System.Web.UI.WebControls.Label lblUpgrade;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag6;

    protected global::System.Web.UI.WebControls.Label lblAbout;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;

    protected global::System.Web.UI.WebControls.Label lblUpgradeDatabase;

    protected global::System.Web.UI.WebControls.Label lblMessage;

    protected global::System.Web.UI.WebControls.Button btnUpgrade;

    protected global::System.Web.UI.WebControls.TextBox txtMessage;

    protected global::System.Web.UI.WebControls.Label lblResetWeatherCode;

    protected global::System.Web.UI.WebControls.Label lblWeatherCode;

    protected global::System.Web.UI.WebControls.TextBox txtWeatherCode;

    protected global::System.Web.UI.WebControls.Button btnOK;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
