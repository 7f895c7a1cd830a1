// Fields of the controls declared in MeetingManagement.aspx.
public partial class Administrative_MeetingManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblMeetingManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblApplicationMeeting;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomManagement;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpMeetingList;
    protected global::System.Web.UI.WebControls.Label lblMeetingStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropMeetingStatus;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewMeeting;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpMeetingInfo;
}
