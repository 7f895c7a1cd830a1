using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administration_ErrorLog : System.Web.UI.Page
{
    /// <summary>
    /// Page setup runs only on the first request; on postbacks the labels, visibility and grid page
    /// size come back from view state, so nothing here is repeated.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int iLang;
            try
            {
                // The language code lives in session as text; if it is missing or not numeric, the
                // catch falls back to language 3, which every handler below repeats the same way.
                iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());

            }
            catch
            {
                iLang = 3;
            }


            UIMessageManager uiMsg = UIMessageManager.getInstance();

            this.lblSystemLog.Text = uiMsg.get(iLang, "common.administration.SystemLog");
            this.lblErrorLog.Text = uiMsg.get(iLang, "common.administration.ErrorLog");
            this.lblCleanupLog.Text = uiMsg.get(iLang, "common.administration.CleanupLog");
            this.lblCleanupSystem.Text = uiMsg.get(iLang, "common.administration.CleanupSystem");
            lblUpgrade.Text = uiMsg.get(iLang, "common.label.Upgrade");

            this.lblQueryConditions.Text = uiMsg.get(iLang, "common.label.QueryConditions");
            // Both date boxes are read-only, so text can only come from the calendar extenders,
            // whose yyyy/MM/dd format is what DateTime.Parse reads back in the search and paging
            // handlers.
            this.txtStartTime.Attributes.Add("readonly", "true");
            this.CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            this.txtEndTime.Attributes.Add("readonly", "true");
            // The end date defaults to today, so a search with no dates chosen still has an upper
            // bound to parse.
            this.txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            this.CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            this.btnSearch.Text = uiMsg.get(iLang, "common.button.Search");
            this.lblDate.Text = uiMsg.get(iLang, "common.workflow.CreateTime") + uiMsg.get(iLang, "common.label.Colon");

            this.lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");
            divNodata.Visible = false;
            lblAbout.Text = uiMsg.get(iLang, "common.label.About");

            // The user's own settings, found by the user ID in session, set how many log rows
            // appear on each grid page; this line needs oaUserID in session or ToString throws.
            Setting objSetting = new Setting();
            objSetting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind objSettingFind = new ProcessSettingFind();
            objSettingFind.Setting = objSetting;
            objSettingFind.GetValidSetting();

            this.gridviewCommon.PageSize = objSettingFind.Setting.RecordNumberPerPage;

            // With no rights value in session, or a value of zero, the search button and all four
            // tags are hidden and the method stops before any bit checks.
            if (Session["ADRight"] == null || int.Parse(Session["ADRight"].ToString()) == 0)
            {
                this.btnSearch.Visible = false;
                this.tag1.Visible = false;
                this.tag3.Visible = false;
                this.tag4.Visible = false;
                this.tag6.Visible = false;
                return;
            }
            else
            {
                // Each check masks the session rights value with a single bit; when that bit is
                // clear, the matching tag is hidden, and the first check also hides the search
                // button.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                    this.btnSearch.Visible = false;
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
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int iLang;
        try
        {
            iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessSystemErrorLogsFind objFind = new ProcessSystemErrorLogsFind();
        // An empty start box becomes the earliest value SQL Server datetime accepts, so in effect
        // there is no lower limit on the search.
        if (string.IsNullOrEmpty(txtStartTime.Text))
            objFind.dtStartTime = SqlDateTime.MinValue.Value;
        else
            objFind.dtStartTime = DateTime.Parse(this.txtStartTime.Text);


        objFind.dtEndTime = DateTime.Parse(this.txtEndTime.Text);
        // The parsed end date is midnight at the start of the chosen day; adding one day moves the
        // bound to midnight after it, so that day's own entries fall below the bound.
        objFind.dtEndTime = objFind.dtEndTime.AddDays(1);


        objFind.Invoke();

        if (objFind.IsFound)
        {
            divNodata.Visible = false;
            GridViewInit(uiMsg, iLang);
            gridviewCommon.DataSource = objFind.ResultSet;
            // Rows are keyed by their ID column.
            gridviewCommon.DataKeyNames = new[] { "ID" };
            gridviewCommon.DataBind();

            // The total row count of the first result table drives the pager's record and page
            // labels.
            SetPager(iLang, this.gridviewCommon, objFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // No data source has been set in this request, so binding here leaves the grid with no
            // rows while the no-data message shows.
            this.gridviewCommon.DataBind();
            this.divNodata.Visible = true;
        }
    }

    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Columns are cleared before they are rebuilt, so repeated searches or page changes do not
        // add a second set of columns.
        this.gridviewCommon.Columns.Clear();

        BoundField bfErrorNumber = new BoundField();
        bfErrorNumber.HeaderText = "ErrorNumber";
        bfErrorNumber.DataField = "ErrorNumber";
       

        BoundField bfErrorSeverity = new BoundField();
        bfErrorSeverity.HeaderText = "ErrorSeverity";
        bfErrorSeverity.DataField = "ErrorSeverity";

        BoundField bfErrorState= new BoundField();
        bfErrorState = new BoundField();
        bfErrorState.HeaderText = "ErrorState";
        bfErrorState.DataField = "ErrorState";

        BoundField bfErrorProcedure = new BoundField();
        bfErrorProcedure.HeaderText = "ErrorProcedure";
        bfErrorProcedure.DataField = "ErrorProcedure";

        BoundField bfErrorLine = new BoundField();
        bfErrorLine.HeaderText = "ErrorLine";
        bfErrorLine.DataField = "ErrorLine";


        BoundField bfErrorMessage = new BoundField();
        bfErrorMessage.HeaderText = "ErrorMessage";
        bfErrorMessage.DataField = "ErrorMessage";

       
        BoundField bfCreateTime = new BoundField();
        // Only the time column gets a header in the user's language; the other headers are the raw
        // column names.
        bfCreateTime.HeaderText = uiMsg.get(lang, "common.administration.OperationTime");
        bfCreateTime.DataField = "CreateTime";


        this.gridviewCommon.Columns.Add(bfErrorNumber);
        this.gridviewCommon.Columns.Add(bfErrorSeverity);
        this.gridviewCommon.Columns.Add(bfErrorState);
        this.gridviewCommon.Columns.Add(bfErrorProcedure);
        this.gridviewCommon.Columns.Add(bfErrorLine);
        this.gridviewCommon.Columns.Add(bfErrorMessage);
        this.gridviewCommon.Columns.Add(bfCreateTime);
        
    }

    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The row's current background is kept in the page-level script variable c on
                // mouse-over and put back on mouse-out.
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            } 
    }

    /// <summary>
    /// Looks up the template controls in the grid's bottom pager row and hands them, with the row
    /// count, to the shared pager helper.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            // When the grid has no bottom pager row, reading it throws, and the empty catch leaves
            // the pager as it is.
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;

            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;

            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;

            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;

            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;

            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;

            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;

            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;


            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {

        }
    }

    /// <summary>
    /// The result set is not kept between requests, so each page change runs the same date-range
    /// query again from the text boxes and rebinds the requested page.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gridviewCommon.PageIndex = e.NewPageIndex;
        int iLang;
        try
        {
            iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessSystemErrorLogsFind objFind = new ProcessSystemErrorLogsFind();
        if (string.IsNullOrEmpty(txtStartTime.Text))
            objFind.dtStartTime = SqlDateTime.MinValue.Value;
        else
            objFind.dtStartTime = DateTime.Parse(this.txtStartTime.Text);

        objFind.dtEndTime = DateTime.Parse(this.txtEndTime.Text);
        objFind.dtEndTime = objFind.dtEndTime.AddDays(1);

        objFind.Invoke();

        if (objFind.IsFound)
        {
            GridViewInit(uiMsg, iLang);
            this.gridviewCommon.DataSource = objFind.ResultSet;
            this.gridviewCommon.DataKeyNames = new[] { "ID" };
            this.gridviewCommon.DataBind();

            // The page-number box exists only inside the pager row; it is filled with the page
            // number counted from one, so page index 2 shows 3.
            if (gridviewCommon.BottomPagerRow != null)
            {
                TextBox tbNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                tbNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            }

            SetPager(iLang, this.gridviewCommon, objFind.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;
        }
        else
        {
            // With no results, only the message text is set; the grid and the visibility of
            // divNodata are left as they were.
            this.lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound"); ;
        }
    }

    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The "go" command comes from the pager's jump button and turns the typed number, counted
        // from one, into a page index counted from zero, so typing 5 asks for index 4.
        if (e.CommandName.ToString() == "go")
        {
            try
            {   // Get the textbox which contains the page #
                TextBox txtPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");

                // Convert that number to int
                int pageNum = int.Parse(txtPageNum.Text);

                // Create an EventArgs to pass to the PageIndexChanging function
                GridViewPageEventArgs pageEvent = new GridViewPageEventArgs(pageNum - 1);

                // Call the function
                gridviewCommon_PageIndexChanging(null, pageEvent);
            }
            catch
            {   // Rebind the data to reset the page
                // If the typed number cannot be read or the page change throws, the grid goes back
                // to the first page; any failure there is swallowed too.
                try
                {
                    GridViewPageEventArgs pageEvent = new GridViewPageEventArgs(0);

                    // Call the function
                    gridviewCommon_PageIndexChanging(null, pageEvent);
                }
                catch
                {
                }
            }
        }
    }
   

    
}
