// Fields of the controls that the compiled page class builds and assigns; the page uses session state,
// as its generated class would declare.
public partial class Administration_SystemLog : System.Web.SessionState.IRequiresSessionState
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
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.TextBox txtCreator;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administration_SystemLog), "administration", ResolveUrl("~/Scripts/administration.js"));
    }
}
