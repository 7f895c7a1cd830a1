/*
 * Lists meeting applications, filtered by status and a date range, in a paged grid whose rows open
 * an edit script when clicked. The first request localizes the labels using the language held in
 * session, sets the page size from the user's stored setting, fills the status list and defaults
 * the range to a week either side of today. The OK button and the page-change handler each rerun
 * the same search, rebuild the columns, bind, and then fill the custom pager, because no result is
 * kept between requests. The pager's "go" command turns a typed page number into a call to the
 * page-change handler.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_MeetingManagement : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request. On postbacks the labels, list items and date texts
    /// come back from view state, so running it again would add the three status items a second
    /// time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            int lang;
            // A missing or unparsable session language falls back to English, so the page still
            // renders.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)LanguageTypeEnum.en;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            
            Setting settingObject = new Setting();
            settingObject.EndUserID = Session["oaUserID"].ToString();
            // Page size comes from the current user's valid setting. It is set once here because
            // the grid keeps it in view state for later postbacks.
            ProcessSettingFind processSettingService = new ProcessSettingFind();
            processSettingService.Setting = settingObject;
            processSettingService.GetValidSetting();
            gridviewMeeting.PageSize = processSettingService.Setting.RecordNumberPerPage;

            lblApplicationMeeting.Text = uiMsg.get(lang, "common.administrative.ApplicationMeeting"); ;
            lblMeetingManagement.Text = uiMsg.get(lang, "common.administrative.MeetingManagement");
            lblMeetingRoomManagement.Text = uiMsg.get(lang, "common.administrative.MeetingRoomManagement");
            tpMeetingList.HeaderText = uiMsg.get(lang, "common.administrative.MeetingList");
            tpMeetingInfo.HeaderText = uiMsg.get(lang, "common.administrative.MeetingInformation"); 
            lblMeetingStatus.Text = uiMsg.get(lang, "common.administrative.MeetingStatus") + uiMsg.get(lang, "common.label.Colon");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            
            // Each item's value is the numeric status code, which the search handlers parse back
            // with int.Parse. Pending, added first, is selected by default.
            this.dropMeetingStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Pending"), ((int)MeetingApplicationStatusEnum.Pending).ToString()));
            this.dropMeetingStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Approved"), ((int)MeetingApplicationStatusEnum.Approved).ToString()));
            this.dropMeetingStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Rejected"), ((int)MeetingApplicationStatusEnum.Rejected).ToString()));

            // Read-only fields accept no typing, so dates arrive only through the calendar
            // extenders. Their yyyy/MM/dd format matches the default text written here, which the
            // handlers later read with DateTime.Parse.
            this.txtStartTime.Attributes.Add("readonly", "true");
            this.txtEndTime.Attributes.Add("readonly", "true");
            this.txtStartTime.Text = DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd"); 
            this.txtEndTime.Text = DateTime.Now.AddDays(7).ToString("yyyy/MM/dd");
            this.CalendarExtenderStartTime.Format = "yyyy/MM/dd"; 
            this.CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            this.lblDate.Text = uiMsg.get(lang, "common.label.Date") + uiMsg.get(lang, "common.label.Colon");

            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            // The panel stays hidden until a search finds nothing.
            divNodata.Visible = false;
        }
    }

    /// <summary>
    /// Runs the search for the chosen status and date range. It binds at the grid's current
    /// PageIndex, which this handler does not reset.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)LanguageTypeEnum.en;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        MeetingApplication obj = new MeetingApplication();
        // The room id is left empty, so only the status and the two times come from the form.
        obj.MeetingRoomID = "";
        obj.MeetingApplicationStatus = int.Parse(this.dropMeetingStatus.SelectedValue);

        ProcessMeetingApplicationsFind service = new ProcessMeetingApplicationsFind();
        service.MeetingApplication = obj;
        // Parses the yyyy/MM/dd text set by Page_Load or by the calendar.
        service.FromTime = DateTime.Parse(this.txtStartTime.Text);
        service.ToTime = DateTime.Parse(this.txtEndTime.Text);
        service.Invoke();

        if (service.IsFound)
        {
            this.divNodata.Visible = false;
            // Columns are created in code, so they must be rebuilt before binding. DataKeyNames is
            // set before DataBind so that DataKeys is filled when RowDataBound builds each row's
            // click script.
            this.GridViewInit(uiMsg, lang);
            
            this.gridviewMeeting.DataSource = service.ResultSet;
            this.gridviewMeeting.DataKeyNames = new string[] { "MeetingApplicationID" };
            this.gridviewMeeting.DataBind();
            // Passes the row count of the whole result, not just this page, to the pager. This
            // must follow DataBind because the pager row exists only after binding.
            this.SetPager(lang, gridviewMeeting, service.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // DataSource is not set in this request, so binding leaves the grid empty instead of
            // showing rows from an earlier search.
            this.gridviewMeeting.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Clears the columns and re-adds five bound columns with localized headers. Without Clear,
    /// each search would append duplicate columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewMeeting.Columns.Clear();
        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.administrative.MeetingName");
        boundField1.DataField = "MeetingName";

        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.label.Applicant");
        boundField2.DataField = "CreatorName";

        BoundField boundField3 = new BoundField();
        boundField3.HeaderText = uiMsg.get(lang, "common.label.StartTime");
        boundField3.DataField = "StartTime";

        BoundField boundField4 = new BoundField();
        boundField4.HeaderText = uiMsg.get(lang, "common.label.EndTime");
        boundField4.DataField = "EndTime";

        BoundField boundField5 = new BoundField();
        boundField5.HeaderText = uiMsg.get(lang, "common.administrative.MeetingRoom");
        boundField5.DataField = "MeetingRoomName";

        gridviewMeeting.Columns.Add(boundField1);
        gridviewMeeting.Columns.Add(boundField2);
        gridviewMeeting.Columns.Add(boundField3);
        gridviewMeeting.Columns.Add(boundField4);
        gridviewMeeting.Columns.Add(boundField5);
    }

    /// <summary>
    /// Only data rows get scripts; header, footer and pager rows are skipped. Hover saves the row
    /// colour in the global c and restores it on mouse out. A click passes the row's
    /// MeetingApplicationID to MeetingEdit. RowIndex can index DataKeys directly because both count
    /// rows within the page being shown.
    /// </summary>
    protected void gridviewMeeting_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:MeetingEdit('" + this.gridviewMeeting.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Finds the pager controls by id in the bottom pager row and hands them, with the total row
    /// count, to Functions.GridViewPager. Any failure, such as a missing pager row or control, is
    /// swallowed so the grid still renders.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            System.Web.UI.WebControls.Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as System.Web.UI.WebControls.Button;
            System.Web.UI.WebControls.Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as System.Web.UI.WebControls.Label;

            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }

    protected void gridviewMeeting_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is stored before the search reruns, so that DataBind shows that page.
        gridviewMeeting.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)LanguageTypeEnum.en;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        // Repeats btnOK_Click's query using the current form values, because the previous result
        // is not kept.
        MeetingApplication obj = new MeetingApplication();
        obj.MeetingRoomID = "";
        obj.MeetingApplicationStatus = int.Parse(this.dropMeetingStatus.SelectedValue);

        ProcessMeetingApplicationsFind service = new ProcessMeetingApplicationsFind();
        service.MeetingApplication = obj;
        service.FromTime = DateTime.Parse(this.txtStartTime.Text);
        service.ToTime = DateTime.Parse(this.txtEndTime.Text);
        service.Invoke();

        if (service.IsFound)
        {
            this.GridViewInit(uiMsg, lang);

            this.gridviewMeeting.DataSource = service.ResultSet;
            this.gridviewMeeting.DataKeyNames = new string[] { "MeetingApplicationID" };
            this.gridviewMeeting.DataBind();
            
            // The page box shows a 1-based number; for example, PageIndex 2 displays 3.
            TextBox textBox = (TextBox)this.gridviewMeeting.BottomPagerRow.FindControl("inPageNum");
            textBox.Text = (this.gridviewMeeting.PageIndex + 1).ToString();
            this.SetPager(lang, gridviewMeeting, service.ResultSet.Tables[0].Rows.Count);
            this.divNodata.Visible = false;
        }
        else
        {
            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            this.gridviewMeeting.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Handles the pager's "go" button, where the typed number is 1-based, so typing 3 asks for
    /// index 2. Non-numeric text, or any failure while paging, falls back to index 0. A failure
    /// during that fallback is swallowed.
    /// </summary>
    protected void GridViewMeeting_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox textBox = (TextBox)this.gridviewMeeting.BottomPagerRow.FindControl("inPageNum");
                int pageIndex = int.Parse(textBox.Text);
                GridViewPageEventArgs args = new GridViewPageEventArgs(pageIndex - 1);
                gridviewMeeting_PageIndexChanging(null, args);
            }
            catch
            {
                try
                {
                    GridViewPageEventArgs args = new GridViewPageEventArgs(0);
                    gridviewMeeting_PageIndexChanging(null, args);
                }
                catch  
                {
                }
            }
        }
    }
}
