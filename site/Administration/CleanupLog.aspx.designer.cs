// Fields of the controls that CleanupLog.aspx declares.
public partial class Administration_CleanupLog
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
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
    protected global::System.Web.UI.WebControls.Label lblSystemLog1;
    protected global::System.Web.UI.WebControls.Label lblSystemLogCount180;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete2;
    protected global::System.Web.UI.WebControls.Label lblSystemLogCount30;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete1;
    protected global::System.Web.UI.WebControls.Label lblErrorLog1;
    protected global::System.Web.UI.WebControls.Label lblErrorLogCount180;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete4;
    protected global::System.Web.UI.WebControls.Label lblErrorLogCount30;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete3;
}
