// Fields of the controls declared in MeetingRoomEdit.aspx.
public partial class Administrative_MeetingRoomEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMeetingRoomID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomName;
    protected global::System.Web.UI.WebControls.TextBox txtMeetingRoomName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrMeetingRoomName;
    protected global::System.Web.UI.WebControls.Label lblCapacity;
    protected global::System.Web.UI.WebControls.TextBox txtCapacity;
    protected global::System.Web.UI.WebControls.Label lblEquipmentCase;
    protected global::System.Web.UI.WebControls.TextBox txtEquipmentCase;
    protected global::System.Web.UI.WebControls.Label lblLocation;
    protected global::System.Web.UI.WebControls.TextBox txtLocation;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomManager;
    protected global::System.Web.UI.WebControls.TextBox txtMeetingRoomManager;
    protected global::System.Web.UI.WebControls.Label lblMeetingRoomStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropMeetingRoomStatus;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
}
