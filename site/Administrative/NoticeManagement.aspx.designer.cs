// Fields of the controls that the compiled page class ASP.administrative_noticemanagement_aspx builds and assigns; the page uses
// session state, as its generated class would declare. Its markup text (with its script) is a blank
// placeholder, so the page's client script comes from Scripts/administrative.js.
public partial class Administrative_NoticeManagement : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblNewNotice;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblNoticeManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblAuditStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropAuditStatus;
    protected global::System.Web.UI.WebControls.Label lblNoticeType;
    protected global::System.Web.UI.WebControls.DropDownList dropNoticeType;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewNotice;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::AjaxControlToolkit.TabPanel tpNoticeList;
    protected global::AjaxControlToolkit.TabPanel tpNoticeInfo;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administrative_NoticeManagement), "administrative", ResolveUrl("~/Scripts/administrative.js"));
    }
}
