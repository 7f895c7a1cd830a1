/*
 * Lists notices in a paged grid filtered by keyword, notice type and audit status. Page_Load sets
 * the page size from the user's settings, fills labels and the two filter lists, and shows or
 * hides tag2 from a bit in AVRight2. btnOK_Click and gridviewNotice_PageIndexChanging each rerun
 * ProcessNoticesFind with the current filters, rebuild the columns with GridViewInit and bind the
 * result set. SetPager fills the custom pager row, and GridViewNotice_RowCommand turns a typed
 * page number into a page change. Each data row gets a client-side click that calls NoticeEdit
 * with that row's NoticeID.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_NoticeManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 语言
            int iLangID;
            try
            {
                // Any failure reading or parsing the session language gives language id 3.
                iLangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLangID = 3;
            }
            #endregion

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            Setting s = new Setting();
            // The settings lookup is keyed by the current user; GetValidSetting supplies the
            // records-per-page value used as the grid's page size.
            s.EndUserID = Session["oaUserID"].ToString();

            ProcessSettingFind p = new ProcessSettingFind();
            p.Setting = s;
            p.GetValidSetting();
            gridviewNotice.PageSize = p.Setting.RecordNumberPerPage;

            lblNoticeManagement.Text = uiMsg.get(iLangID, "common.administrative.NewNotice");
            lblNewNotice.Text = uiMsg.get(iLangID, "common.administrative.NoticeManagement");
            tpNoticeList.HeaderText = uiMsg.get(iLangID, "common.administrative.NoticeList");
            tpNoticeInfo.HeaderText = uiMsg.get(iLangID, "common.administrative.NoticeInfo");
            lblDataNotFound.Text = uiMsg.get(iLangID, "common.message.NoDataFound");
            lblQueryConditions.Text = uiMsg.get(iLangID, "common.label.QueryConditions");
            lblAuditStatus.Text = uiMsg.get(iLangID, "common.CRM.AuditStatus") + uiMsg.get(iLangID, "common.label.Colon");
            btnOK.Text = uiMsg.get(iLangID, "common.button.OK");
            lblKeywords.Text = uiMsg.get(iLangID, "common.label.Keyword") + uiMsg.get(iLangID, "common.label.Colon");
            txtKeywords.ToolTip = uiMsg.get(iLangID, "common.administrative.NoticeTitle") + "/" + uiMsg.get(iLangID, "common.workflow.Creator");

            // The blank choice carries value 2 rather than an empty string, because the search and
            // paging handlers pass the selected value through int.Parse; 1 and 0 are the audited
            // and unaudited choices.
            dropAuditStatus.Items.Add(new ListItem("", "2"));
            dropAuditStatus.Items.Add(new ListItem(uiMsg.get(iLangID, "common.CRM.Audited"), "1"));
            dropAuditStatus.Items.Add(new ListItem(uiMsg.get(iLangID, "common.CRM.Unaudited"), "0"));

            lblNoticeType.Text = uiMsg.get(iLangID, "common.administrative.NoticeType") + uiMsg.get(iLangID, "common.label.Colon");
            Functions.DropControlInitWithID(dropNoticeType, 32, iLangID);
            // An empty item is put first so no type is chosen by default; its empty value is what
            // gets passed as NoticeType.
            dropNoticeType.Items.Insert(0, new ListItem("", ""));
            // The no-data panel shows until a search finds rows.
            divNodata.Visible = true;

            #region A=0,V=1
            if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
            {
                tag2.Visible = false;
            }
            else
            {
                // A null or zero AVRight2 already hid tag2; here the mask converts to 65536, so
                // tag2 stays visible only when that bit is set.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                {
                    tag2.Visible = false;
                }
            }

            #endregion
        }
    }

    #region Search
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            #region 语言
            int iLangID;
            try
            {
                iLangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLangID = 3;
            }
            #endregion

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            Notice objNotice = new Notice();
            objNotice.NoticeTitle = txtKeywords.Text.Trim();
            objNotice.NoticeType = dropNoticeType.SelectedValue;
            ProcessNoticesFind processQuery = new ProcessNoticesFind();
            // int.Parse succeeds here because every audit status item has a numeric value.
            processQuery.AuditStatus = int.Parse(dropAuditStatus.SelectedValue);
            processQuery.Notice = objNotice;
            processQuery.Invoke();
            if (processQuery.IsFound)
            {
                divNodata.Visible = false;
                // GridViewInit clears and re-adds the columns, so each search binds against the
                // same five columns.
                GridViewInit(uiMsg, iLangID);
                gridviewNotice.DataSource = processQuery.ResultSet;
                // DataKeyNames is set before DataBind so gridviewNotice_RowDataBound can read each
                // row's NoticeID from DataKeys while rows are created.
                gridviewNotice.DataKeyNames = new String[] { "NoticeID" };
                gridviewNotice.DataBind();
                // The total passed to the pager is the row count of the whole first table, not of
                // the current page.
                SetPager(iLangID, gridviewNotice, processQuery.ResultSet.Tables[0].Rows.Count);
            }
            else
            {
                gridviewNotice.DataBind();

                divNodata.Visible = true;
            }
        }
    }
    #endregion

    #region Init GridView
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first keeps repeated calls from stacking duplicate columns.
        gridviewNotice.Columns.Clear();

        BoundField boundColumn = new BoundField();
        boundColumn.HeaderText = uiMsg.get(lang, "common.administrative.NoticeType");
        // The type column reads the text column matching the language id, e.g. lang 3 binds
        // DataValue3; an id outside 1 to 5 leaves DataField unset.
        switch (lang)
        {
            case 1:
                boundColumn.DataField = "DataValue1";
                break;
            case 2:
                boundColumn.DataField = "DataValue2";
                break;
            case 3:
                boundColumn.DataField = "DataValue3";
                break;
            case 4:
                boundColumn.DataField = "DataValue4";
                break;
            case 5:
                boundColumn.DataField = "DataValue5";
                break;
        }

        TemplateField templeteColumn_Operate = new TemplateField();
        templeteColumn_Operate.HeaderText = uiMsg.get(lang, "common.administrative.NoticeTitle");
        // Title and audit status cells are rendered by GridViewItemTemplate, which receives the
        // field name and the language.
        templeteColumn_Operate.ItemTemplate = new GridViewItemTemplate("NoticeTitle", lang);

        TemplateField templeteColumn_Abstract = new TemplateField();
        templeteColumn_Abstract.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        templeteColumn_Abstract.ItemTemplate = new GridViewItemTemplate("AuditStatus", lang);

        BoundField boundColumn1 = new BoundField();
        boundColumn1.HeaderText = uiMsg.get(lang, "common.workflow.Creator");
        boundColumn1.DataField = "CreatorName";

        BoundField boundColumn3 = new BoundField();
        boundColumn3.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        boundColumn3.DataField = "CreateTime";

        // Add order sets the column order: type, title, audit status, creator, create time.
        gridviewNotice.Columns.Add(boundColumn);
        gridviewNotice.Columns.Add(templeteColumn_Operate);
        gridviewNotice.Columns.Add(templeteColumn_Abstract);
        gridviewNotice.Columns.Add(boundColumn1);
        gridviewNotice.Columns.Add(boundColumn3);
    }
    #endregion

    #region Click GridView Row
    protected void gridviewNotice_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's prior background is saved in the page-level script variable c on mouse
            // over and restored from it on mouse out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            //As the page generated by client scirpt,only client script statement can be used.
            e.Row.Attributes.Add("onclick", "javascript:NoticeEdit('" + gridviewNotice.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    #endregion

    #region Pager

    /// <summary>
    /// Looks up the pager controls by id in the bottom pager row and hands them with the total row
    /// count to Functions.GridViewPager. If the grid has no pager row or any step throws, the
    /// exception is ignored and the grid shows without pager text.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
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

            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }

    protected void gridviewNotice_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before the query and DataBind so the grid binds the requested page.
        gridviewNotice.PageIndex = e.NewPageIndex;//Select one page index.

        #region 语言
        int iLangID;
        try
        {
            iLangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLangID = 3;
        }
        #endregion

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        Notice objNotice = new Notice();
        objNotice.NoticeTitle = txtKeywords.Text.Trim();
        objNotice.NoticeType = dropNoticeType.SelectedValue;
        ProcessNoticesFind processQuery = new ProcessNoticesFind();
        processQuery.Notice = objNotice;
        processQuery.AuditStatus = int.Parse(dropAuditStatus.SelectedValue);
        // The query runs again with the current filter values, since the result set lives only in
        // local variables of each request.
        processQuery.Invoke();
        if (processQuery.IsFound)
        {
            GridViewInit(uiMsg, iLangID);
            gridviewNotice.DataSource = processQuery.ResultSet;
            gridviewNotice.DataKeyNames = new String[] { "NoticeID" };
            gridviewNotice.DataBind();

            TextBox txtPageNum = (TextBox)gridviewNotice.BottomPagerRow.FindControl("inPageNum");
            // The page box is one-based, so PageIndex 2 shows 3.
            txtPageNum.Text = (gridviewNotice.PageIndex + 1).ToString();//Page index is from 0

            SetPager(iLangID, gridviewNotice, processQuery.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = uiMsg.get(iLangID, "common.message.NoDataFound");
            gridviewNotice.DataBind();
            divNodata.Visible = true;
        }
    }

    protected void GridViewNotice_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the pager's go command is handled; any other command does nothing here.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox pageIndex = (TextBox)gridviewNotice.BottomPagerRow.FindControl("inPageNum");
                int result = int.Parse(pageIndex.Text);

                // Typed numbers are one-based, so entering 5 requests index 4.
                GridViewPageEventArgs pe = new GridViewPageEventArgs(result - 1);
                gridviewNotice_PageIndexChanging(null, pe);
            }
            catch
            {
                // A non-numeric entry or any failure during the page change falls back to the
                // first page, and a failure there too is ignored.
                try
                {
                    GridViewPageEventArgs pe = new GridViewPageEventArgs(0);
                    gridviewNotice_PageIndexChanging(null, pe);
                }
                catch
                {
                }
            }
        }
    }

    #endregion

}
