/*
 * Shows the current user's work logs on a month calendar with localized labels. Page_Load fills
 * WorkLogList for the current month through InitLogs, VisibleMonthChanged refills it for the newly
 * shown month, and DayRender puts a link into each day cell whose date matches a log, loading the
 * list itself if neither handler ran on this request. Calendar1_PreRender swaps the thread culture
 * for localized day names, a localized title pattern and a Monday week start before the calendar
 * renders. Page_Load also marks messages read when mid is given and hides tag2 depending on a bit
 * in PORight.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public class PersonalOffice_Journal : System.Web.UI.Page
{
    /// <summary>
    /// Holds one month of logs and is not kept across requests, so it is rebuilt on every request
    /// that renders the calendar.
    /// </summary>
    private List<WorkLog> WorkLogList;

    protected TextBox txtWorkLogID;
    protected Label lblWorkLog;
    protected HtmlGenericControl tag1;
    protected Label lblNewWorkLog;
    protected HtmlGenericControl tag2;
    protected System.Web.UI.WebControls.Calendar Calendar1;
    protected TabPanel tpWorkLog;
    protected TabPanel tpWorkLogInfo;
    protected TabContainer TabContainer1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int langId;
            try
            {
                langId = Int16.Parse(this.Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langId = 3;
            }

            UIMessageManager msg = UIMessageManager.getInstance();
            this.lblWorkLog.Text = msg.get(langId, "common.menu.WorkLog");
            this.lblNewWorkLog.Text = msg.get(langId, "common.affair.NewLog");
            this.Calendar1.ToolTip = msg.get(langId, "common.menu.WorkLog");
            this.tpWorkLog.HeaderText = msg.get(langId, "common.menu.WorkLog");
            this.tpWorkLogInfo.HeaderText = msg.get(langId, "common.affair.LogInfo");

            InitLogs(DateTime.Now.Year, DateTime.Now.Month);

            // The box is hidden but still rendered, carrying the requested log id to the client.
            this.txtWorkLogID.Attributes.Add("style", "display:none");
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                this.txtWorkLogID.Text = Request.QueryString["id"];
            }

            if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
            {
                // The mid value is passed as given; every listed message is marked read with the
                // current time.
                ProcessMessageBatchRead pmbr = new ProcessMessageBatchRead();
                pmbr.MessageIDs = Request.QueryString["mid"];
                FenlaNor.Common.Message message = new FenlaNor.Common.Message();
                message.IsRead = true;
                message.ReadTime = DateTime.Now;
                pmbr.Message = message;
                pmbr.Invoke();
            }

            // A missing or zero PORight hides tag2; the return only skips the bit test below.
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                this.tag2.Visible = false;
                return;
            }
            // Otherwise tag2 stays visible only when PORight shares the single bit set in this
            // binary mask.
            if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
            {
                this.tag2.Visible = false;
            }
        }
    }

    private void InitLogs(int year, int month)
    {
        // The range runs from the first of the month to the first of the next; for month 12 of
        // year Y it is Y-12-1 to (Y+1)-1-1, which is why the year rolls over.
        DateTime fromDate = DateTime.Parse(year.ToString() + "-" + month.ToString() + "-1");
        DateTime toDate;
        if (month == 12)
        {
            int nextYear = year + 1;
            toDate = DateTime.Parse(nextYear.ToString() + "-1-1");
        }
        else
        {
            toDate = DateTime.Parse(year.ToString() + "-" + (month + 1).ToString() + "-1");
        }

        WorkLog work = new WorkLog();
        // Only logs created by the session's oaUserID are searched.
        work.Creator = Session["oaUserID"].ToString();
        ProcessWorkLogsFind pwlf = new ProcessWorkLogsFind();
        pwlf.WorkLog = work;
        pwlf.FromDate = fromDate;
        pwlf.ToDate = toDate;
        pwlf.Invoke();

        WorkLogList = new List<WorkLog>();
        // When nothing is found the list is left empty rather than null, so DayRender does not
        // reload it.
        if (pwlf.IsFound)
        {
            foreach (DataRow dr in pwlf.ResultSet.Tables[0].Rows)
            {
                work = new WorkLog();
                work.WorkLogID = dr["WorkLogID"].ToString();
                work.WorkLogTitle = dr["WorkLogTitle"].ToString();
                work.WorkLogContent = dr["WorkLogContent"].ToString();
                work.Creator = dr["Creator"].ToString();
                work.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                work.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                work.CanModify = bool.Parse(dr["CanModify"].ToString());
                work.WorkLogDate = DateTime.Parse(dr["WorkLogDate"].ToString());
                WorkLogList.Add(work);
            }
        }
    }

    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        int langId;
        try
        {
            langId = Int16.Parse(this.Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            langId = 3;
        }

        UIMessageManager msg = UIMessageManager.getInstance();
        Thread currentThread = Thread.CurrentThread;
        CultureInfo culture = (CultureInfo)currentThread.CurrentCulture.Clone();
        // DayNames is indexed Sunday-first like DayOfWeek, so WeekDay7 comes first, then WeekDay1
        // to WeekDay6.
        culture.DateTimeFormat.DayNames = new string[]
        {
            msg.get(langId, "common.affair.WeekDay7"),
            msg.get(langId, "common.affair.WeekDay1"),
            msg.get(langId, "common.affair.WeekDay2"),
            msg.get(langId, "common.affair.WeekDay3"),
            msg.get(langId, "common.affair.WeekDay4"),
            msg.get(langId, "common.affair.WeekDay5"),
            msg.get(langId, "common.affair.WeekDay6")
        };
        // Language 3 gets a numeric title; others append the localized year and month words after
        // yyyy and MM.
        if (langId == 3)
        {
            culture.DateTimeFormat.YearMonthPattern = "yyyy-MM";
        }
        else
        {
            culture.DateTimeFormat.YearMonthPattern = "yyyy" + msg.get(langId, "common.label.Year") + " MM" + msg.get(langId, "common.label.Month");
        }
        culture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
        // Setting the culture here, before render, makes the calendar draw with these names and
        // this week start.
        currentThread.CurrentCulture = culture;
    }

    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {
        // Reloads before DayRender, which runs later during rendering.
        InitLogs(e.NewDate.Date.Year, e.NewDate.Date.Month);
    }

    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // Cells from neighbouring months are emptied, day number included.
        if (e.Day.IsOtherMonth)
        {
            e.Cell.Controls.Clear();
            return;
        }

        e.Cell.Attributes.Add("style", "cursor:pointer;");
        // Still null on a postback without a month change; VisibleDate is MinValue until the user
        // navigates, so the current month is used then.
        if (WorkLogList == null)
        {
            DateTime visible = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
            InitLogs(visible.Year, visible.Month);
        }
        // The whole list is scanned for every cell; a day with several logs gets one link per log
        // in list order.
        foreach (WorkLog work in WorkLogList)
        {
            Literal link = new Literal();
            // The title is shortened to 12 for the link text and the content to 100 for the
            // content attribute, while the full title goes in the title attribute; all are
            // encoded.
            string shortTitle = StringProcessor.getSubStr(work.WorkLogTitle, 12);
            string shortContent = StringProcessor.getSubStr(work.WorkLogContent, 100);
            if (e.Day.Date.Date == work.WorkLogDate.Date)
            {
                // Clicking calls the client-side WorkLogEdit with the log id.
                link.Text = "<br/><a href='#' onclick='javascript:WorkLogEdit(\"" + work.WorkLogID
                    + "\")' title='" + HttpUtility.HtmlAttributeEncode(work.WorkLogTitle)
                    + "' content='" + HttpUtility.HtmlAttributeEncode(shortContent)
                    + "'>" + HttpUtility.HtmlEncode(shortTitle) + "</a>";
                e.Cell.Controls.Add(link);
            }
        }
    }
}
