/*
 * Renders the administration log page. On first load it fills localized labels and date pickers.
 * On every request it loads the user's paging size and name mode, and hides tabs according to
 * permission bits held in the session. Searching builds a creator-and-date query, binds the result
 * to a grid whose columns are rebuilt in code, and then fills the pager. Paging and the pager's go
 * button re-run that same query from the current text boxes instead of reusing earlier results, so
 * the grid reflects whatever the filter boxes hold at the time of paging.
 */
using System;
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
using FenlaNor.Permission;

public partial class Administration_SystemLog : System.Web.UI.Page
{
    /// <summary>
    /// Name mode from the user's settings. Page_Load sets it again on each request because this
    /// field is not kept between postbacks, and GridViewInit passes it to the operator column
    /// template.
    /// </summary>
    bool bNameMode;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels, calendar formats and the default end date are set only on the first request.
        // View state carries them afterwards, so a postback keeps any date the user picked.
        if (!IsPostBack)
        {

            int iCurrentLang;
            // A missing session entry or a non-numeric value lands in the catch and falls back to
            // language 3. Both other handlers repeat the same fallback.
            try
            {
                iCurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLang = 3;
            }
            UIMessageManager uimsg = UIMessageManager.getInstance();

            lblSystemLog.Text = uimsg.get(iCurrentLang, "common.administration.SystemLog");
            lblErrorLog.Text = uimsg.get(iCurrentLang, "common.administration.ErrorLog");
            lblCleanupLog.Text = uimsg.get(iCurrentLang, "common.administration.CleanupLog");
            lblCleanupSystem.Text = uimsg.get(iCurrentLang, "common.administration.CleanupSystem");
            lblUpgrade.Text = uimsg.get(iCurrentLang, "common.label.Upgrade");
            
            lblQueryConditions.Text = uimsg.get(iCurrentLang, "common.label.QueryConditions");
            // The read-only boxes push date entry through the calendar extenders, which use the
            // yyyy/MM/dd form that the search later passes to DateTime.Parse.
            txtStartTime.Attributes.Add("readonly", "true");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndTime.Attributes.Add("readonly", "true");
            // Defaults the end bound to today, so a first search with no start date covers logs up
            // to the end of today.
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            btnSearch.Text = uimsg.get(iCurrentLang, "common.button.Search");
            lblCreator.Text = uimsg.get(iCurrentLang, "common.administration.Operator") + uimsg.get(iCurrentLang, "common.label.Colon");
            lblDate.Text = uimsg.get(iCurrentLang, "common.workflow.CreateTime") + uimsg.get(iCurrentLang, "common.label.Colon");
            lblDataNotFound.Text = uimsg.get(iCurrentLang, "common.message.NoDataFound");
            divNodata.Visible = false;
            lblAbout.Text = uimsg.get(iCurrentLang, "common.label.About");

        }
        
        // This runs on postbacks too, so the page size and bNameMode are in place before the click
        // and paging handlers, which run after Page_Load, bind the grid.
        Setting setting = new Setting();
        setting.EndUserID = Session["oaUserID"].ToString();

        ProcessSettingFind settingFind = new ProcessSettingFind();
        settingFind.Setting = setting;
        settingFind.GetValidSetting();
        gridviewCommon.PageSize = settingFind.Setting.RecordNumberPerPage;
        bNameMode = settingFind.Setting.NameMode;

        
        // With no right value, or a value of zero, the search button and all four tabs are hidden.
        // Otherwise each tab is checked against its own bit.
        if (Session["ADRight"] == null || int.Parse(Session["ADRight"].ToString()) == 0)
        {
            btnSearch.Visible = false;
            tag2.Visible = false;
            tag3.Visible = false;
            tag4.Visible = false;
            tag6.Visible = false;
        }
        else
        {
            // Each binary string is parsed in base 2 into a single-bit mask. When ANDing the mask
            // with the right value gives zero, the matching tab is hidden, and for this first bit
            // the search button is hidden too.
            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
            {
                tag2.Visible = false;
                btnSearch.Visible = false;
            }
            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
            {
                tag3.Visible = false;
            }
            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
            {
                tag4.Visible = false;
            }
            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
            {
                tag6.Visible = false;
            }
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        
        int iCurrentLang;
        try
        {
            iCurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        SystemLog log = new SystemLog();
        log.Creator = txtCreator.Text.Trim();
        ProcessSystemLogsFind find = new ProcessSystemLogsFind();
        find.SystemLog = log;
        // An empty start date uses SqlDateTime.MinValue, the earliest value a SQL Server datetime
        // holds, so the lower bound sets no limit while staying in the database's range.
        if (string.IsNullOrEmpty(txtStartTime.Text))
        {
            find.dtStartTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }
        else
        {
            find.dtStartTime = DateTime.Parse(txtStartTime.Text);
        }
        find.dtEndTime = DateTime.Parse(txtEndTime.Text);
        // Moves the upper bound from midnight at the start of the chosen end day to midnight after
        // it, so logs written during that day fall below the bound.
        find.dtEndTime = find.dtEndTime.AddDays(1);
        find.Invoke();
        if (find.IsFound)
        {
            divNodata.Visible = false;
            GridViewInit(uiMsg, iCurrentLang);
            gridviewCommon.DataSource = find.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ID" };
            gridviewCommon.DataBind();
            // The pager gets the row count of the whole first table, not just the rows shown on
            // the current page.
            SetPager(iCurrentLang, gridviewCommon, find.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Columns are added in code, so they are cleared first; otherwise each search or page
        // change would append another set of four.
        gridviewCommon.Columns.Clear();
        //操作类型
        BoundField bField1 = new BoundField();
        bField1.HeaderText = uiMsg.get(lang, "common.administration.OperationType");
        bField1.DataField = "ActionType";
        //操作信息
        BoundField bField2 = new BoundField();
        bField2.HeaderText = uiMsg.get(lang, "common.administration.OperatingInformation");
        bField2.DataField = "ActionMessage";
        //操作人
        TemplateField bField3 = new TemplateField();
        bField3.HeaderText = uiMsg.get(lang, "common.administration.Operator");
        // The operator cell uses a template instead of a bound field, so bNameMode can decide how
        // the Operator value is shown.
        bField3.ItemTemplate = new GridViewItemTemplate("Operator", bNameMode);
        //操作时间
        BoundField bField4 = new BoundField();
        bField4.HeaderText = uiMsg.get(lang, "common.administration.OperationTime");
        bField4.DataField = "CreateTime";


        gridviewCommon.Columns.Add(bField1);
        gridviewCommon.Columns.Add(bField2);
        gridviewCommon.Columns.Add(bField3);
        gridviewCommon.Columns.Add(bField4);
    }
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The hover script stores the row's color in the page-wide script variable c, and
            // mouseout restores it from there.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Any exception, such as a null BottomPagerRow when the grid draws no pager, is swallowed
        // so the bound grid still shows without pager text.
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev,
                                    lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {       
        // PageIndex is zero-based and is set before the rebind, so the grid takes the new page
        // from the fresh result set.
        gridviewCommon.PageIndex = e.NewPageIndex;
        
        int iCurrentLang;
        try
        {
            iCurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        

        // Rebuilds the same query as btnSearch_Click from the current filter boxes, since no
        // result set is kept between requests.
        SystemLog log = new SystemLog();
        log.Creator = txtCreator.Text.Trim();
        ProcessSystemLogsFind find = new ProcessSystemLogsFind();
        find.SystemLog = log;
        if (string.IsNullOrEmpty(txtStartTime.Text))
        {
            find.dtStartTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }
        else
        {
            find.dtStartTime = DateTime.Parse(txtStartTime.Text);
        }
        find.dtEndTime = DateTime.Parse(txtEndTime.Text);
        find.dtEndTime = find.dtEndTime.AddDays(1);
        find.Invoke();
        if (find.IsFound)
        {          
            GridViewInit(uiMsg, iCurrentLang);
            gridviewCommon.DataSource = find.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ID" };
            gridviewCommon.DataBind();

            // The jump box shows the one-based page number, so index 2 appears as 3.
            TextBox txtPage = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            txtPage.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(iCurrentLang, gridviewCommon, find.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found, only the message text is reset; the grid and the no-data
            // panel are left as they were.
            lblDataNotFound.Text = uiMsg.get(iCurrentLang, "common.message.NoDataFound");
        }
    }
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtPage = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // The typed page is one-based, so entering 3 requests index 2. The request goes
                // through the paging handler, which is called directly with a null sender.
                int iDestPageNum = int.Parse(txtPage.Text);
                GridViewPageEventArgs eventArgs = new GridViewPageEventArgs(iDestPageNum - 1);
                gridviewCommon_PageIndexChanging(null, eventArgs);
            }
            catch
            {
                // A non-numeric entry, or any failure during the jump such as the negative index
                // that comes from entering 0, retries at the first page. A second failure is
                // ignored.
                try
                {
                    GridViewPageEventArgs eventArgs = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, eventArgs);
                }
                catch
                {
                }
            }
        }
    }
}
