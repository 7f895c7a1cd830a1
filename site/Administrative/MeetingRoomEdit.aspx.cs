/*
 * Creates or edits one meeting room record. On the first request, the "id" query string chooses
 * between a blank form for a new room and an existing room loaded through ProcessMeetingRoomLoad.
 * The hidden field hidMeetingRoomID carries that choice across the postback. On save, a value of
 * -1 sends the form values through ProcessMeetingRoomAdd, and any other value sends them through
 * ProcessMeetingRoomEdit. The parent window is then sent back to the management list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;



public partial class Administrative_MeetingRoomEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request, because view state restores the controls
        // on postback and refilling them would overwrite the user's edits.
        if (!IsPostBack)
        {
            string id = Request.QueryString["id"];
            // An id that is absent, empty or "0" means a new room.
            if (string.IsNullOrEmpty(id) || id == "0")
            {
                btnDelete.Style.Add("display", "none");
                lblMeetingRoomEditTitle.Text = "（新增）";
                // btnSave_Click checks for -1 to choose adding over editing.
                hidMeetingRoomID.Value = "-1";

                // For a new room, the current session user is shown as both creator and modifier.
                lblCreatorValue.Text = Session["User"].ToString();
                lblModifierValue.Text = Session["User"].ToString();

                EnableEditing(true);
            }
            else
            {
                hidMeetingRoomID.Value = id;
                WapperMeetingRoom wapperMeetingRoom = new WapperMeetingRoom();
                MeetingRoom meetingRoom = new MeetingRoom();
                // The wrapper starts with only the ID set.
                meetingRoom.MeetingRoomID = id;
                wapperMeetingRoom.MeetingRoom = meetingRoom;
                ProcessMeetingRoomLoad processMeetingRoomLoad = new ProcessMeetingRoomLoad();
                processMeetingRoomLoad.WapperMeetingRoom = wapperMeetingRoom;
                // The fields below are read back from the same wrapper's MeetingRoom after Invoke.
                processMeetingRoomLoad.Invoke();
                txtMeetingRoomName.Text = wapperMeetingRoom.MeetingRoom.MeetingRoomName;
                txtCapacity .Text = wapperMeetingRoom .MeetingRoom .Capacity ;
                txtEquipmentCase .Text = wapperMeetingRoom .MeetingRoom .EquipmentCase ;
                txtLocation .Text= wapperMeetingRoom .MeetingRoom .Location ;
                txtMeetingRoomManager .Text = wapperMeetingRoom .MeetingRoom .MeetingRoomManager ;
                // The stored status must match the value of an item in the drop-down list, because
                // ASP.NET does not accept a SelectedValue that is not in the list.
                dropMeetingRoomStatus.SelectedValue = wapperMeetingRoom.MeetingRoom.MeetingRoomStatus;
                txtRemark .Text = wapperMeetingRoom .MeetingRoom .Remark ;

                lblCreatorValue.Text = wapperMeetingRoom .MeetingRoom .Creator;
                lblModifierValue .Text = wapperMeetingRoom .MeetingRoom .Modifier;

                EnableEditing(true);
            }
        }
    }

    /// <summary>
    /// 角色控制
    /// </summary>
    private void EnableEditing(bool flag)
    {
        // For id "0" the controls are enabled whatever flag the caller passes.
        string id = Request.QueryString["id"];
        if (id == "0") flag = true;    //新增时赋为true

        dropMeetingRoomStatus.Enabled = flag;
        txtCapacity.Enabled = flag;
        txtEquipmentCase.Enabled = flag;
        txtLocation.Enabled = flag;
        txtMeetingRoomManager.Enabled = flag;
        txtMeetingRoomName.Enabled = flag;
        txtRemark.Enabled = flag;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        int vehicleManagementID = -1;
        // The hidden field still holds what Page_Load wrote there: -1 for a new room, otherwise
        // the query-string id. For example, id=12 converts to 12 and takes the edit branch.
        vehicleManagementID = Convert.ToInt32(hidMeetingRoomID.Value);
        if (vehicleManagementID == -1)
        {
            //新增
            WapperMeetingRoomAdd meetingRoom = new WapperMeetingRoomAdd();
            MeetingRoom meetRoom = new MeetingRoom();
            meetRoom.MeetingRoomName = txtMeetingRoomName.Text;
            meetRoom.MeetingRoomStatus = dropMeetingRoomStatus.SelectedValue;
            meetRoom.Capacity = txtCapacity.Text.Trim();
            meetRoom.EquipmentCase = txtEquipmentCase.Text.Trim();
            meetRoom.Location = txtLocation.Text.Trim();
            meetRoom.MeetingRoomManager = txtMeetingRoomManager.Text.Trim();
            meetRoom.Remark = txtRemark.Text.Trim();
            // A new record gets the session user as both Creator and Modifier.
            meetRoom.Creator = Session["User"].ToString();
            meetRoom.Modifier = Session["User"].ToString();


            meetingRoom.MeetingRoom = meetRoom;

            ProcessMeetingRoomAdd processMeetingRoomAdd = new ProcessMeetingRoomAdd();
            processMeetingRoomAdd.WapperMeetingRoomAdd = meetingRoom;
            processMeetingRoomAdd.Invoke();

        }
        else
        {
            //修改
            WapperMeetingRoomEdit meetingRoom = new WapperMeetingRoomEdit();
            MeetingRoom meetRoom = new MeetingRoom();
            // The edit targets the record named by the hidden field.
            meetRoom.MeetingRoomID = hidMeetingRoomID.Value;
            meetRoom.MeetingRoomName = txtMeetingRoomName.Text;
            meetRoom.MeetingRoomStatus = dropMeetingRoomStatus.SelectedValue;
            meetRoom.Capacity = txtCapacity.Text.Trim();
            meetRoom.EquipmentCase = txtEquipmentCase.Text.Trim();
            meetRoom.Location = txtLocation.Text.Trim();
            meetRoom.MeetingRoomManager = txtMeetingRoomManager.Text.Trim();
            meetRoom.Remark = txtRemark.Text.Trim();
            // Only Modifier is assigned on edit, and Creator is not set on this object.
            meetRoom.Modifier = Session["User"].ToString();


            meetingRoom.MeetingRoom = meetRoom;

            ProcessMeetingRoomEdit processMeetingRoomEdit = new ProcessMeetingRoomEdit();
            processMeetingRoomEdit.WapperMeetingRoomEdit = meetingRoom;
            processMeetingRoomEdit.Invoke();
        }
        // This runs after either branch and sends the parent window, not this page, back to
        // MeetingRoomManagement.aspx.
        Response.Write("<script language='javascript'>parent.location.href='MeetingRoomManagement.aspx'</script>");
    }
}
