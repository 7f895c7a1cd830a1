/*
 * Serves the monthly settlement page. On first load it localizes the navigation labels and tab
 * headers and hides navigation entries that the user's permission bitmasks in session do not
 * allow. When CRRight2 grants the settlement right, it lists all monthly settlements in a paged
 * grid. ProcessMonthlySettlementsFind supplies the rows on first load and again on every page
 * change, since each paging step queries and rebinds. GridViewInit builds the columns once,
 * SetPager fills the custom pager row through Functions.GridViewPager, and RowCommand turns the
 * pager's go command into a page change.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_MonthlySettlement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing or non-numeric session language falls back to 3, here and again in the
            // paging handler.
            short iCurrentLanguage;
            //used to deal with languages,added in 2008-10-10
            try
            {
                iCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            #region 获取用户设置信息
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();
            // Page size comes from the user's saved setting and is applied before any binding, so
            // the first page already holds that many rows.
            gridviewCommon.PageSize = processSettingFind.Setting.RecordNumberPerPage;
            #endregion

            lblBankAccount.Text = uiMsg.get(iCurrentLanguage, "common.menu.BankAccount");
            lblBankStatements.Text = uiMsg.get(iCurrentLanguage, "common.CRM.BankStatements");
            lblReceiptCreate.Text = uiMsg.get(iCurrentLanguage, "common.CRM.ReceiptCreate");
            lblReceipList.Text = uiMsg.get(iCurrentLanguage, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = uiMsg.get(iCurrentLanguage, "common.CRM.CreatePayment");
            lblPaymentList.Text = uiMsg.get(iCurrentLanguage, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = uiMsg.get(iCurrentLanguage, "common.CRM.MonthlySettlement");
            lblReport.Text = uiMsg.get(iCurrentLanguage, "common.label.Report");

            tpMonthlySettlementRecord.HeaderText = uiMsg.get(iCurrentLanguage, "common.CRM.MonthlySettlementRecord");
            tpMonthlySettlementInfo.HeaderText = uiMsg.get(iCurrentLanguage, "common.CRM.MonthlySettlementInfo");
            tpConductMonthlySettlement.HeaderText = uiMsg.get(iCurrentLanguage, "common.CRM.ConductMonthlySettlement");
            tpMonthlySettlementList.HeaderText = uiMsg.get(iCurrentLanguage, "common.CRM.MonthlySettlementList");

            lblDataNotFound.Text = uiMsg.get(iCurrentLanguage, "common.message.NoDataFound");

            #region 导航栏权限控制
            // If any of the three permission values is missing from session, all six guarded
            // navigation entries are hidden at once and no bits are read.
            if (Session["CRRight"] == null || Session["CRRight2"] == null || Session["RPRight"] == null)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag5.Visible = false;
                tag6.Visible = false;
                tag8.Visible = false;
            }
            else
            {
                //模块权限控制下导航栏权限
                //银行账户管理权限//"000000000000000000000000000001"
                if ((int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
                {
                    // Each check masks one permission bit. The binary string is read in base 2, so
                    // a single 1 in the last place is the value 1, and the entry is hidden when
                    // CRRight has that bit clear.
                    tag2.Visible = false;
                }
                //收款单新建权限//"100000000000000000000000000000"
                if ((int.Parse(Session["CRRight2"].ToString()) & System.Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                //收款单查找权限//"100000000000000000000000000000" or "010000000000000000000000000000" or "001000000000000000000000000000"
                if ((int.Parse(Session["CRRight2"].ToString()) & System.Convert.ToInt32("100000000000000000000000000000", 2))
                    + (int.Parse(Session["CRRight2"].ToString()) & System.Convert.ToInt32("010000000000000000000000000000", 2))
                    + (int.Parse(Session["CRRight2"].ToString()) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    // Reached only when none of the three bits is set. The masks are disjoint
                    // single bits, so their sum is zero exactly when all three are clear, and
                    // holding any one of the rights keeps the entry visible.
                    tag4.Visible = false;
                }
                //付款单新建权限//"000000000000000000000100000000"
                if ((int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
                {
                    tag5.Visible = false;
                }
                //付款单查找权限//"000000000000000000000100000000" or "000000000000000000000010000000" or "000000000000000000000001000000"
                if ((int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000100000000", 2))
                    + (int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000010000000", 2))
                    + (int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                {
                    tag6.Visible = false;
                }
                //月度结账报告(RPRight的权限默认为10001101即为查看管理人，以他为标的)
                if ((int.Parse(Session["RPRight"].ToString()) & System.Convert.ToInt32("100000000000000000000000000000", 2))
                    + (int.Parse(Session["RPRight"].ToString()) & System.Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    // Uses the same sum-of-masks test on the two highest tested bits of RPRight.
                    tag8.Visible = false;
                }
            }
            #endregion


            #region 结账权限控制
            // The null test comes first, so int.Parse is never reached on a missing value. A
            // missing or zero CRRight2 hides the conduct-settlement tab and leaves the no-data
            // text set earlier.
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                tpConductMonthlySettlement.Visible = false;
            }
            else
            {
                //生成月度结账表//"000100000000000000000000000000"
                if ((int.Parse(Session["CRRight2"].ToString()) & System.Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    // When some CRRight2 bits are set but not this one, the label reports missing
                    // permission instead of missing data.
                    lblDataNotFound.Text = uiMsg.get(iCurrentLanguage, "common.message.NoViewPermission");
                    tpConductMonthlySettlement.Visible = false;
                }
                else
                {
                    //绑定表格中数据 
                    ProcessMonthlySettlementsFind processFind = new ProcessMonthlySettlementsFind();
                    // Settlements are queried without any filter, and the paging handler repeats
                    // the same call.
                    processFind.Invoke();
                    if (processFind.IsFound)
                    {
                        //设置数据不显示
                        divNodata.Visible = false;
                        //初始化表格
                        GridViewInit(uiMsg, iCurrentLanguage);
                        gridviewCommon.DataSource = processFind.ResultSet;
                        // DataKeyNames has to be set before DataBind, because the RowDataBound
                        // handler reads each row's MonthlySettlementID from DataKeys while the
                        // rows are bound.
                        gridviewCommon.DataKeyNames = new string[] { "MonthlySettlementID" };
                        gridviewCommon.DataBind();
                        // SetPager runs after DataBind because the pager row it fills exists only
                        // once the grid is bound. The total passed is the row count of the first
                        // table in the result.
                        SetPager(iCurrentLanguage, gridviewCommon, processFind.ResultSet.Tables[0].Rows.Count);
                    }
                    else
                    {
                        gridviewCommon.DataBind();
                        divNodata.Visible = true;
                    }
                }
            }
            #endregion

        }
    }

    /// <summary>
    /// 初始化表格
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        //结账月份
        BoundField bf_TargetMonth = new BoundField();
        // Columns appear left to right in the order added. TargetMonth is also the field the
        // paging handler looks for to tell whether these columns already exist.
        bf_TargetMonth.HeaderText = uiMsg.get(lang, "common.CRM.MonthSettlement");
        bf_TargetMonth.DataField = "TargetMonth";

        //操作人
        BoundField bf_CreatorName = new BoundField();
        bf_CreatorName.HeaderText = uiMsg.get(lang, "common.label.Operator");
        bf_CreatorName.DataField = "CreatorName";

        //操作时间
        BoundField bf_CreateTime = new BoundField();
        bf_CreateTime.HeaderText = uiMsg.get(lang, "common.label.OperatingTime");
        bf_CreateTime.DataField = "CreateTime";

        //将字段加入表格
        gridviewCommon.Columns.Add(bf_TargetMonth);
        gridviewCommon.Columns.Add(bf_CreatorName);
        gridviewCommon.Columns.Add(bf_CreateTime);
    }


    #region 表格行效果
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a data row passes that row's MonthlySettlementID to the client-side
            // MonthlySettlementEdit function. RowIndex counts within the current page, which is
            // also how DataKeys is indexed.
            e.Row.Attributes.Add("onclick", "javascript:MonthlySettlementEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    /// <summary>
    /// Looks up the pager template's labels and buttons by ID and hands them, with the total row
    /// count, to Functions.GridViewPager. When the grid has no bottom pager row, BottomPagerRow is
    /// null, the lookup throws, and the empty catch leaves the pager as it is. A control of another
    /// type is ignored the same way.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        //=============t_oa_pager============
        try
        {
            Label lblTotalRecords = (Label)gv.BottomPagerRow.FindControl("lblTotalRecords");
            Label lblPage = (Label)gv.BottomPagerRow.FindControl("lblPage");
            LinkButton lbtnFirst = (LinkButton)gv.BottomPagerRow.FindControl("lbtnFirst");
            LinkButton lbtnPrev = (LinkButton)gv.BottomPagerRow.FindControl("lbtnPrev");
            LinkButton lbtnNext = (LinkButton)gv.BottomPagerRow.FindControl("lbtnNext");
            LinkButton lbtnLast = (LinkButton)gv.BottomPagerRow.FindControl("lbtnLast");
            Button btnGo = (Button)gv.BottomPagerRow.FindControl("btnGo");
            Label lblJump = (Label)gv.BottomPagerRow.FindControl("lblJump");
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }
    //翻页
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageSize is not set again here; the grid keeps the value from the first load in view
        // state.
        gridviewCommon.PageIndex = e.NewPageIndex;

        short iCurrentLanguage;
        //used to deal with languages,added in 2008-10-10
        try
        {
            iCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLanguage = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessMonthlySettlementsFind processFind = new ProcessMonthlySettlementsFind();
        processFind.Invoke();
        if (processFind.IsFound)
        {
            //设置数据不显示
            divNodata.Visible = false;
            // Columns added on an earlier request may still be in the collection, and this check
            // keeps GridViewInit from adding a second set.
            if (!gridviewCommon.Columns.OfType<BoundField>().Any(c => c.DataField == "TargetMonth"))
            {
                GridViewInit(uiMsg, iCurrentLanguage);
            }
            gridviewCommon.DataSource = processFind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "MonthlySettlementID" };
            gridviewCommon.DataBind();
            TextBox txt_PageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            // The page-number box shows the 1-based page, so PageIndex 2 displays 3.
            txt_PageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(iCurrentLanguage, gridviewCommon, processFind.ResultSet.Tables[0].Rows.Count);

        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The pager's go button raises this command; any other command name is ignored here.
        if (e.CommandName == "go")//page
        {
            try
            {
                TextBox txt_PageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");//获取第几页
                int i = int.Parse(txt_PageNum.Text);
                // The typed number is 1-based and page indexes are 0-based, so entering 3 asks for
                // index 2.
                GridViewPageEventArgs s = new GridViewPageEventArgs(i - 1);
                //调用翻页方法  
                gridviewCommon_PageIndexChanging(null, s);
            }
            catch
            {
                try
                {
                    // Text that is not a number, or any other failure in the first jump, falls
                    // back to the first page. A failure here too is swallowed.
                    GridViewPageEventArgs s = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, s);
                }
                catch
                {
                }
            }
        }
    }
    #endregion
}
