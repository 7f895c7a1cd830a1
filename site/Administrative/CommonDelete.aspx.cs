/*
 * Deletes one record picked by the query-string type and id, after checking the caller's session
 * for the needed right, then sends the user back to the matching management page. Each case fills
 * an entity with the id, hands it to the matching remove processor and calls Invoke. If there is
 * no id, or the type matches no case, nothing is deleted and nothing is written to the response.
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



/// <summary>
///公共删除
/// </summary>
public partial class Administrative_CommonDelete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string type = Request.QueryString["type"];
        string id = Request.QueryString["id"];
        if (!string.IsNullOrEmpty(id))
        {
            // A null or unknown type matches no case, so the request ends with an empty response.
            switch (type)
            {
                case "meetingroom":
                    // The binary string converts to a mask with one bit set. A missing AVRight2,
                    // or a value with that bit clear, returns silently. A non-numeric value makes
                    // int.Parse throw.
                    if (Session["AVRight2"] == null || (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0) return;
                    // Only this case swallows removal errors, so the redirect script is still
                    // written even when the delete fails.
                    try
                    {
                        MeetingRoom meetingRoom = new MeetingRoom();
                        meetingRoom.MeetingRoomID = id;
                        ProcessMeetingRoomRemove processMeetingRoomRemove = new ProcessMeetingRoomRemove();
                        processMeetingRoomRemove.MeetingRoom = meetingRoom;
                        processMeetingRoomRemove.Invoke();
                    }
                    catch
                    { }
                    Response.Write("<script language='javascript'>parent.location.href='MeetingRoomManagement.aspx'</script>");
                    break;
                case "meetingapplication":  //删除我申请的
                    // This case needs only a signed-in user (oaUserID present). No right bit is
                    // tested, and removal errors are not caught.
                    if (Session["oaUserID"] == null) return;
                    MeetingApplication meetingApplication = new MeetingApplication();
                    meetingApplication.MeetingApplicationID = id;
                    ProcessMeetingApplicationRemove processMeetingApplicationRemove = new ProcessMeetingApplicationRemove();
                    processMeetingApplicationRemove.MeetingApplication = meetingApplication;
                    processMeetingApplicationRemove.Invoke();
                    // The win parameter picks which page the parent returns to. Any value other
                    // than 1 or 2 writes no script, so the parent frame stays where it is.
                    if (Request.QueryString["win"] == "1")
                        Response.Write("<script language='javascript'>parent.location.href='ApplicationMeeting.aspx'</script>");
                    if (Request.QueryString["win"] == "2")
                        Response.Write("<script language='javascript'>parent.location.href='MeetingManagement.aspx'</script>");
                    break;
                case "fixedasset":
                    // Fixed assets and their child records are checked against AVRight. Meeting
                    // rooms and notices are checked against AVRight2.
                    if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0) return;
                    FixedAsset fixedAsset = new FixedAsset();
                    fixedAsset.FixedAssetID = id;
                    ProcessFixedAssetRemove processFixedAssetRemove = new ProcessFixedAssetRemove();
                    processFixedAssetRemove.FixedAsset = fixedAsset;
                    processFixedAssetRemove.Invoke();
                    Response.Write("<script language='javascript'>parent.location.href='FixedAssetManagement.aspx'</script>");
                    break;
                case "ancillaryequipment":
                    if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0) return;
                    AncillaryEquipment ancillaryEquipment = new AncillaryEquipment();
                    ancillaryEquipment.AncillaryEquipmentID = id;
                    // The pid value names the owning fixed asset. It is set on the entity and also
                    // used to return to that asset's edit page.
                    ancillaryEquipment.FixedAssetID = Request.QueryString["pid"];
                    ProcessAncillaryEquipmentRemove processAncillaryEquipmentRemove = new ProcessAncillaryEquipmentRemove();
                    processAncillaryEquipmentRemove.AncillaryEquipment = ancillaryEquipment;
                    processAncillaryEquipmentRemove.Invoke();
                    // Response.Redirect ends the response here, so the break is not reached. The
                    // cases that write a script instead let the page finish normally.
                    Response.Redirect("FixedAssetEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
                case "overhaul":
                    if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0) return;
                    Overhaul overhaul = new Overhaul();
                    overhaul.OverhaulID = id;
                    overhaul.FixedAssetID = Request.QueryString["pid"];
                    ProcessOverhaulRemove processOverhaulRemove = new ProcessOverhaulRemove();
                    processOverhaulRemove.Overhaul = overhaul;
                    processOverhaulRemove.Invoke();
                    Response.Redirect("FixedAssetEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
                case "notice":
                    if (Session["AVRight2"] == null || (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0) return;
                    Notice notice = new Notice();
                    notice.NoticeID = id;
                    ProcessNoticeRemove processNoticeRemove = new ProcessNoticeRemove();
                    processNoticeRemove.Notice = notice;
                    processNoticeRemove.Invoke();
                    Response.Write("<script language='javascript'>parent.location.href='NoticeManagement.aspx'</script>");
                    break;
            }
        }
    }
}
