// Fields of the controls declared in ApplicationMeeting.aspx.
public partial class Administrative_ApplicationMeeting
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblMeetingManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblApplicationMeeting;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomManagement;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpMeetingRoomList;
    protected global::System.Web.UI.WebControls.GridView gridviewMeetingRoom;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpMeetingApplicationForm;
    protected global::AjaxControlToolkit.TabPanel tpMeetingRoomArrangements;
    protected global::System.Web.UI.WebControls.Calendar Calendar1;
}
