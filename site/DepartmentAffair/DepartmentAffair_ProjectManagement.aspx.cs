/*
 * Lets a user search projects by title, leader and a start/end date range and shows the matches in
 * a paged grid. The first load localizes every label through UIMessageManager using the session
 * language, which falls back to 3. It takes the page size and default date range from the user's
 * settings, marks any messages named in the query string as read, and hides controls according to
 * the DARight session bitmask. btnOK_Click and gridviewCommon_PageIndexChanging each rebuild the
 * same Project filter from the form, run ProcessProjectsFind, recreate the columns, bind, and then
 * set up the pager. No result set is kept between requests, so every page change runs the query
 * again.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class DepartmentAffair_ProjectManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // The session value is parsed as a short and widened to int; a missing or
                // non-numeric value lands in the catch and selects language 3.
                languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = 3;
            }
            UIMessageManager uiMessage = UIMessageManager.getInstance();

            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();

            FenlaNor.BusinessLogic.ProcessSettingFind sFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
            sFind.Setting = setting;
            sFind.GetValidSetting();

            // Page size is per user: it comes from the settings resolved for the current session
            // user by GetValidSetting.
            gridviewCommon.PageSize = sFind.Setting.RecordNumberPerPage;

            lblQueryConditions.Text = uiMessage.get(languageID, "common.label.QueryConditions");
            lblProjectManagement.Text = uiMessage.get(languageID, "common.menu.ProjectManagement");

            tpNewProject.HeaderText = uiMessage.get(languageID, "common.department.NewProject");
            tpProjectInformation.HeaderText = uiMessage.get(languageID, "common.department.ProjectInformation");
            tpProjectList.HeaderText = uiMessage.get(languageID, "common.department.ProjectList");

            lblProjectTitle.Text = uiMessage.get(languageID, "common.department.ProjectTitle") + uiMessage.get(languageID, "common.label.Colon");
            lblProjectLeader.Text = uiMessage.get(languageID, "common.department.ProjectLeader") + uiMessage.get(languageID, "common.label.Colon");
            lblProjectStartDate.Text = uiMessage.get(languageID, "common.department.ProjectStartDate") + uiMessage.get(languageID, "common.label.Colon");

            btnOK.Text = uiMessage.get(languageID, "common.button.OK");

            // The box is read-only in the browser, so dates enter only through the calendar
            // extender, whose format matches the text written here.
            txtStartDate.Attributes.Add("readonly", "true");
            // With a DefaultSearchDateRange of 30, the start box opens at today minus 30 days, and
            // the end box opens at today.
            txtStartDate.Text = DateTime.Now.Date.AddDays(-sFind.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            txtEndDate.Attributes.Add("readonly", "true");
            txtEndDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            lblDataNotFound.Text = uiMessage.get(languageID, "common.message.NoDataFound");
            divNodata.Visible = false;

            // The box is hidden by inline style rather than Visible=false, so it still renders
            // with the id taken from the query string.
            txtProjectID.Attributes.Add("style", "display:none");
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                txtProjectID.Text = Request.QueryString["id"];
            }

            if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
            {
                // All IDs in the mid parameter go to MessageIDs as one string, and all of them get
                // IsRead=true and the current time.
                FenlaNor.BusinessLogic.ProcessMessageBatchRead mbr = new FenlaNor.BusinessLogic.ProcessMessageBatchRead();
                mbr.MessageIDs = Request.QueryString["mid"];
                FenlaNor.Common.Message msg = new FenlaNor.Common.Message();
                msg.IsRead = true;
                msg.ReadTime = System.DateTime.Now;
                mbr.Message = msg;
                mbr.Invoke();
            }

            // With no DARight in session, or a value of 0, the OK button and the new-project tab
            // are both hidden, so no query can be started from this page.
            if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
            {
                btnOK.Visible = false;
                tpNewProject.Visible = false;
                return;
            }
            else // 如果用户无创建工程的权限，则“新建工作”选项卡不显示
            {
                // Convert.ToInt32 with base 2 turns the string into 1048576 (bit 20 alone), and
                // the AND is zero when that bit is clear.
                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    tpNewProject.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// 单击确定按钮后，显示工程列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int languageID;
        try
        {
            languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            languageID = 3;
        }
        UIMessageManager uiMessage = UIMessageManager.getInstance();

        FenlaNor.Common.Project project = new FenlaNor.Common.Project();
        project.ProjectName = txtProjectTitle.Text.Trim();
        project.ProjectLeader = txtProjectLeader.Text.Trim();
        // The dates are parsed from the read-only boxes, which hold yyyy/MM/dd text written on
        // first load or by the calendar.
        project.StartDate = DateTime.Parse(txtStartDate.Text);
        project.EndDate = DateTime.Parse(txtEndDate.Text);
        // The end is moved to midnight of the next day, so a chosen end day D covers D+1 00:00 as
        // the upper bound and the whole of day D is included.
        project.EndDate = project.EndDate.Date.AddDays(1);

        FenlaNor.BusinessLogic.ProcessProjectsFind projectQuery = new FenlaNor.BusinessLogic.ProcessProjectsFind();
        projectQuery.Project = project;
        projectQuery.CurrentUserID = Session["oaUserID"].ToString();
        projectQuery.Invoke();
        if (projectQuery.IsFound)
        {
            divNodata.Visible = false;
            // Columns are added in code, so they must be rebuilt before each bind, and
            // GridViewInit clears them first so they never repeat.
            GridViewInit(uiMessage, languageID);
            gridviewCommon.DataSource = projectQuery.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ProjectID" };
            gridviewCommon.DataBind();
            // SetPager runs after DataBind because BottomPagerRow only exists once the grid has
            // been bound.
            SetPager(languageID, gridviewCommon, projectQuery.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // No data source is assigned on this request, so binding leaves the grid empty before
            // the no-data panel is shown.
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    ///	定义网格列, 1.工程名称 2.工程负责人 3.部门 4.工程周期 5.完成度
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Five columns are built: three plain bound fields, plus cycle and completion-degree
        // template fields rendered by GridViewItemTemplate for the given language.
        gridviewCommon.Columns.Clear();

        BoundField bfProjectName = new BoundField();
        bfProjectName.HeaderText = uiMsg.get(lang, "common.department.ProjectTitle");
        bfProjectName.DataField = "ProjectName";

        BoundField bfProjectLeader = new BoundField();
        bfProjectLeader.HeaderText = uiMsg.get(lang, "common.department.ProjectLeader");
        bfProjectLeader.DataField = "ProjectLeaderName";

        BoundField bfDepartment = new BoundField();
        bfDepartment.HeaderText = uiMsg.get(lang, "common.administration.Department");
        bfDepartment.DataField = "DepartmentName";

        TemplateField bfprojectCycle = new TemplateField();
        bfprojectCycle.HeaderText = uiMsg.get(lang, "common.department.ProjectCycle");
        bfprojectCycle.ItemTemplate = new GridViewItemTemplate("ProjectCycle", lang);

        TemplateField bfcompletionDegree = new TemplateField();
        bfcompletionDegree.HeaderText = uiMsg.get(lang, "common.department.ProjectCompletionDegree");
        bfcompletionDegree.ItemTemplate = new GridViewItemTemplate("CompletionDegree", lang);

        gridviewCommon.Columns.Add(bfProjectName);
        gridviewCommon.Columns.Add(bfProjectLeader);
        gridviewCommon.Columns.Add(bfDepartment);
        gridviewCommon.Columns.Add(bfprojectCycle);
        gridviewCommon.Columns.Add(bfcompletionDegree);
    }

    /// <summary>
    /// 鼠标放在表格上的颜色变化, 单击则打开处理窗口
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's previous background is saved in the script variable c so that onmouseout
            // can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row passes its ProjectID to the client-side ProjectEdit function.
            e.Row.Attributes.Add("onclick", "javascript:ProjectEdit('" + DataBinder.Eval(e.Row.DataItem, "ProjectID") + "')");
        }
    }

    /// <summary>
    ///	设置分页条
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // 设置分页条
        try
        {
            // All the pager controls are looked up by ID in the bottom pager row; if that row is
            // absent, the exception is swallowed and the pager is left as it is.
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPageTag = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;

            // Functions.GridViewPager receives the language, the grid, every pager control and the
            // total row count of the first result table.
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPageTag, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }

    /// <summary>
    /// 工程列表分页事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before the query re-runs, so the following DataBind shows the
        // requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;

        int languageID;
        try
        {
            languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            languageID = 3;
        }
        UIMessageManager uiMessage = UIMessageManager.getInstance();

        FenlaNor.Common.Project project = new FenlaNor.Common.Project();
        project.ProjectName = txtProjectTitle.Text.Trim();
        project.ProjectLeader = txtProjectLeader.Text.Trim();
        project.StartDate = DateTime.Parse(txtStartDate.Text);
        project.EndDate = DateTime.Parse(txtEndDate.Text);
        // The filter is built the same way as in btnOK_Click, so paging repeats the search the
        // form currently describes.
        project.EndDate = project.EndDate.Date.AddDays(1);

        FenlaNor.BusinessLogic.ProcessProjectsFind projectQuery = new FenlaNor.BusinessLogic.ProcessProjectsFind();
        projectQuery.Project = project;
        projectQuery.CurrentUserID = Session["oaUserID"].ToString();
        projectQuery.Invoke();

        if (projectQuery.IsFound)
        {
            GridViewInit(uiMessage, languageID);
            gridviewCommon.DataSource = projectQuery.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ProjectID" };
            gridviewCommon.DataBind();
            TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            // The jump box shows a one-based number, so a PageIndex of 2 displays as 3.
            inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(languageID, gridviewCommon, projectQuery.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found, only the label text is reset; the no-data panel's visibility
            // is not changed here.
            lblDataNotFound.Text = uiMessage.get(languageID, "common.message.NoDataFound");
        }
    }

    /// <summary>
    /// 分页条行事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // "go" is the command of the pager's jump button, and other command names are ignored.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // The typed number is one-based, so entering 5 requests PageIndex 4.
                int pageIndex = int.Parse(inPageNum.Text);
                GridViewPageEventArgs ex = new GridViewPageEventArgs(pageIndex - 1);
                // The paging handler is called directly with a null sender, so the same query and
                // binding path runs as for a normal page change.
                gridviewCommon_PageIndexChanging(null, ex);
            }
            catch
            {
                try
                {
                    // When the typed text cannot be parsed, or the first jump fails, the grid
                    // falls back to the first page, and any failure there is silently ignored.
                    GridViewPageEventArgs ex = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, ex);
                }
                catch
                {
                }
            }
        }
    }
}
