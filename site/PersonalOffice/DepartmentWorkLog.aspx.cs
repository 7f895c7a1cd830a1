/*
 * Renders a month calendar that shows one department's work logs as clickable links in the day
 * cells. On first load the page localizes its labels, preselects the signed-in user's department,
 * and loads the current month. The department dropdown stays enabled only when the DARight session
 * value has one particular bit set. InitLogs fills WorkLogList for the selected department and
 * month. It is called on first load, on a month change, on a department change, and lazily from
 * DayRender when no earlier step filled the list. PreRender swaps in a cloned culture with
 * localized day names and Monday as the first day of the week.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class PersonalOffice_DepartmentWorkLog : System.Web.UI.Page
{
    protected Label lblWorkLog;
    protected HtmlGenericControl tag1;
    protected Label lblDepartment;
    protected DropDownList dropDepartment;
    protected System.Web.UI.WebControls.Calendar Calendar1;
    protected AjaxControlToolkit.TabPanel tpWorkLog;
    protected AjaxControlToolkit.TabPanel tpWorkLogInfo;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    /// <summary>
    /// Holds the chosen department's logs for the shown month for this request only. Each request
    /// builds a new page object where this is null, which is why DayRender reloads it when it is
    /// still null.
    /// </summary>
    List<WorkLog> WorkLogList;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short language;
            // Any failure reading or parsing the session language falls back to language 3,
            // including a missing entry, which throws on ToString.
            try
            {
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }
            UIMessageManager uimanager = UIMessageManager.getInstance();
            lblWorkLog.Text = uimanager.get(language, "common.menu.StaffWorkLog");
            Calendar1.ToolTip = uimanager.get(language, "common.menu.WorkLog");
            tpWorkLog.HeaderText = uimanager.get(language, "common.menu.WorkLog");
            tpWorkLogInfo.HeaderText = uimanager.get(language, "common.affair.LogInfo");
            lblDepartment.Text = uimanager.get(language, "common.administration.Department") + uimanager.get(language, "common.label.Colon");

            // Looks up the signed-in user so their department can be preselected. If
            // Session["oaUserID"] is missing, the ToString call throws.
            EndUser person = new EndUser();
            person.EndUserID = Session["oaUserID"].ToString();
            ProcessEndUserFind process1 = new ProcessEndUserFind();
            process1.EndUser = person;
            process1.Invoke();
            if (process1.IsFound)
            {
                Functions.DropDepartmentInit(dropDepartment, process1.EndUser.Department.DepartmentID);
                ListItem currentdepartment = dropDepartment.Items.FindByValue(process1.EndUser.Department.DepartmentID);
                if (currentdepartment != null)
                {
                    dropDepartment.ClearSelection();
                    currentdepartment.Selected = true;
                }
            }
            // This must run after the preselection above, because InitLogs queries whatever
            // dropDepartment.SelectedValue holds at that moment.
            InitLogs(DateTime.Now.Year, DateTime.Now.Month);
            
            // The dropdown stays enabled only when DARight parses to a nonzero int that shares a
            // bit with the single-bit mask below. A missing or zero value disables it, and a
            // non-numeric value makes int.Parse throw.
            if (Session["DARight"] == null
                || int.Parse(Session["DARight"].ToString()) == 0)
            {
                dropDepartment.Enabled = false;
            }
            else
            {
                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    dropDepartment.Enabled = false;
                }
            }
        }
    }
    
    //检索
    private void InitLogs(Int32 year, Int32 month)
    {
        // The query spans the first of the month up to the first of the next month. For month 5
        // that is the 1st of month 5 to the 1st of month 6. Month 12 rolls to month 1 of year+1,
        // because month+1 would give an unparseable month 13.
        DateTime fromdate = DateTime.Parse(year.ToString() + "-" + month.ToString() + "-1");
        DateTime todate;
        if (month == 12)
        {
            Int32 m = year + 1;
            todate = DateTime.Parse(m.ToString() + "-1-1");
        }
        else
        {
            todate = DateTime.Parse(year.ToString() + "-" + (month + 1).ToString() + "-1");
        }
        ProcessWorkLogsFindByDepartment process = new ProcessWorkLogsFindByDepartment();
        process.DepartmentID = dropDepartment.SelectedValue;
        process.FromDate = fromdate;
        process.ToDate = todate;
        process.Invoke();
        // The list is replaced even when nothing is found, so an empty result leaves a non-null
        // empty list and DayRender does not query again.
        WorkLogList = new List<WorkLog>();

        if (process.IsFound)
        {
            // Only the first table is read. A field that DateTime.Parse or bool.Parse cannot read
            // throws and aborts the whole load.
            foreach (DataRow dr in process.ResultSet.Tables[0].Rows)
            {
                WorkLog log = new WorkLog();
                log.WorkLogID = dr["WorkLogID"].ToString();
                log.WorkLogTitle = dr["WorkLogTitle"].ToString();
                log.WorkLogContent = dr["WorkLogContent"].ToString();
                log.Creator = dr["Creator"].ToString();
                log.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                log.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                log.CanModify = bool.Parse(dr["CanModify"].ToString());
                log.WorkLogDate = DateTime.Parse(dr["WorkLogDate"].ToString());
                WorkLogList.Add(log);
            }
        }
    }
    
    //日历
    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        short language;
        try
        {
            language = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            language = 3;
        }
        UIMessageManager uimanager = UIMessageManager.getInstance();
        Thread thread = Thread.CurrentThread;
        // The current culture may be read-only, so the clone gives a writable copy. Assigning it
        // to the thread is what makes the calendar render with these names and patterns.
        CultureInfo culture = (CultureInfo)thread.CurrentCulture.Clone();
        DateTimeFormatInfo dateTimeFormat = culture.DateTimeFormat;
        // DayNames index 0 is Sunday, so WeekDay7 goes first and WeekDay1 lands on Monday.
        dateTimeFormat.DayNames = new String[] { 
            uimanager.get(language,"common.affair.WeekDay7"),
            uimanager.get(language,"common.affair.WeekDay1"),
            uimanager.get(language,"common.affair.WeekDay2"),
            uimanager.get(language,"common.affair.WeekDay3"),
            uimanager.get(language,"common.affair.WeekDay4"),
            uimanager.get(language,"common.affair.WeekDay5"),
            uimanager.get(language,"common.affair.WeekDay6")
        };
        if (language == 3)
        {
            culture.DateTimeFormat.YearMonthPattern = "yyyy-MM";
        }else{
            culture.DateTimeFormat.YearMonthPattern = "yyyy" + uimanager.get(language, "common.label.Year") + " MM" + uimanager.get(language, "common.label.Month");
        }
        culture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
        thread.CurrentCulture = culture;
    }

    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {
        InitLogs(e.NewDate.Date.Year, e.NewDate.Date.Month);
    }

    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        if (e.Day.IsOtherMonth)
        {
            // Removes the content of cells that belong to the neighbouring months, so only the
            // shown month's days carry text and links.
            e.Cell.Controls.Clear();
        }
        else
        {
            e.Cell.Attributes.Add("style", "cursor:pointer;");
            if (WorkLogList == null)
            {
                // Covers postbacks where neither the month-change nor the department handler ran.
                // VisibleDate stays DateTime.MinValue until the user navigates, so the current
                // month is used then.
                DateTime shown = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
                InitLogs(shown.Year, shown.Month);
            }
            if (WorkLogList != null)
            {
                foreach (WorkLog log in WorkLogList)
                {
                    Literal text = new Literal();
                    string outputtitle = FenlaNor.Operational.StringProcessor.getSubStr(log.WorkLogTitle, 12);
                    string outputcontent = FenlaNor.Operational.StringProcessor.getSubStr(log.WorkLogContent, 100);
                    // Every log is checked against every in-month cell, and a log is placed only
                    // on its own WorkLogDate, ignoring time of day.
                    if (e.Day.Date.Date == log.WorkLogDate.Date)
                    {
                        // The ID is JavaScript-string encoded, then attribute encoded, because it
                        // sits inside a quoted script string within a single-quoted onclick
                        // attribute. Title and content are encoded twice, so after the browser
                        // decodes the attribute the value is still HTML-encoded text. The link
                        // text uses the title passed through getSubStr with 12.
                        text.Text = "<br/><a href='#' onclick='javascript:WorkLogEdit(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(log.WorkLogID)) + "\")' title='"
                            + HttpUtility.HtmlAttributeEncode(HttpUtility.HtmlEncode(log.WorkLogTitle)) + "' content='" + HttpUtility.HtmlAttributeEncode(HttpUtility.HtmlEncode(outputcontent)) + "'>" + HttpUtility.HtmlEncode(outputtitle) + "</a>";
                        e.Cell.Controls.Add(text);
                    }
                }
            }
        }
    }
    protected void dropDepartment_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the shown month for the newly selected department. As in DayRender, it uses the
        // current month when the user has not navigated.
        DateTime shown = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
        InitLogs(shown.Year, shown.Month);
    }
}
