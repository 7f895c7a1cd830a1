// Fields of the controls that the compiled page class ASP.administrative_meetingapplicationformedit_aspx builds and assigns;
// the page uses session state, as its generated class would declare. Its markup text (with its script) is a blank
// placeholder, so the page's client script comes from Scripts/administrative.js (the tree's user click from usertree.js).
public partial class Administrative_MeetingApplicationFormEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.TreeView tvwDepartment;
    protected global::System.Web.UI.WebControls.GridView gridviewWorkgroup;
    protected global::System.Web.UI.WebControls.Label lblMeetingAppEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMeetingRoomID;
    protected global::System.Web.UI.WebControls.HiddenField hidMeetingApplicationID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.HiddenField hidWin;
    protected global::System.Web.UI.WebControls.Label lblAuditResults;
    protected global::System.Web.UI.WebControls.Label lblAuditResultsValue;
    protected global::System.Web.UI.WebControls.Label lblMeetingName;
    protected global::System.Web.UI.WebControls.TextBox txtMeetingName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrMeetingName;
    protected global::System.Web.UI.WebControls.Label lblMeetingTheme;
    protected global::System.Web.UI.WebControls.TextBox txtMeetingTheme;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoom;
    protected global::System.Web.UI.WebControls.DropDownList dropMeetingRoom;
    protected global::System.Web.UI.WebControls.Label lblMeetingStaff;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor A1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAddressee;
    protected global::System.Web.UI.WebControls.TextBox txtAddressee;
    protected global::System.Web.UI.WebControls.TextBox txtToMember;
    protected global::System.Web.UI.WebControls.Label lblExternalStaff;
    protected global::System.Web.UI.WebControls.TextBox txtExternalStaff;
    protected global::System.Web.UI.WebControls.Label lblStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.DropDownList dropHour;
    protected global::System.Web.UI.WebControls.Label lblHour;
    protected global::System.Web.UI.WebControls.DropDownList dropMinute;
    protected global::System.Web.UI.WebControls.Label lblMinute;
    protected global::System.Web.UI.WebControls.Label lblEndTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.DropDownList dropHour2;
    protected global::System.Web.UI.WebControls.Label lblHour2;
    protected global::System.Web.UI.WebControls.DropDownList dropMinute2;
    protected global::System.Web.UI.WebControls.Label lblMinute2;
    protected global::System.Web.UI.WebControls.Label lblMeetingDescription;
    protected global::System.Web.UI.WebControls.TextBox txtRemarks;
    protected global::System.Web.UI.WebControls.Label lblApplicant;
    protected global::System.Web.UI.WebControls.Label lblApplicantValue;
    protected global::System.Web.UI.WebControls.Label lblAuditOpinion;
    protected global::System.Web.UI.WebControls.DropDownList dropAuditOpinion;
    protected global::System.Web.UI.WebControls.CustomValidator valcAudit;
    protected global::System.Web.UI.WebControls.TextBox txtAuditOpinion;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeAuditOpinion;
    protected global::System.Web.UI.WebControls.Label lblAudit;
    protected global::System.Web.UI.WebControls.Label lblAuditValue;
    protected global::System.Web.UI.WebControls.CustomValidator valcTime;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnWithdraw;
    protected global::System.Web.UI.WebControls.Button btnAudit;
    protected global::System.Web.UI.WebControls.Button btnAntiaudit;
    protected global::System.Web.UI.WebControls.Label lblSelectStaff;
    protected global::System.Web.UI.WebControls.Label lblSelectByDepartment;
    protected global::System.Web.UI.WebControls.Label lblSelectGroup;
    protected global::System.Web.UI.WebControls.Label lblWorkgroupNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOK;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administrative_MeetingApplicationFormEdit), "administrative", ResolveUrl("~/Scripts/administrative.js"));
        ClientScript.RegisterClientScriptInclude(typeof(Administrative_MeetingApplicationFormEdit), "usertree", ResolveUrl("~/Scripts/usertree.js"));
    }
}
