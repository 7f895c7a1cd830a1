/*
 * Builds a localized sales order search page. On first load it fills labels, the status and owner
 * filters, a default one-week date range and the page size, then hides navigation tabs according
 * to permission bits held in the session. btnOK_Click and gridviewCommon_PageIndexChanging each
 * build the same query through ProcessSalesOrdersFind from the current filter controls. Each then
 * rebuilds the grid columns with GridViewInit, binds the result and updates the pager through
 * SetPager. The go command in gridviewCommon_RowCommand turns a typed page number into a page
 * change, and gridviewCommon_RowDataBound makes each data row clickable. No result is kept between
 * postbacks, so every page change queries again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_SalesOrderList :System.Web.UI.Page
{
    /// <summary>
    /// Page_Load 事件触发时,初始化UI显示
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on postbacks the controls keep their values
        // from view state, so the user's filter choices are not reset.
        if (!IsPostBack)
        {
            int LangID;
            // Any failure reading the language, such as a missing session entry or a value outside
            // the Int16 range, falls back to language 3.
            try
            {
                LangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());

            }
            catch
            {
                LangID = 3;
            }

            UIMessageManager UIMsg = UIMessageManager.getInstance();

            // EndUserID must be set before GetValidSetting runs; the same Setting object then
            // supplies RecordNumberPerPage for the grid page size.
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();

            gridviewCommon.PageSize = processSettingFind.Setting.RecordNumberPerPage;

            lblBusinessEvents.Text = UIMsg.get((int)LangID, "common.CRM.NewBusinessEvents");//"业务动态";
            lblBusinessEventList.Text = UIMsg.get((int)LangID, "common.CRM.BusinessEventList");//"业务动态列表";
            lblCreatingSalesOrder.Text = UIMsg.get((int)LangID, "common.CRM.CreatingSalesOrder");//"创建销售订单";
            lblSalesOrderList.Text = UIMsg.get((int)LangID, "common.CRM.SalesOrderList");//"销售订单列表";
            lblQueryConditions.Text = UIMsg.get((int)LangID, "common.label.QueryConditions");//"查询条件";
            lblOrderStatus.Text = UIMsg.get((int)LangID, "common.CRM.OrderStatus");//"订单状态：";
            lblDate.Text = UIMsg.get((int)LangID, "common.label.Date");//"日期：";
            // The date boxes are read-only in the browser, so dates come only from the calendar
            // extenders; their format matches the text set here so that DateTime.Parse can read
            // both back in the search handlers.
            txtStartTime.Attributes.Add("readonly", "true");
            // The default range starts seven days before today; for example, if today is the 15th,
            // the start box shows the 8th.
            txtStartTime.Text = DateTime.Now.Date.AddDays(-7).ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            btnOK.Text = UIMsg.get((int)LangID, "common.button.OK");//"确定";

            // The first status entry has a blank label and value 0, which the search handlers pass
            // unchanged as OrderStatus; every other entry carries the integer value of a
            // SalesOrderStatus member.
            dropOrderStatus.Items.Add(new ListItem("", "0"));
            dropOrderStatus.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.workflow.Draft"), ((int)Common.SalesOrder.SalesOrderStatus.Draft).ToString()));//"草稿"
            dropOrderStatus.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.workflow.Final"), ((int)Common.SalesOrder.SalesOrderStatus.Final).ToString()));//"终稿"
            dropOrderStatus.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.CRM.Audited"), ((int)Common.SalesOrder.SalesOrderStatus.Audited).ToString()));//"审核"
            dropOrderStatus.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.CRM.Shipped"), ((int)Common.SalesOrder.SalesOrderStatus.Shipped).ToString()));//"发货"
            dropOrderStatus.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.CRM.GetReceivables"), ((int)Common.SalesOrder.SalesOrderStatus.GetReceivables).ToString()));//"已收款"
            lblShow.Text = UIMsg.get((int)LangID, "common.label.Show");//"显示：";
            // My orders uses the current user ID as its value, and All orders uses an empty value;
            // whichever is selected becomes the Creator filter.
            dropShow.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.CRM.MyOrders"), Session["oaUserID"].ToString()));//"我的订单"
            dropShow.Items.Add(new ListItem(UIMsg.get((int)LangID, "common.CRM.AllOrders"), ""));//"全部订单"
            lblDataNotFound.Text = UIMsg.get((int)LangID, "common.message.NoDataFound");//"没有找到数据!";
            divNodata.Visible = false;

            string CRRightR;
            string CRRightR2;

            // A missing session right, or one that parses to zero, is replaced by a default string
            // before the bit checks below.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                CRRightR = "000000000000000000000000000000";
            }
            else
            {
                CRRightR = Session["CRRight"].ToString();
            }

            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                CRRightR2 = "000000000000000000000000000000";
            }
            else
            {
                CRRightR2 = Session["CRRight2"].ToString();
            }
            //状态栏权限控制
            if (int.Parse(CRRightR) == 0 && int.Parse(CRRightR2) == 0)
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
                return;
            }
                //业务动态列表
            if ((int.Parse(CRRightR) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                && (int.Parse(CRRightR) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                && (int.Parse(CRRightR) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                && (int.Parse(CRRightR2) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                && (int.Parse(CRRightR2) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                && (int.Parse(CRRightR2) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
            {
                tag2.Visible = false;
            }
                //销售订单列表
            if ((int.Parse(CRRightR) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
            {
                tag3.Visible = false;
            }
        }
        
    }
    /// <summary>
    /// 按条件查询出销售订单数据并显示
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int LangID;
        try
        {
            LangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());

        }
        catch
        {
            LangID = 3;
        }
        UIMessageManager UIMsg = UIMessageManager.getInstance();

        // The filters are read from the controls on every click, so the query always reflects the
        // current dropdown and date values.
        ProcessSalesOrdersFind processSalesOrdersFind = new ProcessSalesOrdersFind();
        SalesOrder order = new SalesOrder();
        order.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);
        order.Creator = dropShow.SelectedValue;

        processSalesOrdersFind.SalesOrder = order;
        processSalesOrdersFind.StartTime = DateTime.Parse(txtStartTime.Text);
        // One day is added so the chosen end date is included in full; picking the 10th sends
        // midnight of the 11th as the bound.
        processSalesOrdersFind.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);
        processSalesOrdersFind.Invoke();

        if (processSalesOrdersFind.IsFound)
        {
            divNodata.Visible = false;
            // The columns are rebuilt before binding so that the grid has its column set whenever
            // data is bound.
            GridViewInit(UIMsg, LangID);
            gridviewCommon.DataSource = processSalesOrdersFind.ResultSet;
            // SalesOrderID is registered as the data key, the same field the row click script
            // passes to OrderEdit.
            gridviewCommon.DataKeyNames = new string[] { "SalesOrderID" };
            gridviewCommon.DataBind();

            // The total row count from the first result table is passed to the pager for its
            // record and page display.
            SetPager(LangID, gridviewCommon, processSalesOrdersFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // Binding with no new data source leaves the grid empty while the no-data panel is
            // shown.
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
        
    }
    /// <summary>
    /// GridView列初始化
    /// </summary>
    /// <param name="uiMsg">消息管理器</param>
    /// <param name="lang">内容语言种类</param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first prevents duplicate columns when this runs on several postbacks, and each
        // call creates fresh template objects for the three template columns.
        gridviewCommon.Columns.Clear();
        BoundField CompanyName = new BoundField();
        CompanyName.HeaderText = uiMsg.get(lang, "common.CRM.SalesOrderNos");
        CompanyName.DataField = "SalesOrderNo";
        BoundField EmployeeName = new BoundField();
        EmployeeName.HeaderText = uiMsg.get(lang, "common.CRM.ClientCompanys");
        EmployeeName.DataField = "CustomerName";
        TemplateField OrderStatus = new TemplateField();
        OrderStatus.HeaderText = uiMsg.get(lang, "common.CRM.OrderStatuss");
        // The order status, payment status and delivery deadline cells are rendered by
        // GridViewItemTemplate, which receives the column key and the language.
        OrderStatus.ItemTemplate = new GridViewItemTemplate("OrderStatus", lang);
        TemplateField PaymentStatus = new TemplateField();
        PaymentStatus.HeaderText = uiMsg.get(lang, "common.CRM.ReceivePaymentStatus");
        PaymentStatus.ItemTemplate = new GridViewItemTemplate("ReceivePaymentStatus", lang);
        BoundField Quantity = new BoundField();
        Quantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        Quantity.DataField = "Quantity";
        BoundField PaidAmount = new BoundField();
        PaidAmount.HeaderText = uiMsg.get(lang, "common.CRM.PaidAmounts");
        PaidAmount.DataField = "PaidAmount";
        BoundField DefectiveName = new BoundField();
        DefectiveName.HeaderText = uiMsg.get(lang, "common.CRM.Salesmans");
        DefectiveName.DataField = "SalesmanName";
        TemplateField OccurrenceDate = new TemplateField();
        OccurrenceDate.HeaderText = uiMsg.get(lang, "common.CRM.DeliveryDeadlines");
        OccurrenceDate.ItemTemplate = new GridViewItemTemplate("DeliveryDeadline", lang);
        BoundField CreatorName = new BoundField();
        CreatorName.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        CreatorName.DataField = "CreatorName";
        BoundField CreateTime = new BoundField();
        CreateTime.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        CreateTime.DataField = "CreateTime";
        // The order in which columns are added fixes their display order, from order number
        // through to creation time.
        gridviewCommon.Columns.Add(CompanyName);
        gridviewCommon.Columns.Add(EmployeeName);
        gridviewCommon.Columns.Add(OrderStatus);
        gridviewCommon.Columns.Add(PaymentStatus);
        gridviewCommon.Columns.Add(Quantity);
        gridviewCommon.Columns.Add(PaidAmount);
        gridviewCommon.Columns.Add(DefectiveName);
        gridviewCommon.Columns.Add(OccurrenceDate);
        gridviewCommon.Columns.Add(CreatorName);
        gridviewCommon.Columns.Add(CreateTime);
    }
    /// <summary>
    /// GridView的RowDataBound事件,主要用于显示行的鼠标点击事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows are skipped, so only data rows get the hover and click
        // behavior.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's previous background color is saved in the script variable c on mouse over
            // and restored from it on mouse out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls the page script OrderEdit with that row's SalesOrderID.
            e.Row.Attributes.Add("onclick", "javascript:OrderEdit('" + DataBinder.Eval(e.Row.DataItem, "SalesOrderID") + "')");
        }
    }
    /// <summary>
    /// 设置翻页控件显示内容
    /// </summary>
    /// <param name="lang">内容语言种类</param>
    /// <param name="gv">列表控件</param>
    /// <param name="iRowCount">记录数</param>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // The pager controls are looked up by ID in the bottom pager row. Any exception, such as
        // when the grid renders no pager row, is swallowed so the page still loads without pager
        // text.
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton btnFirstPage = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton btnPrevPage = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton btnNextPage = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton btnLastPage = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, btnFirstPage, btnPrevPage, btnNextPage, btnLastPage, lblJump,btnGo , iRowCount);
        }
        catch
        {
        }
    }
    /// <summary>
    /// GridView的翻页事件PageIndexChanging
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before the rebind below, so that DataBind renders the
        // requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;

        int LangID;
        try
        {
            LangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());

        }
        catch
        {
            LangID = 3;
        }

        UIMessageManager UIMsg = UIMessageManager.getInstance();

        // The query is run again from the current filter controls because the earlier result set
        // is not kept across postbacks.
        ProcessSalesOrdersFind processSalesOrdersFind = new ProcessSalesOrdersFind();
        SalesOrder order = new SalesOrder();
        order.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);
        order.Creator = dropShow.SelectedValue;

        processSalesOrdersFind.SalesOrder = order;
        processSalesOrdersFind.StartTime = DateTime.Parse(txtStartTime.Text);
        processSalesOrdersFind.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);
        processSalesOrdersFind.Invoke();

        if (processSalesOrdersFind.IsFound)
        {
            GridViewInit(UIMsg, LangID);
            gridviewCommon.DataSource = processSalesOrdersFind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "SalesOrderID" };
            gridviewCommon.DataBind();

            TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            // The page number box shows the page as 1-based, so index 0 displays as 1.
            inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(LangID, gridviewCommon, processSalesOrdersFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found here, only the message text is set; the no-data panel's
            // visibility and the grid are left as they were.
            lblDataNotFound.Text = UIMsg.get((int)LangID, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// GridView的RowCommand事件,处理gridPager上go翻页
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The go command comes from the pager row's jump button; other commands are ignored.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                int ipage = int.Parse(inPageNum.Text);
                // The typed page is 1-based and the grid index is 0-based, so typing 3 requests
                // index 2; the page handler ignores its sender, so null is passed.
                GridViewPageEventArgs e2 = new GridViewPageEventArgs(ipage - 1);
                gridviewCommon_PageIndexChanging(null, e2);
            }
            catch
            {
                // If the typed text is not a number or the page change fails, the first page is
                // shown; failures of that fallback are swallowed.
                try
                {
                    GridViewPageEventArgs e2 = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, e2);
                }
                catch
                {
                }
            }
        }
    }
}
