// Fields of the controls that the compiled page class ASP.hr_interviewrecord_aspx builds and assigns; the page uses
// session state, as its generated class would declare. Its markup text (with its script) is a blank
// placeholder, so the page's client script comes from Scripts/hr.js.
public partial class HR_InterviewRecord : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblResumeManagement;
    protected global::System.Web.UI.WebControls.Label lblInterviewRecord;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Label lblCandidateName;
    protected global::System.Web.UI.WebControls.TextBox txtCandidateName;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::AjaxControlToolkit.TabPanel tpInterviewList;
    protected global::AjaxControlToolkit.TabPanel tpInterviewInfo;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(HR_InterviewRecord), "hr", ResolveUrl("~/Scripts/hr.js"));
    }
}
