/*
 * Code-behind for a fixed-asset list page. On first load it checks access, sets a default sort and
 * binds the grid. Each search, paging or classification change rebuilds an SQL query from the
 * keyword box, the two dropdowns and the date range, then rebinds the grid through one of two
 * binding paths. Choosing a row stores its GUID key and registers a client script that points the
 * detail frame at that asset.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Text;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_FixedAssetManagement : System.Web.UI.Page
{ 
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because ViewState carries the sort settings and grid
        // state across postbacks.
        if (!IsPostBack)
        {
            //验证身份
            if (!FenlaNor.BusinessLogic.GlobalBasicData.Accredit(Page,pagerights.GOOD))
            {
                // If the access check fails, the browser window is closed and nothing else is
                // rendered.
                Response.Write("<script>window.close();</script>");
                Response.End();
                return;
            }
            // Bind must run before any later SetDataBind call, since SetSearchResult reads the
            // SortName and SortDirection values that Bind stores in ViewState.
            Bind();                 //绑定页面
            frmTabContainer_Load();
        }
    }
    /// <summary>
    /// 绑定页面
    /// </summary>
    private void Bind()
    {
        //绑定页面文字
        Language();
        // DataView applies the direction only to the last column, so this default sorts ASSET_NO
        // ascending and then ASSET_TYPE ascending.
        ViewState["SortName"] = " ASSET_NO,ASSET_TYPE ";
        ViewState["SortDirection"] = " ASC ";
        SetDataBind();
    }
    /// <summary>
    /// 绑定页面
    /// </summary>
    public void SetDataBind()
    {
        AccessOperatingLog.Visit();//访问记录
        string keyword = "";
        keyword = txtKeyword.Text.Trim();
        DataSet ds = GetSearchResult(keyword);
        // With every filter empty, the unfiltered path is taken. The same five checks in bindwhere
        // then return an empty condition string.
        if (string.IsNullOrEmpty(txtStartTime.Text) && string.IsNullOrEmpty(txtEndTime.Text) && string.IsNullOrEmpty(txtKeyword.Text) && (string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue)) && (string.IsNullOrEmpty(dropFixedAssetType.SelectedValue)))
        {
            if (ViewState["PageSize"] == null)
            {
                // Saves the grid's configured page size once, so a later filtered search can
                // restore it after this path has forced the size to 1.
                ViewState["PageSize"] = gridviewFixedAsset.PageSize;
            }
            // With no filters set, the grid shows one record per page.
            gridviewFixedAsset.PageSize = 1;
            SetSearchResult2(gridviewFixedAsset, ds, "");
        }
        else
        {
            if (ViewState["PageSize"] != null)
            {
                // Puts back the page size saved on an earlier unfiltered bind. If no unfiltered
                // bind has happened yet, the markup value stays in place.
                gridviewFixedAsset.PageSize = (int)ViewState["PageSize"];
            }
            SetSearchResult(gridviewFixedAsset, ds, "");
        }
        // The type dropdown and its label are only made visible here. Clearing the classification
        // does not hide them again.
        if (!(string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue)))
        {
            dropFixedAssetType.Visible = true;
            lblFixedAssetType.Visible = true;
        }
    }
    /// <summary>
    /// 判断搜索是否带参数
    /// </summary>
    public string bindwhere()
    {
        // The keyword counts toward this emptiness test, but GetSearchResult adds it separately.
        // So a keyword-only search also yields an empty string.
        if ((string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue)) && (string.IsNullOrEmpty(dropFixedAssetType.SelectedValue)) && string.IsNullOrEmpty(txtStartTime.Text) && string.IsNullOrEmpty(txtEndTime.Text) && string.IsNullOrEmpty(txtKeyword.Text))
        {
            return "";
        }
        // Each condition begins with " and " so the string can be appended directly after the
        // keyword clause. Example: picking classification a'b gives " and CATEGORY_NAME='a''b' ".
        string wheresql = "";
        if (!(string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue)))
        {
            // Filters on the item's display text, not its value, because the view is matched by
            // CATEGORY_NAME.
            wheresql = " and CATEGORY_NAME='" + dropFixedAssetClassification.SelectedItem.Text.Trim().Replace("'", "''") + "' ";
        }
        if (!(string.IsNullOrEmpty(dropFixedAssetType.SelectedValue)))
        {
            wheresql = wheresql + " and ASSET_TYPE_NAME='" + dropFixedAssetType.SelectedItem.Text.Replace("'", "''") + "' ";
        }
        if (!string.IsNullOrEmpty(txtStartTime.Text))
        {
            wheresql = wheresql + " and INPUT_DATE >='" + txtStartTime.Text.Trim().Replace("'", "''") + "'";
        }
        if (!string.IsNullOrEmpty(txtEndTime.Text))
        {
            wheresql = wheresql + " and INPUT_DATE <='" + txtEndTime.Text.Trim().Replace("'", "''") + "'";
        }
        return wheresql;
    }
    /// <summary>
    /// 获取查询结果
    /// </summary>
    /// <param name="keyword2"></param>
    /// <returns></returns>
    private DataSet GetSearchResult(string keyword2)
    {
        // The keyword passes through OracleFitter before it is placed inside the LIKE patterns
        // below.
        string keyword = GlobalBasicData.OracleFitter(keyword2);
        string wheresql;
        StringBuilder sql = new StringBuilder();
        // A query is only built when FormIdHTJ is 13300. Otherwise an empty SQL string is passed
        // to GetSearchResult.
        if (GlobalBasicData.FormIdHTJ == 13300)
        {
            wheresql = bindwhere();
            // The view name is assembled from FormIdHTJ and RunMode.
            sql.Append(" select * from [View_Assets_" + GlobalBasicData.FormIdHTJ + "_" + GlobalBasicData.RunMode + "] where ");
            sql.Append("((ASSET_TYPE_NAME like '%" + keyword + "%') or ");
            sql.Append("(ASSET_NO like '%" + keyword + "%') or ");
            sql.Append("(ASSET_NO like '%" + keyword + "%') or ");
            sql.Append("(ASSET_Name like '%" + keyword + "%') or ");
            sql.Append("(dept_name like '%" + keyword + "%') or ");
            sql.Append("(RATE like '%" + keyword + "%') or ");
            sql.Append("(OPERATOR_NAME like '%" + keyword + "%')) ");
            // The optional conditions from bindwhere follow the parenthesised OR group, so each
            // one narrows every keyword match.
            sql.Append(wheresql);
        }
        return GlobalBasicData.GetSearchResult(sql.ToString());
    }
    /// <summary>
    /// 保存查询结果
    /// </summary>
    /// <param name="ds"></param>
    /// <param name="where"></param>
    private void SetSearchResult(GridView gridView, DataSet ds, string where)
    {
        AccessOperatingLog.Visit();//访问记录
        // SelectedValue in frmTabContainer_Load depends on GUID being the data key.
        gridView.DataKeyNames = new string[1] { "GUID" }; 
        string strSortExpression = ViewState["SortName"].ToString();
        string strSortDirection = ViewState["SortDirection"].ToString();
        //创建DataView
        DataView myDataView = new DataView();
        myDataView = ds.Tables[0].DefaultView;
        //通过DataView来排序
        myDataView.Sort = strSortExpression + " " + strSortDirection;
        //对gridview进行数据绑定
        gridView.DataSource = myDataView;
        // Clears any earlier selection so a stale row index cannot point into the new result set.
        gridView.SelectedIndex = -1;
        gridView.DataBind();
        ViewState["where"] = where;
        //判断gridview是否有数据，没有则显示“暂无数据”
        if (ds.Tables[0].Rows.Count > 0)
        {
            lblDataNotFound.Text = "";
            divNodata.Style.Value = "display:none";
        }
        else
        {
            lblDataNotFound.Text = "暂无符合条件的数据";
            // Shows the "no matching data" block only when the query returned zero rows.
            divNodata.Style.Value = "display:''";
        }
    }
    /// <summary>
    /// 保存查询结果
    /// </summary>
    /// <param name="ds"></param>
    /// <param name="where"></param>
    private void SetSearchResult2(GridView gridView, DataSet ds, string where)
    {

        // The unfiltered path uses a fixed sort instead of the ViewState values.
        string strSortExpression = " ASSET_NO,ASSET_TYPE ";
        string strSortDirection = " desc ";
        //创建DataView
        DataView myDataView = new DataView();
        myDataView = ds.Tables[0].DefaultView;
        //通过DataView来排序
        myDataView.Sort = strSortExpression + " " + strSortDirection;
        //对gridview进行数据绑定
        gridView.DataSource = myDataView;
        gridView.SelectedIndex = -1;
        gridView.DataKeyNames = new string[1] { "GUID" }; 
        gridView.DataBind();
        ViewState["where"] = where;
        //判断gridview是否有数据，没有则显示“暂无数据”
        if (ds.Tables[0].Rows.Count > 0)
        {
            lblDataNotFound.Text = "";
            divNodata.Style.Value = "display:none";
        }
        else
        {
            lblDataNotFound.Text = "暂无符合条件的数据";
            divNodata.Style.Value = "display:''";
        }
        // The pager labels are filled only when the grid renders a bottom pager row. Both labels
        // must exist in the pager template, or the cast result is null.
        GridViewRow pagerRow = gridView.BottomPagerRow;
        if (pagerRow != null)
        {
            Label lblTotalRecords = (Label)pagerRow.FindControl("lblTotalRecords");
            Label lblPage = (Label)pagerRow.FindControl("lblPage");
            lblTotalRecords.Text = ds.Tables[0].Rows.Count.ToString();
            // Page count is a ceiling division. With 25 rows and a page size of 10, (25+10-1)/10
            // gives "1 / 3". With the forced size of 1, it gives "1 / 25".
            lblPage.Text = (gridView.PageIndex + 1) + " / " + ((ds).Tables[0].Rows.Count + gridView.PageSize - 1) / gridView.PageSize;
        }
    }
    /// <summary>
    /// 事件:搜索
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        SetDataBind();
        // Re-registers the detail-frame script so it reflects the selection after rebinding.
        // Rebinding clears that selection.
        frmTabContainer_Load();
    }
    #region 使用父页面方法
    /// <summary>
    /// 设置页面文字
    /// </summary>
    public void Language()
    {
        ResultHelper.Language(Page);
        Label lblKeywordText, lblFixedAssetClassificationText;
        // Both labels are looked up in the dropdown's naming container, so they must sit in that
        // same container.
        lblKeywordText = (Label)dropFixedAssetClassification.NamingContainer.FindControl("lblKeyword");
        lblKeywordText.Text = "关键字：";
        lblFixedAssetClassificationText = (Label)dropFixedAssetClassification.NamingContainer.FindControl("lblFixedAssetClassification");
        lblFixedAssetClassificationText.Text = "固定资产分类：";
    }
    #endregion
    /// <summary>
    /// gridview行绑定，截短日期时间的显示，并设置行点击样式及提示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewFixedAsset_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                // Cells that look like date-times longer than 16 characters are cut to 16. For
                // example, a "yyyy/MM/dd HH:mm:ss" value (19 characters) becomes "yyyy/MM/dd
                // HH:mm".
                if (e.Row.Cells[i].Text.Contains("/") && e.Row.Cells[i].Text.Contains(":") && e.Row.Cells[i].Text.Length > 16)
                {
                    e.Row.Cells[i].Text = e.Row.Cells[i].Text.Substring(0, 16);
                }
            }


            e.Row.Attributes.Add("onclick", "gridviewSelectRowStyle(" + gridviewFixedAsset.ClientID + ",'<%=gridviewFixedAsset.ClientID %>',this,true)");
            // The tooltip shows the second cell's text, after any truncation above.
            e.Row.ToolTip = e.Row.Cells[1].Text;
        }
    }
    protected void frmTabContainer_Load()
    {
        // Registration is keyed by page type and a fixed key, so the script is added at most once
        // per request even though several handlers call this method.
        if (!Page.ClientScript.IsClientScriptBlockRegistered(this.GetType(), "test"))
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" <script type=\"text/javascript\">");
            sb.Append("function frmTabContainer_Load_Init() ");
            sb.Append("{ ");
            // A path is written into the function only when a row is selected with a non-blank
            // GUID. Otherwise the function only resets the form.
            if (gridviewFixedAsset.SelectedValue != null && !string.IsNullOrEmpty(gridviewFixedAsset.SelectedValue.ToString().Trim()))
            {
                string strGuid = gridviewFixedAsset.SelectedValue.ToString();
                sb.Append("document.getElementById(\"frmTabContainer\").src='FixedAssetInfo.aspx?GUID=" + strGuid + "';");
            }
            sb.Append(" document.forms[0].reset();");
            sb.Append("} ");
            sb.Append(" </script>");
            Page.ClientScript.RegisterStartupScript(this.GetType(), "test", sb.ToString());
        }
    }
    /// <summary>
    /// Both commands behave the same. Each switches to the second tab, selects the row whose index
    /// is in CommandArgument, and registers the script that loads that row's GUID.
    /// </summary>
    protected void GridViewFixedAsset_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int index;
        if (e.CommandName == "FixedAssetInfo")
        {
            TabContainer1.ActiveTabIndex = 1;
            // CommandArgument is parsed as an integer row index. A non-numeric argument throws
            // here.
            index = Convert.ToInt32(e.CommandArgument.ToString());
            gridviewFixedAsset.SelectedIndex = index;
            frmTabContainer_Load();
        }
        else if (e.CommandName == "FixedAssetEdit")
        {
            TabContainer1.ActiveTabIndex = 1;
            index = Convert.ToInt32(e.CommandArgument.ToString());
            gridviewFixedAsset.SelectedIndex = index;
            frmTabContainer_Load();
        }
    }
    /// <summary>
    /// gridview换页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewFixedAsset_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid is bound manually, so after the page index changes it must be rebound to show
        // the new page.
        gridviewFixedAsset.PageIndex = e.NewPageIndex;

        SetDataBind();
    }
    protected void dropFixedAssetClassification_SelectedIndexChanged(object sender, EventArgs e)
    {
        long categoryId;
        // Index 0 is treated as "no classification". A value that does not parse as a long also
        // takes the branch that clears the type list.
        if (dropFixedAssetClassification.SelectedIndex > 0 && long.TryParse(dropFixedAssetClassification.SelectedItem.Value, out categoryId))
        {
            // categoryId comes from a successful long parse, so only digits and an optional sign
            // reach this SQL.
            string sql = " select * from dbo.T_C_SET_13204 where CATEGORY_ID=" + categoryId.ToString();
            DataSet ds = OperationLog.ExecDataSet(OperationLog.OaConnString, sql);
            DataSet dsType = new DataSet();
            DataTable dt = new DataTable();
            dt.Columns.Add("TYPE_ID");
            dt.Columns.Add("ASSET_TYPE_NAME");
            // The first entry carries an empty TYPE_ID. Selecting it gives an empty SelectedValue,
            // which bindwhere treats as no type filter.
            DataRow dr = dt.NewRow();
            dr["TYPE_ID"] = "";
            dr["ASSET_TYPE_NAME"] = "全部";
            dt.Rows.Add(dr);
            dsType.Tables.Add(dt);
            // The list is bound only when the category has types, so the placeholder row alone is
            // never shown. With no types, the dropdown is emptied instead.
            if (ds.Tables[0].Rows.Count > 0)
            {

                foreach (DataRow drType in ds.Tables[0].Rows)
                {
                    dt.Rows.Add(drType["TYPE_ID"].ToString(), drType["ASSET_TYPE_NAME"].ToString());
                }

                dropFixedAssetType.DataTextField = "ASSET_TYPE_NAME";
                dropFixedAssetType.DataValueField = "TYPE_ID";

                dropFixedAssetType.DataSource = dsType;
                dropFixedAssetType.DataBind();

            }
            else
            {
                dropFixedAssetType.DataTextField = "";
                dropFixedAssetType.DataValueField = "";
                dropFixedAssetType.Items.Clear();


            }
        }
        else
        {
            dropFixedAssetType.Items.Clear();

        }
    }
}
