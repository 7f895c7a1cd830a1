/*
 * Code-behind for a page that lists meeting rooms in a paged grid. On first load it reads the UI
 * language from session (falling back to 3), takes the page size from the user's settings,
 * localizes labels and tab headers, queries rooms with status 0, builds the grid columns and binds
 * the results, then hides tabs according to bit flags in Session["AVRight"] and
 * Session["AVRight2"]. Paging runs the same query again and rebinds, and SetPager fills the pager
 * row controls after each bind. A "go" command reads a typed page number and sends it through the
 * page-index handler, falling back to page 0 when parsing or paging throws.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_MeetingRoomManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; later postbacks are handled by the paging and
        // command handlers.
        if (!IsPostBack)
        {
            //ui_message初期化
            int Language;

            try
            {
                // A missing session entry or a non-numeric value throws here, and the catch falls
                // back to language 3.
                Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());

            }
            catch
            {
                Language = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            Setting setting = new Setting();
            // There is no guard here, so a request without Session["oaUserID"] throws on ToString.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind settingFind = new ProcessSettingFind();
            settingFind.Setting = setting;
            settingFind.GetValidSetting();

            // The rows per page come from the user's setting as resolved by GetValidSetting.
            gridviewMeetingRoom.PageSize = settingFind.Setting.RecordNumberPerPage;

            lblApplicationMeeting.Text = uiMsg.get(Language, "common.administrative.ApplicationMeeting");
            lblMeetingManagement.Text = uiMsg.get(Language, "common.administrative.MeetingManagement");
            lblMeetingRoomManagement.Text = uiMsg.get(Language, "common.administrative.MeetingRoomManagement");
            tpMeetingRoomList.HeaderText = uiMsg.get(Language, "common.administrative.MeetingRoomList");
            tpMeetingRoomInfo.HeaderText = uiMsg.get(Language, "common.administrative.MeetingRoomInfo");
            tpNewMeetingRoom.HeaderText = uiMsg.get(Language, "common.administrative.NewMeetingRoom");

            lblDataNotFound.Text = uiMsg.get(Language, "common.message.NoDataFound");

            FenlaNor.Common.MeetingRoom cm = new MeetingRoom();
            // Status 0 is the filter for the listed rooms; the paging handler repeats the same
            // filter, so the two must change together.
            cm.MeetingRoomStatus = 0;
            ProcessMeetingRoomsFind processMeetingRoomsFind = new ProcessMeetingRoomsFind();
            processMeetingRoomsFind.MeetingRoom = cm;
            processMeetingRoomsFind.Invoke();
            if (processMeetingRoomsFind.IsFound)
            {
                divNodata.Visible = false;
                
                // Columns are built before DataBind because the grid renders from its Columns
                // collection; GridViewInit clears them first, so rebinding does not duplicate
                // columns.
                GridViewInit(uiMsg, Language);
                gridviewMeetingRoom.DataSource = processMeetingRoomsFind.ResultSet;
                // DataKeyNames must be set before binding so that RowDataBound can read
                // DataKeys[RowIndex] for each row.
                gridviewMeetingRoom.DataKeyNames = new string[] { "MeetingRoomID" };
                gridviewMeetingRoom.DataBind();
                // The total passed is the full row count of the first table, not the rows on the
                // current page; for example, 45 rooms with a page size of 20 still pass 45.
                SetPager(Language, gridviewMeetingRoom, processMeetingRoomsFind.ResultSet.Tables[0].Rows.Count);                
            }
            else
            {
                // With no data source set, binding renders an empty grid.
                gridviewMeetingRoom.DataBind();
                divNodata.Visible = true;
            }


            if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
            {
                tag2.Visible = false;
            }

            // When neither right is present or nonzero, the new-room tab is hidden and the bit
            // checks below are skipped.
            if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
            {
                if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    tpNewMeetingRoom.Visible = false;
                    return;
                }
            }
            // The bit with value 1 enables the new-room tab; for example, AVRight 5 (binary 101)
            // gives 5 & 1 = 1, so the tab stays visible.
            if ((int.Parse(Session["AVRight"].ToString()) & (Convert.ToInt32("000000000000000000000000000001", 2))) == 0)
            {
                tpNewMeetingRoom.Visible = false;
            }

            // tag2 stays visible if either the bit with value 4 or the bit with value 2 is set;
            // AVRight 1 has neither, so it is hidden.
            if ((int.Parse(Session["AVRight"].ToString()) & (Convert.ToInt32("000000000000000000000000000100", 2))) == 0
                && (int.Parse(Session["AVRight"].ToString()) & (Convert.ToInt32("000000000000000000000000000010", 2))) == 0)
            {
                tag2.Visible = false;
            }
        }
    }


    /// <summary>
    /// GridViewの枠　初期化
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewMeetingRoom.Columns.Clear();

        BoundField columnMeetingRoomName = new BoundField();
        columnMeetingRoomName.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomName");
        columnMeetingRoomName.DataField = "MeetingRoomName";

        BoundField columnCapacity = new BoundField();
        columnCapacity.HeaderText = uiMsg.get(lang, "common.administrative.Capacity");
        columnCapacity.DataField = "Capacity";

        BoundField columnEquipmentCase = new BoundField();
        columnEquipmentCase.HeaderText = uiMsg.get(lang, "common.administrative.EquipmentCases");
        columnEquipmentCase.DataField = "EquipmentCase";

        BoundField columnLocation = new BoundField();
        columnLocation.HeaderText = uiMsg.get(lang, "common.administrative.Location");
        columnLocation.DataField = "Location";

        BoundField columnMeetingRoomManager = new BoundField();
        columnMeetingRoomManager.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomManager");
        columnMeetingRoomManager.DataField = "MeetingRoomManager";

        // The status column is a template, so GridViewItemTemplate renders each status with the
        // current language instead of binding the raw field.
        TemplateField columnMeetingRoomStatus = new TemplateField();
        columnMeetingRoomStatus.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomStatus");
        columnMeetingRoomStatus.ItemTemplate = new GridViewItemTemplate("MeetingRoomStatus", lang);

        BoundField columnRemark = new BoundField();
        columnRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        columnRemark.DataField = "Remark";

        // The order of these calls sets the left-to-right column order.
        gridviewMeetingRoom.Columns.Add(columnMeetingRoomName);
        gridviewMeetingRoom.Columns.Add(columnCapacity);
        gridviewMeetingRoom.Columns.Add(columnEquipmentCase);
        gridviewMeetingRoom.Columns.Add(columnLocation);
        gridviewMeetingRoom.Columns.Add(columnMeetingRoomManager);
        gridviewMeetingRoom.Columns.Add(columnMeetingRoomStatus);
        gridviewMeetingRoom.Columns.Add(columnRemark);
    }

    protected void gridviewMeetingRoom_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The previous background is kept in the client-side variable c so that onmouseout can
            // restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");

            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

            // Clicking a row calls the client-side MeetingRoomEdit with that row's MeetingRoomID;
            // RowIndex counts within the current page, which matches the indexes in DataKeys.
            e.Row.Attributes.Add("onclick", "javascript:MeetingRoomEdit('" + gridviewMeetingRoom.DataKeys[e.Row.RowIndex].Value + "')");
           
        }
    }

    /// <summary>
    /// 表示内容を初期化する
    /// </summary>
    /// <param name="lang"></param>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // If BottomPagerRow is null or a lookup fails, the empty catch swallows the exception and
        // the pager is left unset.
        try
        {
            Label lblTotalRecord = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJumpTo = gv.BottomPagerRow.FindControl("lblJump") as Label;
            // The found controls and the total row count are handed to the shared pager helper.
            Functions.GridViewPager(lang, gv, lblTotalRecord, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJumpTo, btnGo, iRowCount);
        }
        catch
        {
        }
    }

    protected void gridviewMeetingRoom_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before rebinding so that DataBind renders the requested page.
        gridviewMeetingRoom.PageIndex = e.NewPageIndex;

        int Language;

        try
        {
            Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());

        }
        catch
        {
            Language = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        FenlaNor.Common.MeetingRoom cm = new MeetingRoom();
        cm.MeetingRoomStatus = 0;
        ProcessMeetingRoomsFind processMeetingRoomsFind = new ProcessMeetingRoomsFind();
        processMeetingRoomsFind.MeetingRoom = cm;
        processMeetingRoomsFind.Invoke();
        if (processMeetingRoomsFind.IsFound)
        {
            GridViewInit(uiMsg, Language);
            gridviewMeetingRoom.DataSource = processMeetingRoomsFind.ResultSet;
            gridviewMeetingRoom.DataKeyNames = new string[] { "MeetingRoomID" };
            gridviewMeetingRoom.DataBind();

            // The page box shows a 1-based number; PageIndex 2 is shown as "3".
            TextBox inPageNum = (TextBox)gridviewMeetingRoom.BottomPagerRow.FindControl("inPageNum");
            inPageNum.Text = (gridviewMeetingRoom.PageIndex + 1).ToString();
            SetPager(Language, gridviewMeetingRoom, processMeetingRoomsFind.ResultSet.Tables[0].Rows.Count);
            
            divNodata.Visible = false;
        }
        else
        {
            // The old rows are cleared and divNodata is shown with the message.
            lblDataNotFound.Text = uiMsg.get(Language, "common.message.NoDataFound");
            gridviewMeetingRoom.DataBind();
            divNodata.Visible = true;
        }
    }
    protected void GridViewMeetingRoom_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "go" command is handled; any other command name is ignored.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewMeetingRoom.BottomPagerRow.FindControl("inPageNum");
                // The typed number is 1-based, so "3" becomes page index 2; non-numeric text
                // throws and goes to the fallback below.
                int index = int.Parse(inPageNum.Text);

                GridViewPageEventArgs temp = new GridViewPageEventArgs(index - 1);
                // The sender is passed as null because the page-index handler never reads it.
                gridviewMeetingRoom_PageIndexChanging(null, temp);
            }
            catch
            {
                try
                {
                    // The fallback jumps to the first page; if that also throws, the error is
                    // swallowed and the grid is left as it was.
                    GridViewPageEventArgs temp = new GridViewPageEventArgs(0);
                    gridviewMeetingRoom_PageIndexChanging(null, temp);
                }
                catch
                {
                }
            }

        }
    }

}
