/*
 * Shows the active meeting rooms in a grid and a calendar of meeting applications with status
 * Passed for the displayed month, with all labels localized by the session language. On the first
 * request Page_Load fills the labels, loads the rooms, loads the current month's applications and
 * hides tabs according to the AVRight session bits. InitMeetingApplications fills
 * MeetingApplicationList. Calendar1_DayRender then reads it for every cell, reloading it on a
 * month change or lazily when it is still null. Calendar1_PreRender swaps the thread culture so
 * the calendar renders localized day names, a Monday week start and a localized month title.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Data;
using System.Threading;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public partial class Administrative_ApplicationMeeting : System.Web.UI.Page
{
    /// <summary>
    /// Built by InitMeetingApplications and read by Calendar1_DayRender; a new page instance serves
    /// each request, so on a postback this is null until VisibleMonthChanged or DayRender fills it.
    /// </summary>
    private List<MeetingApplication> MeetingApplicationList;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            // Any failure reading the session language, such as a missing key or a non-numeric
            // value, falls back to tChinese.
            try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (int)LanguageType.tChinese; }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //Title
            lblApplicationMeeting.Text = uiMsg.get(lang, "common.administrative.ApplicationMeeting");

            //Page
            lblMeetingManagement.Text = uiMsg.get(lang, "common.administrative.MeetingManagement");
            lblMeetingRoomManagement.Text = uiMsg.get(lang, "common.administrative.MeetingRoomManagement");

            //Tab
            tpMeetingRoomList.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomList");
            tpMeetingApplicationForm.HeaderText = uiMsg.get(lang, "common.administrative.MeetingApplicationForm");
            tpMeetingRoomArrangements.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomArrangements");
            //Meeting Room List
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            //init meeting room list
            MeetingRoom meetingRoom = new MeetingRoom();
            // Only rooms with status 1 are requested.
            meetingRoom.MeetingRoomStatus = 1;
            ProcessMeetingRoomsFind processMeetingRoomsFind = new ProcessMeetingRoomsFind();
            processMeetingRoomsFind.MeetingRoom = meetingRoom;
            processMeetingRoomsFind.Invoke();

            if (processMeetingRoomsFind.IsFound)
            {
                divNodata.Visible = false;
                // Columns are built in code and added only when there are rooms to show; keying
                // the grid by MeetingRoomID lets RowDataBound read each row's room ID from
                // DataKeys.
                GridViewInit(uiMsg, lang);
                gridviewMeetingRoom.DataSource = processMeetingRoomsFind.ResultSet;
                gridviewMeetingRoom.DataKeyNames = new string[1] { "MeetingRoomID" };
                gridviewMeetingRoom.DataBind();
            }
            else
            {
                // Binding with no data source renders an empty grid while the no-data panel is
                // shown instead.
                gridviewMeetingRoom.DataBind();
                divNodata.Visible = true;
            }


            // Loading the current month here gives the first render its entries before DayRender's
            // lazy load is needed.
            InitMeetingApplications(DateTime.Now.Year, DateTime.Now.Month);
            
            //Right
            if ((Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0) && (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0))
            {
                tag2.Visible = false;
                tag3.Visible = false;
            }
            else
            {
                // Only AVRight is tested below, so a user with AVRight2 alone gets avRight 0 and
                // loses both the arrangements tab and tag2.
                int avRight = Session["AVRight"] == null ? 0 : int.Parse(Session["AVRight"].ToString());
                // The binary literal is 8 (bit 3); AVRight 12 keeps the arrangements tab, AVRight
                // 4 hides it.
                if ((avRight & Convert.ToInt32("000000000000000000000000001000", 2)) == 0)
                {
                    tpMeetingRoomArrangements.Visible = false;
                }
                // tag2 stays visible if bit 2 (value 4) or bit 1 (value 2) is set; AVRight 8 has
                // neither, so tag2 is hidden.
                if ((avRight & Convert.ToInt32("000000000000000000000000000100", 2)) == 0 && (avRight & Convert.ToInt32("000000000000000000000000000010", 2)) == 0)
                {
                    tag2.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Queries applications with status Passed and an empty room ID for one calendar month and
    /// turns each result row into a MeetingApplication. The window runs from the 1st of the month
    /// to the 1st of the next month; for month 12 the end rolls to month 1 of the following year,
    /// because month+1 would give 13.
    /// </summary>
    private void InitMeetingApplications(int year, int month)
    {
        DateTime fromTime = DateTime.Parse(year.ToString() + "-" + month.ToString() + "-1");
        DateTime toTime;
        if (month == 12)
        {
            toTime = DateTime.Parse((year + 1).ToString() + "-1-1");
        }
        else
        {
            toTime = DateTime.Parse(year.ToString() + "-" + (month + 1).ToString() + "-1");
        }

        MeetingApplication meetingApplication = new MeetingApplication();
        meetingApplication.MeetingRoomID = "";
        meetingApplication.MeetingApplicationStatus = (int)MeetingApplicationStatus.Passed;
        ProcessMeetingApplicationsFind processMeetingApplicationsFind = new ProcessMeetingApplicationsFind();
        processMeetingApplicationsFind.MeetingApplication = meetingApplication;
        processMeetingApplicationsFind.FromTime = fromTime;
        processMeetingApplicationsFind.ToTime = toTime;
        processMeetingApplicationsFind.Invoke();

        // The list is replaced even when nothing is found, so DayRender then sees an empty list
        // instead of entries from an earlier month.
        MeetingApplicationList = new List<MeetingApplication>();

        if (processMeetingApplicationsFind.IsFound)
        {
            //结果判空以后解析
            foreach (DataRow row in processMeetingApplicationsFind.ResultSet.Tables[0].Rows)
            {
                MeetingApplication meetingApplicationTemp = new MeetingApplication();
                meetingApplicationTemp.MeetingApplicationID = row["MeetingApplicationID"].ToString();
                meetingApplicationTemp.MeetingRoomID = row["MeetingRoomID"].ToString();
                meetingApplicationTemp.MeetingName = row["MeetingName"].ToString();
                meetingApplicationTemp.MeetingTheme = row["MeetingTheme"].ToString();
                meetingApplicationTemp.InternalStaff = row["InternalStaff"].ToString();
                meetingApplicationTemp.ExternalStaff = row["ExternalStaff"].ToString();
                meetingApplicationTemp.StartTime = DateTime.Parse(row["StartTime"].ToString());
                meetingApplicationTemp.EndTime = DateTime.Parse(row["EndTime"].ToString());
                meetingApplicationTemp.MeetingDescription = row["MeetingDescription"].ToString();
                meetingApplicationTemp.MeetingApplicationStatus = int.Parse(row["MeetingApplicationStatus"].ToString());
                // Creator and Audit are filled from the CreatorName and AuditName columns.
                meetingApplicationTemp.Creator = row["CreatorName"].ToString();
                meetingApplicationTemp.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                meetingApplicationTemp.AuditOpinion = row["AuditOpinion"].ToString();
                meetingApplicationTemp.Audit = row["AuditName"].ToString();
                meetingApplicationTemp.AuditTime = DateTime.Parse(row["AuditTime"].ToString());
                MeetingApplicationList.Add(meetingApplicationTemp);
            }
        }

    }
    /// <summary>
    /// Adds seven columns in display order. Six of them bind a result column directly, while the
    /// status column is rendered by a GridViewItemTemplate given the column name and language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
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

        TemplateField columnMeetingRoomStatus = new TemplateField();
        columnMeetingRoomStatus.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoomStatus");
        columnMeetingRoomStatus.ItemTemplate = new GridViewItemTemplate("MeetingRoomStatus", lang);

        BoundField columnRemark = new BoundField();
        columnRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        columnRemark.DataField = "Remark";

        gridviewMeetingRoom.Columns.Add(columnMeetingRoomName);
        gridviewMeetingRoom.Columns.Add(columnCapacity);
        gridviewMeetingRoom.Columns.Add(columnEquipmentCase);
        gridviewMeetingRoom.Columns.Add(columnLocation);
        gridviewMeetingRoom.Columns.Add(columnMeetingRoomManager);
        gridviewMeetingRoom.Columns.Add(columnMeetingRoomStatus);
        gridviewMeetingRoom.Columns.Add(columnRemark);
    }
    /// <summary>
    /// Makes each data row clickable. Mouseover saves the row's colour in the page-wide script
    /// variable c and mouseout restores it. A click calls MeetingAppEdit with that row's
    /// MeetingRoomID from DataKeys, escaped for the single-quoted script string.
    /// </summary>
    protected void gridviewMeetingRoom_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:MeetingAppEdit('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(gridviewMeetingRoom.DataKeys[e.Row.RowIndex].Value)) + "')");
        }
    }
    /// <summary>
    /// PreRender comes before rendering, so the culture installed on the current thread here
    /// governs the day headers and month title the calendar renders in this request.
    /// </summary>
    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        int lang;
        try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
        catch { lang = (int)LanguageType.tChinese; }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        Thread CurThread = Thread.CurrentThread;
        // The culture is cloned so its format settings can be changed without touching the
        // instance the thread already uses.
        CultureInfo NewCulture = (CultureInfo)CurThread.CurrentCulture.Clone();
        // DayNames starts at Sunday, hence WeekDay7 first followed by WeekDay1 to WeekDay6.
        NewCulture.DateTimeFormat.DayNames = new string[7] { uiMsg.get(lang, "common.affair.WeekDay7"), uiMsg.get(lang, "common.affair.WeekDay1"), uiMsg.get(lang, "common.affair.WeekDay2"), uiMsg.get(lang, "common.affair.WeekDay3"), uiMsg.get(lang, "common.affair.WeekDay4"), uiMsg.get(lang, "common.affair.WeekDay5"), uiMsg.get(lang, "common.affair.WeekDay6") };

        if (lang == (int)LanguageType.tChinese)
        {
            NewCulture.DateTimeFormat.YearMonthPattern = "yyyy-MM";
        }
        else
        {
            // Other languages get a month title built from yyyy and MM, each followed by its
            // localized year or month word.
            NewCulture.DateTimeFormat.YearMonthPattern = "yyyy" + uiMsg.get(lang, "common.label.Year") + " MM" + uiMsg.get(lang, "common.label.Month");
        }

        NewCulture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
        CurThread.CurrentCulture = NewCulture;
    }
    /// <summary>
    /// Reloads the list for the month being shown next; this postback event runs before rendering,
    /// so DayRender draws the new month's entries.
    /// </summary>
    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {
        InitMeetingApplications(e.NewDate.Date.Year, e.NewDate.Date.Month);
    }
    /// <summary>
    /// Called for each calendar cell during rendering; for every application whose start-to-end
    /// dates cover the day, a link is appended to the cell.
    /// </summary>
    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // Leading and trailing days from the neighbouring months are emptied, so they show neither
        // a day number nor entries.
        if (e.Day.IsOtherMonth)
        {
            e.Cell.Controls.Clear();
            return;
        }

        e.Cell.Attributes.Add("style", "cursor:pointer;");

        // On a postback without a month change the list was never loaded in this request, so it is
        // loaded for the displayed month, or for the current month when VisibleDate is still
        // MinValue.
        if (MeetingApplicationList == null)
        {
            DateTime visible = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
            InitMeetingApplications(visible.Year, visible.Month);
        }

        foreach (MeetingApplication meetingApplicationTemp in MeetingApplicationList)
        {
            Literal toDays = new Literal();

            string myurgent;

            // Status 1 gets the style class tNormal; any other value gets tUrgent.
            if (meetingApplicationTemp.MeetingApplicationStatus == 1)
            {
                myurgent = "tNormal";
            }
            else
            {
                myurgent = "tUrgent";
            }

            // Only the date parts are compared, so an application running from the 3rd to the 5th
            // shows on the 3rd, 4th and 5th whatever its times.
            if (e.Day.Date.Date >= meetingApplicationTemp.StartTime.Date && e.Day.Date.Date <= meetingApplicationTemp.EndTime.Date)
            {
               
                string meetingName = "";
                // The link text is shortened by StringProcessor.getSubStr with 18, while the full
                // name goes into the title attribute.
                meetingName = StringProcessor.getSubStr(meetingApplicationTemp.MeetingName, 18);
                // The ID is first script-escaped for the double-quoted JavaScript argument and
                // then HTML-encoded, because the whole call sits inside a single-quoted href
                // attribute.
                toDays.Text = "<br/><a href='javascript:MeetingAppEdit2(\"" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(meetingApplicationTemp.MeetingApplicationID)) + "\")'  title='" + HttpUtility.HtmlEncode(meetingApplicationTemp.MeetingName) + "' class='" + myurgent + "' content='" + HttpUtility.HtmlEncode(meetingApplicationTemp.MeetingDescription) + "'>" + HttpUtility.HtmlEncode(meetingName) + "</a>";
                e.Cell.Controls.Add(toDays);
            }


        }
    }

}
