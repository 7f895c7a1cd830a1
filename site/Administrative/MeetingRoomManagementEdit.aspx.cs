/*
 * Builds a localized form for adding or editing one meeting room and saves it. On the first
 * request, Page_Load fills labels, validator messages and the two-item status list. With no id in
 * the query string it prepares an empty form; with an id it loads the room through
 * ProcessMeetingRoomFind and fills the fields. It then shows or hides Save and Delete from bit
 * masks stored in session. hidMeetingRoomID carries the id from that first request into
 * btnSave_Click. There it decides between a new GUID and an existing record, builds a MeetingRoom,
 * hands it to ProcessMeetingRoomModify and sends the parent window back to the list page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_MeetingRoomEdit : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request. On postback, view state restores control values and
    /// list items, so running it again would add the status items a second time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;

            // If the session language is missing, ToString throws; if it is not numeric, int.Parse
            // throws. Either way the catch falls back to 3.
            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // These hidden fields put the localized delete-confirmation title, message and button
            // captions into the page for client-side use.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            lblMeetingRoomName.Text = uiMsg.get(lang, "common.administrative.MeetingRoomName") + uiMsg.get(lang, "common.label.Colon");
            lblCapacity.Text = uiMsg.get(lang, "common.administrative.Capacity") + uiMsg.get(lang, "common.label.Colon");
            lblEquipmentCase.Text = uiMsg.get(lang, "common.administrative.EquipmentCases") + uiMsg.get(lang, "common.label.Colon");
            lblLocation.Text = uiMsg.get(lang, "common.administrative.Location") + uiMsg.get(lang, "common.label.Colon");
            lblMeetingRoomManager.Text = uiMsg.get(lang, "common.administrative.MeetingRoomManager") + uiMsg.get(lang, "common.label.Colon");
            lblMeetingRoomStatus.Text = uiMsg.get(lang, "common.administrative.MeetingRoomStatus") + uiMsg.get(lang, "common.label.Colon");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");

            valrMeetingRoomName.ErrorMessage = uiMsg.get(lang, "common.message.NameNeed");

            // Each item's value is the enum member cast to int, written as text. This lets the
            // stored numeric status be found with FindByValue and read back with int.Parse in
            // btnSave_Click.
            dropMeetingRoomStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Normal"), 
                ((int)MeetingRoomStatus.Normal).ToString()));

            dropMeetingRoomStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Forbid"),
                ((int)MeetingRoomStatus.Forbidden).ToString()));

            valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");

            // An absent or empty id means a new room, so there is nothing to delete and Delete is
            // hidden.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblMeetingRoomEditTitle.Text = uiMsg.get(lang, "common.administrative.NewMeetingRoom");
                hidMeetingRoomID.Value = Request.QueryString["id"];

                btnDelete.Visible = false;

                // For a new room, Save stays visible only when AVRight exists, is nonzero and has
                // the bit in the mask set. Convert.ToInt32 with base 2 turns the binary string
                // into that mask.
                if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
                    {
                        btnSave.Visible = false;
                        return;
                    }
                }
            }
            else
            {
                lblMeetingRoomEditTitle.Text = uiMsg.get(lang, "common.administrative.EditMeetingRoomInfo");
                // Keeping the id in a hidden field lets btnSave_Click tell, on postback, that this
                // is an update.
                hidMeetingRoomID.Value = Request.QueryString["id"];

                MeetingRoom aMeetingRoom = new MeetingRoom();
                aMeetingRoom.MeetingRoomID = hidMeetingRoomID.Value;

                ProcessMeetingRoomFind processMeetingRoomFind = new ProcessMeetingRoomFind();
                processMeetingRoomFind.MeetingRoom = aMeetingRoom;
                processMeetingRoomFind.Invoke();

                if (processMeetingRoomFind.IsFound)
                {
                    txtMeetingRoomName.Text = processMeetingRoomFind.MeetingRoom.MeetingRoomName;
                    txtCapacity.Text = processMeetingRoomFind.MeetingRoom.Capacity;
                    txtEquipmentCase.Text = processMeetingRoomFind.MeetingRoom.EquipmentCase;
                    txtLocation.Text = processMeetingRoomFind.MeetingRoom.Location;
                    txtMeetingRoomManager.Text = processMeetingRoomFind.MeetingRoom.MeetingRoomManager;

                    // The status number is turned into a string to match the item values. If no
                    // item matches, the first item stays selected.
                    ListItem lstItem = dropMeetingRoomStatus.Items.FindByValue(processMeetingRoomFind.MeetingRoom.MeetingRoomStatus.ToString());

                    if (lstItem != null)
                    {
                        dropMeetingRoomStatus.ClearSelection();
                        lstItem.Selected = true;
                    }

                    txtRemark.Text = processMeetingRoomFind.MeetingRoom.Remark;

                    lblCreator.Text = uiMsg.get(lang, "common.affair.Creator");

                    lblCreatorValue.Text = processMeetingRoomFind.MeetingRoom.Creator + " " 
                        + processMeetingRoomFind.MeetingRoom.CreateTime.ToString();

                    // The modifier line appears only when the modify time differs from the create
                    // time.
                    if (processMeetingRoomFind.MeetingRoom.CreateTime != processMeetingRoomFind.MeetingRoom.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier");

                        lblModifierValue.Text = processMeetingRoomFind.MeetingRoom.Modifier + " " 
                            + processMeetingRoomFind.MeetingRoom.ModifyTime.ToString();
                    }
                }
                else
                {
                    // When the id is unknown, the title turns into a red message and both buttons
                    // are hidden.
                    lblMeetingRoomEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                    lblMeetingRoomEditTitle.ForeColor = System.Drawing.Color.Red;

                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }

                // For an existing room, edit rights come from AVRight2, with separate bits for
                // Save and Delete. Because this check runs after the lookup, it can only hide
                // buttons further.
                if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }

                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers the page's validators. With invalid input nothing is saved and the page
        // is shown again with its messages.
        if (IsValid)
        {
            MeetingRoom aMeetingRoom = new MeetingRoom();

            // An empty hidden id marks a new room, which gets a fresh GUID string as its key.
            if (string.IsNullOrEmpty(hidMeetingRoomID.Value))
            {
                aMeetingRoom.MeetingRoomID = Guid.NewGuid().ToString();
            }
            else
            {
                // For updates, the Save bit in AVRight2 is checked again on postback. Without it
                // the handler returns with no save and no redirect.
                if (Session["AVRight2"] == null || (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    return;
                }
                aMeetingRoom.MeetingRoomID = hidMeetingRoomID.Value;
            }

            aMeetingRoom.MeetingRoomName = txtMeetingRoomName.Text.Trim();
            aMeetingRoom.Capacity = txtCapacity.Text.Trim();
            aMeetingRoom.EquipmentCase = txtEquipmentCase.Text.Trim();
            aMeetingRoom.Location = txtLocation.Text.Trim();
            aMeetingRoom.MeetingRoomManager = txtMeetingRoomManager.Text.Trim();
            aMeetingRoom.MeetingRoomStatus = int.Parse(dropMeetingRoomStatus.SelectedValue);
            aMeetingRoom.Remark = txtRemark.Text;
            
            // Creator and Modifier both get the current user, and both times get the same instant.
            // If oaUserID is missing from session, ToString throws NullReferenceException.
            aMeetingRoom.Creator = Session["oaUserID"].ToString();
            aMeetingRoom.CreateTime = System.DateTime.Now;
            aMeetingRoom.Modifier = Session["oaUserID"].ToString();
            aMeetingRoom.ModifyTime = aMeetingRoom.CreateTime;

            ProcessMeetingRoomModify processMeetingRoomModify = new ProcessMeetingRoomModify();
            processMeetingRoomModify.MeetingRoom = aMeetingRoom;
            // The same modify call is made for new and existing ids.
            processMeetingRoomModify.Invoke();

            // The written script sets the location of the parent window, not this page, to the
            // meeting room list.
            Response.Write("<script language='javascript'>parent.location.href='MeetingRoomManagement.aspx'</script>");
        }
    }
}
