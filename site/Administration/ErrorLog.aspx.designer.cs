// Fields of the controls that ErrorLog.aspx declares.
public partial class Administration_ErrorLog
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblSystemLog;
    protected global::System.Web.UI.WebControls.Label lblErrorLog;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblCleanupLog;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.WebControls.Label lblCleanupSystem;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag6;
    protected global::System.Web.UI.WebControls.Label lblUpgrade;
    protected global::System.Web.UI.WebControls.Label lblAbout;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
