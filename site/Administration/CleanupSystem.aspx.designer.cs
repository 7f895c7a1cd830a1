// Fields of the controls that CleanupSystem.aspx declares.
public partial class Administration_CleanupSystem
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
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.WebControls.Label lblAbout;
    protected global::System.Web.UI.WebControls.Label lblSpamCleanup;
    protected global::System.Web.UI.WebControls.Label lblSpamAmount;
    protected global::System.Web.UI.WebControls.Label lblSpamAmountValue;
    protected global::System.Web.UI.WebControls.Button btnStartAnalysis1;
    protected global::System.Web.UI.WebControls.Button btnBeginCleanup1;
    protected global::System.Web.UI.WebControls.Label lblCleanupTemporaryFile;
    protected global::System.Web.UI.WebControls.Label lblMonth;
    protected global::System.Web.UI.WebControls.DropDownList dropMonth;
    protected global::System.Web.UI.WebControls.Label lblTemporaryFileNumber;
    protected global::System.Web.UI.WebControls.Label lblTemporaryFileNumberValue;
    protected global::System.Web.UI.WebControls.Button btnStartAnalysis2;
    protected global::System.Web.UI.WebControls.Button btnBeginCleanup2;
}
