/*
 * Lists work items for the user held in session oaUserID, filtered by a date range and an optional
 * sponsor. The first load localizes labels through UIMessageManager, reads the user's page size
 * and default search range from ProcessSettingFind, and fills the date boxes. btnOK_Click and
 * gridviewCommon_PageIndexChanging run the same ProcessWorksFind query and rebuild the columns
 * with GridViewInit. They then bind the results and fill the pager through SetPager. RowCommand
 * turns the pager's "go" command into a page change, and RowDataBound hides the two id columns and
 * adds client-side hover and click handlers to each data row.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class WorkFlow_ApprovedWork : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // The language id comes from the session, and any failure falls back to 3: a
                // missing key (null ToString), text that is not a number, or a value outside the
                // short range.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind settingProcess = new ProcessSettingFind();
            settingProcess.Setting = setting;
            settingProcess.GetValidSetting();
            // The page size comes from the user's setting and is set before any binding, so the
            // pager counts pages by it.
            gridviewCommon.PageSize = settingProcess.Setting.RecordNumberPerPage;

            //标签
            lblWorkInitiatedByMe.Text = uiMsg.get(lang, "common.workflow.WorkInitiatedByMe");
            lblApprovalWork.Text = uiMsg.get(lang, "common.workflow.ApprovalWork");
            lblApprovedWork.Text = uiMsg.get(lang, "common.workflow.ApprovalRecord");
            tpWorkList.HeaderText = uiMsg.get(lang, "common.workflow.WorkList");
            tpWorkInfo.HeaderText = uiMsg.get(lang, "common.workflow.WorkInfo");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            // The no-data panel stays hidden until a search finds nothing.
            divNodata.Visible = false;

            //查询条件
            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            lblDate.Text = uiMsg.get(lang, "common.label.Date") + uiMsg.get(lang, "common.label.Colon");
            // The readonly attribute stops typing, so dates enter only through the calendar
            // extenders in yyyy/MM/dd, the form DateTime.Parse reads back in the query handlers.
            txtStartTime.Attributes.Add("readonly", "true");
            // The start date is the default range counted back from today: with a range of 7, it
            // is the date seven days before today.
            txtStartTime.Text = DateTime.Now.Date.AddDays(-settingProcess.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            //发起人
            lblSponsor.Text = uiMsg.get(lang, "common.workflow.Sponsor") + uiMsg.get(lang, "common.label.Colon");
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        WorkStep workStep = new WorkStep();
        // Only steps whose Responsible is the session user are searched, and the sponsor box,
        // trimmed, filters on the creator.
        workStep.Responsible = Session["oaUserID"].ToString();

        Work work = new Work();
        work.Creator = txtSponsor.Text.Trim();

        ProcessWorksFind worksProcess = new ProcessWorksFind();
        // The same WorkType and filters are built in gridviewCommon_PageIndexChanging, so a page
        // change requeries the same set the search showed.
        worksProcess.WorkType = 3;
        worksProcess.WorkStep = workStep;
        worksProcess.Work = work;
        worksProcess.StartTime = DateTime.Parse(txtStartTime.Text);
        worksProcess.EndTime = DateTime.Parse(txtEndTime.Text);
        // The end bound moves to midnight after the chosen end day, so items from any time on that
        // day fall before it.
        worksProcess.EndTime = worksProcess.EndTime.AddDays(1);
        worksProcess.Invoke();

        if (worksProcess.IsFound)
        {
            divNodata.Visible = false;

            //以GridView方式显示
            GridViewInit(uiMsg, lang);

            gridviewCommon.DataSource = worksProcess.ResultSet;
            // WorkID is the data key that RowDataBound reads through DataKeys to build each row's
            // onclick call.
            gridviewCommon.DataKeyNames = new String[] { "WorkID" };
            // Binding has to come before SetPager, because BottomPagerRow exists only after the
            // grid is bound.
            gridviewCommon.DataBind();

            // The total passed is every row of the result table, not just the rows on the current
            // page.
            SetPager(lang, gridviewCommon, worksProcess.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// 设置分页控件
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // The pager controls are looked up by id in the bottom pager row; if that row is missing,
        // the exception is swallowed and the pager labels stay unset.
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

            // Functions.GridViewPager gets every pager control and the total row count, and fills
            // the pager from them and the grid's current state.
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }

    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before rebinding; the grid keeps no data across postbacks, so the
        // query runs again to fill the requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;

        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        WorkStep workStep = new WorkStep();
        workStep.Responsible = Session["oaUserID"].ToString();

        Work work = new Work();
        work.Creator = txtSponsor.Text.Trim();

        ProcessWorksFind worksProcess = new ProcessWorksFind();
        worksProcess.WorkType = 3;
        worksProcess.WorkStep = workStep;
        worksProcess.Work = work;
        worksProcess.StartTime = DateTime.Parse(txtStartTime.Text);
        worksProcess.EndTime = DateTime.Parse(txtEndTime.Text);
        worksProcess.EndTime = worksProcess.EndTime.AddDays(1);
        worksProcess.Invoke();

        if (worksProcess.IsFound)
        {
            divNodata.Visible = false;

            //以GridView方式显示
            GridViewInit(uiMsg, lang);

            gridviewCommon.DataSource = worksProcess.ResultSet;
            gridviewCommon.DataKeyNames = new String[] { "WorkID" };
            gridviewCommon.DataBind();

            TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            // The page box shows a one-based number: a PageIndex of 2 displays "3".
            inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();

            SetPager(lang, gridviewCommon, worksProcess.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // "go" comes from the pager's jump button; the box holds a one-based page, so typing 3
        // requests index 2.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox t = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                int pageNum = int.Parse(t.Text);
                GridViewPageEventArgs ee = new GridViewPageEventArgs(pageNum - 1);
                // Sender is passed as null because the page-change handler never reads it.
                gridviewCommon_PageIndexChanging(null, ee);
            }
            catch
            {
                // Input that is not a number makes int.Parse throw, and the fallback loads the
                // first page; any failure there is swallowed as well.
                try
                {
                    GridViewPageEventArgs ee = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, ee);
                }
                catch
                {
                }
            }
        }
    }
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // The columns are cleared first because each search and page change calls this again, and
        // this keeps the list at nine columns instead of adding copies.
        gridviewCommon.Columns.Clear();

        // bf1 (WorkFlowID) and bf2 (StepID) have no header; RowDataBound hides them, and cell 0 is
        // passed to WorkEdit.
        BoundField bf1 = new BoundField();
        bf1.DataField = "WorkFlowID";
        BoundField bf2 = new BoundField();
        bf2.DataField = "StepID";
        BoundField bf3 = new BoundField();
        bf3.HeaderText = uiMsg.get(lang, "common.administrative.DocumentNo");
        bf3.DataField = "WorkNo";
        BoundField bf4 = new BoundField();
        bf4.HeaderText = uiMsg.get(lang, "common.workflow.WorkFlowName");
        bf4.DataField = "WorkFlowName";
        BoundField bf5 = new BoundField();
        bf5.HeaderText = uiMsg.get(lang, "common.workflow.FormVersion");
        bf5.DataField = "FormVersion";
        TemplateField bf6 = new TemplateField();
        bf6.HeaderText = uiMsg.get(lang, "common.workflow.WorkStatus");
        bf6.ItemTemplate = new GridViewItemTemplate("WorkStatus", lang);
        BoundField bf7 = new BoundField();
        bf7.HeaderText = uiMsg.get(lang, "common.workflow.Sponsor");
        bf7.DataField = "CreatorName";
        BoundField bf8 = new BoundField();
        bf8.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bf8.DataField = "CreateTime";
        TemplateField bf9 = new TemplateField();
        bf9.HeaderText = uiMsg.get(lang, "common.workflow.CurrentStep");
        bf9.ItemTemplate = new GridViewItemTemplate("StepName", lang);

        gridviewCommon.Columns.Add(bf1);
        gridviewCommon.Columns.Add(bf2);
        gridviewCommon.Columns.Add(bf3);
        gridviewCommon.Columns.Add(bf4);
        gridviewCommon.Columns.Add(bf5);
        gridviewCommon.Columns.Add(bf6);
        gridviewCommon.Columns.Add(bf7);
        // bf9 is added before bf8, so the current step column comes before the create time column,
        // unlike the order the variables are numbered in.
        gridviewCommon.Columns.Add(bf9);
        gridviewCommon.Columns.Add(bf8);
    }
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The id columns are hidden with the CSS class "hidden" rather than Visible, so their
        // cells stay in each row; the grid applies this again on every row event.
        gridviewCommon.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewCommon.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewCommon.Columns[0].FooterStyle.CssClass = "hidden";

        gridviewCommon.Columns[1].HeaderStyle.CssClass = "hidden";
        gridviewCommon.Columns[1].ItemStyle.CssClass = "hidden";
        gridviewCommon.Columns[1].FooterStyle.CssClass = "hidden";

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On mouseover the row's old background is saved in the page-level variable c, and
            // mouseout puts it back.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // The click passes WorkID from DataKeys and the WorkFlowID text in cell 0 to the
            // client WorkEdit function; RowIndex counts from the top of the current page, which
            // matches DataKeys for that page.
            e.Row.Attributes.Add("onclick", "javascript:WorkEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "','" + e.Row.Cells[0].Text + "')");
        }
    }
}
