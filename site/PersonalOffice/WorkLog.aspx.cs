/*
 * Shows the current user's work log as a month calendar. Page_Load, PreRender and
 * VisibleMonthChanged each write the shown date into hidMonth as "strDate=" followed by year,
 * month and day, so client script can read it; PreRender runs last and sets the final value.
 * DayRender draws each day of the shown month as a small HTML table. Its top row calls client-side
 * mouse handlers, and its bottom row holds the link that ShowContent builds from a database query,
 * which runs once for each day cell.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using FenlaNor.BusinessLogic;
using FenlaNor.BusinessLogic.DAO;
using FenlaNor.Operational.Logical;

using System.Security.Cryptography;

public partial class PersonalOffice_Journal : System.Web.UI.Page
{

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["Date"] != null)
            {
                // The raw query value goes into hidMonth even if it fails to parse as a date
                // below.
                hidMonth.Value = "strDate=" + Request.QueryString["Date"].ToString();

                try
                {
                    // Convert.ToDateTime parses with the current culture. On failure only a trace
                    // warning is written, and the calendar keeps its default today date.
                    Calendar1.TodaysDate = Convert.ToDateTime(Request.QueryString["Date"].ToString());
                }
                catch (Exception e2)
                {
                    System.Diagnostics.Trace.TraceWarning("Error in Date!");
                }
            }
            else
            {
                DateParser dp = new DateParser();
                dp.setDateParserFromDate(DateTime.Now);
                // With no Date parameter, hidMonth takes the same format built from the server's
                // current date.
                hidMonth.Value = "strDate=" + dp.PropYear.CurrentValueAsString + "-" + dp.PropMonth.CurrentValueAsString + "-" + dp.PropDate.CurrentValueAsString;
            }
        }
    }

    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // The language id stays 0 when the session has none. Unlike the add-affair page, a value
        // that is not numeric throws here.
        int n = 0;
        if (Session["oaCurrentLanguage"] != null)
        {
            n = Int32.Parse(Session["oaCurrentLanguage"].ToString());
        }
        if (!e.Day.IsOtherMonth)
        {
            // The short date string is passed to Calendar1_Down so the client knows which day was
            // pressed.
            e.Cell.Text = "<table id=tiptable>"
                        + "<tr onmouseover=\"Calendar1_Over()\" onmouseout=\"Calendar1_Out()\" onmousedown=\"Calendar1_Down(event,'" + e.Day.Date.ToShortDateString() + "')\" >"
                        + "<td>" + e.Day.Date.ToString("d") + "</td>"
                        + "</tr>"
                        + "<tr>"
                        + "<td>" + ShowContent(e.Day.Date, n) + "</td>"
                        + "</tr>"
                        + "</table>";

            e.Cell.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xf7, 0xf9);
            e.Cell.Font.Underline = false;
            e.Day.IsSelectable = true;

            // Today is found by comparing short date strings. Its cell is redrawn with an orange
            // background and white date text, while the log link stays the same.
            if (e.Day.Date.ToString("d") == System.DateTime.Now.ToString("d"))
            {
                e.Cell.BackColor = System.Drawing.Color.DarkOrange;

                e.Cell.Text = "<table id=tiptable>"
                        + "<tr onmouseover=\"Calendar1_Over()\" onmouseout=\"Calendar1_Out()\" onmousedown=\"Calendar1_Down(event,'" + e.Day.Date.ToShortDateString() + "')\" >"
                        + "<td style=\"color:#FFFFFF\">" + e.Day.Date.ToString("d") + "</td>"
                        + "</tr>"
                        + "<tr>"
                        + "<td>" + ShowContent(e.Day.Date, n) + "</td>"
                        + "</tr>"
                        + "</table>";
            }
        }
        else
        {
            // Days from the next or previous month are shown as empty cells.
            e.Cell.Text = "";
        }
    }

    private string ShowContent(DateTime Now, int n)
    {
        TBOADesktopWorkLog tb = new TBOADesktopWorkLog();
        // Only entries with W_FLAG = 0 for the current user are matched. W_DATE is compared in
        // three text forms: a current-culture short date, an invariant long date, and a zh-cn long
        // date. A row saved in any of these forms is found.
        String sWhere = "W_FLAG = 0" + " and W_USERID = " + OaUserAction.getUserId(Session) + " and (W_DATE ='" + Now.ToString("d") + "' or W_DATE = '" + Now.ToString("D", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "' or W_DATE = '" + Now.ToString("D", System.Globalization.DateTimeFormatInfo.GetInstance(new CultureInfo("zh-cn", false))) + "')";

        DataSet ds = tb.cbSelect("cbSelectByWhere", sWhere);
        string s = "";
        if (ds != null && ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                UIMessageManager uiMgr;
                uiMgr = UIMessageManager.getInstance();
                String str = uiMgr.get(n, "PEROSONALOFFICE.WORKLOG.CONTENT");
                // Only the first matching row is shown. The id is escaped for JavaScript and then
                // for an HTML attribute, because it sits inside the onClick string; the title is
                // HTML-encoded. The link text is the localized label, a dot, then the title.
                s = "<a href=\"#\" onClick=\"FromPassPassWordDiv('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(ds.Tables[0].Rows[0]["W_ID"].ToString())) + "')\" ><font size=2>" + str + "." + (ds.Tables[0].Rows[0]["W_TITLE"].ToString() == "" ? "" : HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["W_TITLE"].ToString())) + "</font></a>";
            }
        }
        // Returns an empty string when the query gives no table or no rows, so the day cell shows
        // only its date.
        return s;
    }

    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.Calendar objCalendar = (System.Web.UI.WebControls.Calendar)sender;
        DateParser dp = new DateParser();
        // This uses the calendar's VisibleDate rather than TodaysDate, so hidMonth follows
        // whichever month is shown after navigation.
        dp.setDateParserFromDate(objCalendar.VisibleDate);
        hidMonth.Value = "strDate=" + dp.PropYear.CurrentValueAsString + "-" + dp.PropMonth.CurrentValueAsString + "-" + dp.PropDate.CurrentValueAsString;
    }
    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {
        System.Web.UI.WebControls.Calendar objCalendar = (System.Web.UI.WebControls.Calendar)sender;
        DateParser dp = new DateParser();
        dp.setDateParserFromDate(objCalendar.VisibleDate);
        hidMonth.Value = "strDate=" + dp.PropYear.CurrentValueAsString + "-" + dp.PropMonth.CurrentValueAsString + "-" + dp.PropDate.CurrentValueAsString;
    }
}
