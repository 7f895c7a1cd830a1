/*
 * Renders a month calendar of the signed-in user's affairs, where each affair becomes a styled
 * link on every day from its start date to its end date. The first load localizes labels, loads
 * the current month, and copies an affair ID from the query string into a hidden box. It also
 * marks the listed messages as read, and hides the add-affair element unless the PORight session
 * value has one particular bit set. On postbacks, Page_Load reloads AffairList for the visible
 * month, and VisibleMonthChanged reloads it again for the new month. DayRender then looks up each
 * affair's participants, for every rendered day, to build the link tooltip.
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
using FenlaNor.Operational;

public class PersonalOffice_Schedule : System.Web.UI.Page
{
    /// <summary>
    /// Filled by InitAffairs within the current request only. Unlike the department log page,
    /// DayRender here does not reload it, so Page_Load loads it on every request.
    /// </summary>
    List<Affair> AffairList;

    protected TextBox txtAffairID;
    protected Label lblPersonalSchedule;
    protected HtmlGenericControl tag1;
    protected Label lblDepartmentSchedule;
    protected HtmlGenericControl tag2;
    protected Label lblAddAffair;
    protected HtmlGenericControl tag3;
    protected System.Web.UI.WebControls.Calendar Calendar1;
    protected AjaxControlToolkit.TabPanel tpSchedule;
    protected AjaxControlToolkit.TabPanel tpAffairInfo;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short language;
            try
            {
                // A missing or non-numeric language entry falls back to language 3.
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }
            UIMessageManager uimanager = UIMessageManager.getInstance();
            lblPersonalSchedule.Text = uimanager.get(language, "common.affair.PersonalSchedule");
            lblDepartmentSchedule.Text = uimanager.get(language, "common.affair.DepartmentSchedule");
            lblAddAffair.Text = uimanager.get(language, "common.affair.AddAffair");
            Calendar1.ToolTip = uimanager.get(language, "common.affair.PersonalSchedule");
            tpSchedule.HeaderText = uimanager.get(language, "common.menu.Schedule");
            tpAffairInfo.HeaderText = uimanager.get(language, "common.affair.AffairInfo");
            InitAffairs(DateTime.Now.Year, DateTime.Now.Month);
            // The box is hidden with inline CSS rather than Visible=false, so it is still rendered
            // and its value stays available to the page.
            txtAffairID.Attributes.Add("style","display:none");

            //如果是邮件传来的则将AffairID传回供编辑日程用
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                txtAffairID.Text = Request.QueryString["id"];
            }

            //如果是消息传来的则必须将消息属性设置为已读
            if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
            {
                // The mid value is passed as-is as the message ID list. Every listed message gets
                // IsRead true and the current time as ReadTime.
                ProcessMessageBatchRead processmessagebatchread = new ProcessMessageBatchRead();
                processmessagebatchread.MessageIDs = Request.QueryString["mid"];
                FenlaNor.Common.Message message = new FenlaNor.Common.Message();
                message.IsRead = true;
                message.ReadTime = DateTime.Now;
                processmessagebatchread.Message = message;
                processmessagebatchread.Invoke();
            }
            // The element is shown only when PORight parses to a nonzero int sharing a bit with
            // the single-bit mask below. A missing or zero value hides it, and a non-numeric value
            // makes int.Parse throw.
            if (Session["PORight"] == null
                || int.Parse(Session["PORight"].ToString()) == 0)
            {
                tag3.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
            }
        }
        else
        {
            // Postback events run after Load, so this loads the month shown before any navigation.
            // TodaysDate is used while VisibleDate is still DateTime.MinValue. A month change then
            // triggers a second load for the new month.
            DateTime visible = Calendar1.VisibleDate == DateTime.MinValue ? Calendar1.TodaysDate : Calendar1.VisibleDate;
            InitAffairs(visible.Year, visible.Month);
        }
    }
    //检索
    private void InitAffairs(Int32 year, Int32 month)
    {
        // The bound is the first of the next month; month 12 becomes month 1 of year+1, since
        // month 13 cannot be parsed.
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

        AffairPerson person = new AffairPerson();
        // Filters affairs by the signed-in user. A missing oaUserID session entry throws on
        // ToString.
        person.EndUserID = Session["oaUserID"].ToString();
        ProcessAffairsFind process = new ProcessAffairsFind();
        process.AffairPerson = person;
        process.FromDate = fromdate;
        process.ToDate = todate;
        process.Invoke();
        // The list is replaced even when nothing is found, so rendering sees an empty list, not
        // stale data.
        AffairList = new List<Affair>();

        if (process.IsFound)
        {
            foreach (DataRow dr in process.ResultSet.Tables[0].Rows)
            {
                Affair affair = new Affair();
                affair.AffairID = dr["AffairID"].ToString();
                affair.AffairName = dr["AffairName"].ToString();
                affair.AffairContent = dr["AffairContent"].ToString();
                affair.StartDate = DateTime.Parse(dr["StartDate"].ToString());
                affair.EndDate = DateTime.Parse(dr["EndDate"].ToString());
                affair.IsImportant = bool.Parse(dr["IsImportant"].ToString());
                affair.IsUrgent = bool.Parse(dr["IsUrgent"].ToString());
                affair.IsComplete = bool.Parse(dr["IsComplete"].ToString());
                AffairList.Add(affair);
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
        // The clone is writable even when the thread's culture is read-only. Setting it on the
        // thread applies the localized day names, title pattern, and Monday start to the
        // calendar's rendering.
        CultureInfo culture = (CultureInfo)thread.CurrentCulture.Clone();
        DateTimeFormatInfo dateTimeFormat = culture.DateTimeFormat;
        // Index 0 of DayNames is Sunday, hence WeekDay7 first.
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
        InitAffairs(e.NewDate.Date.Year, e.NewDate.Date.Month);
    }

    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        if (e.Day.IsOtherMonth)
        {
            // Neighbouring-month cells are emptied, so affairs never appear outside the shown
            // month.
            e.Cell.Controls.Clear();
        }
        else
        {
            e.Cell.Attributes.Add("style", "cursor:pointer;");
            if (AffairList != null)
            {
                foreach (Affair affair in AffairList)
                {                    
                    Literal text = new Literal();
                    string tclass;
                    // Complete takes precedence over urgent, and important is appended to any base
                    // class. For example, urgent and important but not complete gives "tUrgent
                    // tImportant", while complete and urgent gives "tComplete".
                    if (affair.IsComplete)
                    {
                        tclass = "tComplete";
                    }
                    else if (affair.IsUrgent)
                    {
                        tclass = "tUrgent";
                    }
                    else
                    {
                        tclass = "tNormal";
                    }
                    if (affair.IsImportant)
                    {
                        tclass += " tImportant";
                    }
                    string personname = string.Empty;                    
                    // This participant query runs for every affair on every in-month day, before
                    // the date check below. A 30-day month with 5 affairs makes 150 queries.
                    AffairPerson person = new AffairPerson();
                    person.AffairID = affair.AffairID;
                    ProcessAffairPersonFind process1 = new ProcessAffairPersonFind();
                    process1.AffairPerson = person;
                    process1.Invoke();

                    foreach (DataRow dr in process1.ResultSet.Tables[0].Rows)
                    {
                        // Names are joined with a trailing comma after each one. The block below
                        // strips the last comma, so "A,B," becomes "A,B", and with no participants
                        // the string stays empty.
                        personname += dr["EndUserName"].ToString()+",";
                    }
                    if (!(string.IsNullOrEmpty(personname))&&personname.LastIndexOf(',') == personname.Length-1)
                    {
                        personname = personname.Substring(0, personname.Length-1);
                    }
                    // Both ends are inclusive, so an affair from day 3 to day 5 appears in the
                    // cells for days 3, 4 and 5.
                    if (e.Day.Date.Date >= affair.StartDate.Date
                        && e.Day.Date.Date <=  affair.EndDate.Date)
                    {
                        string outputtitle = StringProcessor.getSubStr(affair.AffairName, 12);
                        // The name and the participant list are HTML-encoded individually around a
                        // literal <br/>, and then the whole title is attribute encoded. After the
                        // browser decodes the attribute, the title holds that line-break markup
                        // with the encoded text around it. The ID is JavaScript-string encoded for
                        // the onclick call.
                        text.Text = "<br/><a href='#' onclick='javascript:AffairEdit(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(affair.AffairID)) 
                            + "\")' title='" + HttpUtility.HtmlAttributeEncode(HttpUtility.HtmlEncode(affair.AffairName) + "<br/>(" + HttpUtility.HtmlEncode(personname) + ")") + "' class='" + tclass 
                            + "'  content='" + HttpUtility.HtmlAttributeEncode(HttpUtility.HtmlEncode(affair.AffairContent)) + "'>" + HttpUtility.HtmlEncode(outputtitle) + "</a>";
                        e.Cell.Controls.Add(text);
                    }
                }
            }
        }
    }    
}
