/*
 * Builds a localized income and expenditure statement page for the CRM area. On first load it
 * fills captions, report-cycle choices and a bank account list, binds two profit trend charts, and
 * hides navigation tags, buttons and chart tabs according to permission bit masks held in session.
 * Pressing OK turns the chosen date and cycle into a half-open period, runs four report queries
 * (opening balances, income, expenditure, closing balances) and renders the results as a
 * server-side table. Export runs the same queries through getExcelContent, which builds an HTML
 * table, and passes it to CommonTool.ExportToExcel under a file name based on the period. Both
 * handlers read the session values oaCurrentLanguage and oaUserID and the controls filled on first
 * load.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using FenlaNor.BusinessLogic;
using System.Drawing;

public partial class CRM_FinancialStatement : System.Web.UI.Page
{
    /// <summary>
    /// All of its work happens only on the first request. The click handlers later read the
    /// dropdown selections and date text that this code fills, relying on control state kept across
    /// postbacks rather than on this code running again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {        
        if (!IsPostBack)
        {
            int languageType = 0;
            // The language code comes from session as text. If the key is missing or its text does
            // not parse as a short, the catch falls back to language 3. In the report handlers
            // that value also selects the DataValue3 and sDataValue3 columns.
            try
            {
                languageType = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageType = 3;
            }
            
            // Every caption on this page is looked up through this manager by language code and
            // message key.
            UIMessageManager manager = UIMessageManager.getInstance();

            //取得系統 设定檔
            FenlaNor.Common.Setting selectSetting = new FenlaNor.Common.Setting();
            // The setting lookup is keyed by the user ID held in session, so oaUserID must be
            // present for the page to load.
            selectSetting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind processSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
            processSettingFind.Setting = selectSetting;
            // GetValidSetting fills processSettingFind.Setting. Its EnablePrivateBankAccount flag
            // is used below both to load the account list and to hide the profit tabs.
            processSettingFind.GetValidSetting();


            // Menu captions are set once here. The permission checks further down only switch
            // controls off; they never change these texts.
            lblBankAccount.Text = manager.get(languageType, "common.menu.BankAccount");
            lblBankStatements.Text = manager.get(languageType, "common.CRM.BankStatements");
            lblReceiptCreate.Text = manager.get(languageType, "common.CRM.ReceiptCreate");
            lblReceipList.Text = manager.get(languageType, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = manager.get(languageType, "common.CRM.CreatePayment");
            lblPaymentList.Text = manager.get(languageType, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = manager.get(languageType, "common.CRM.MonthlySettlement");
            lblReport.Text = manager.get(languageType, "common.label.Report");

            // Headers of the two report tabs.
            tpIncomeExpenditureReport.HeaderText = manager.get(languageType, "common.CRM.IncomeExpenditureReport");
            tpIncomeExpenditureDetails.HeaderText = manager.get(languageType, "common.CRM.IncomeExpenditureDetails");


            lblQueryConditions.Text = manager.get(languageType, "common.label.QueryConditions");

            // The caption and the colon come from two separate keys, so the colon character is
            // localized as well.
            lblDate.Text = manager.get(languageType, "common.label.PleaseSelect") + manager.get(languageType, "common.label.Colon");
            lblStatisticsCycle.Text = manager.get(languageType, "common.label.StatisticsCycle") + manager.get(languageType, "common.label.Colon");

            btnOK.Text = manager.get(languageType, "common.button.OK");
            btnExport.Text = manager.get(languageType, "common.button.Export");

            // Marking the box readonly in the browser leaves the calendar extender as the way to
            // change the date. The text still posts back, and DateTime.Parse reads it in
            // btnOK_Click, btnExport_Click and getExcelContent.
            txtDate.Attributes.Add("readonly","true");
            lblOurBankAccount.Text = manager.get(languageType, "common.menu.BankAccount") + manager.get(languageType, "common.label.Colon");

            // The extender format and the initial text use the same yyyy/MM/dd pattern, so a
            // default date and a picked date have one shape for parsing.
            CalendarExtenderDate.Format = "yyyy/MM/dd";
            txtDate.Text = DateTime.Now.ToString("yyyy/MM/dd");

            // The item values 1, 2 and 3 are the cycle codes that every handler below compares as
            // strings: 1 selects a calendar month, 2 a calendar quarter and 3 a calendar year.
            dropStatisticsCycle.Items.Add(new ListItem(manager.get(languageType, "common.label.MonthlyReport"), "1"));
            dropStatisticsCycle.Items.Add(new ListItem(manager.get(languageType, "common.label.QuarterlyReport"), "2"));
            dropStatisticsCycle.Items.Add(new ListItem(manager.get(languageType, "common.label.AnnualReport"), "3"));


            //銀行区分設定
            Functions.DropAccountInit(dropOurBankAccount, "00000000-0000-0000-0000-000000000000", true, processSettingFind.Setting.EnablePrivateBankAccount);
            // The blank entry is inserted after DropAccountInit so that it lands at index 0 and
            // becomes the default selection. Its empty value is what the report queries receive
            // until the user picks an account.
            dropOurBankAccount.Items.Insert(0, (new ListItem("", "")));

            // Each tab header joins the table title and the period word with a spaced dash.
            tpProfit.HeaderText = manager.get(languageType, "common.CRM.ProfitTrendTable") + " - " + manager.get(languageType, "common.label.Monthly");
            tpProfit2.HeaderText = manager.get(languageType, "common.CRM.ProfitTrendTable") + " - " + manager.get(languageType, "common.label.Annual");


            //---------------------------------------------------
            // 利潤推移表
            DataTable dt = null;
            // CreateDataTable returns at most 12 rows sorted by Date. Binding reads the column
            // names assigned to the series below, so those names must match the ones
            // CreateDataTable adds.
            dt = CreateDataTable();
            ChartProfit.DataSource = dt; 

            // Series 0, 1 and 2 must already exist on the chart. They are mapped to income,
            // expenditure and the income-minus-expenditure column in that order.
            ChartProfit.Series[0].YValueMembers = "Volume1";                
            ChartProfit.Series[1].YValueMembers = "Volume2";
            ChartProfit.Series[2].YValueMembers = "Volume3";
              
            ChartProfit.Series[0].Name = manager.get(languageType, "common.report.TheIncome");
            ChartProfit.Series[1].Name = manager.get(languageType, "common.report.Expenditures");
            ChartProfit.Series[2].Name = manager.get(languageType, "common.CRM.Profit");
                      
            // #VAL is a chart keyword that shows each point's Y value as its tooltip.
            ChartProfit.Series[0].ToolTip = "#VAL";
            ChartProfit.Series[1].ToolTip = "#VAL";
            ChartProfit.Series[2].ToolTip = "#VAL";

            // X values come from the Date column, which holds the TargetMonth text of each
            // settlement row.
            ChartProfit.Series[0].XValueMember = "Date";

            // DataBind must come after the member and name assignments, because it reads them to
            // build the points.
            ChartProfit.DataBind();


            // 年度推移表
            DataTable dt2 = null;
            // Same binding as the monthly chart, but CreateDataTable2 limits the source to 6 rows
            // from the by-year query.
            dt2 = CreateDataTable2();
            ChartProfit2.DataSource = dt2;

            ChartProfit2.Series[0].YValueMembers = "Volume1";
            ChartProfit2.Series[1].YValueMembers = "Volume2";
            ChartProfit2.Series[2].YValueMembers = "Volume3";

            ChartProfit2.Series[0].Name = manager.get(languageType, "common.report.TheIncome");
            ChartProfit2.Series[1].Name = manager.get(languageType, "common.report.Expenditures");
            ChartProfit2.Series[2].Name = manager.get(languageType, "common.CRM.Profit");

            ChartProfit2.Series[0].ToolTip = "#VAL";
            ChartProfit2.Series[1].ToolTip = "#VAL";
            ChartProfit2.Series[2].ToolTip = "#VAL";

            ChartProfit2.Series[0].XValueMember = "Date";

            ChartProfit2.DataBind();

            //---------------------------------------------------
            //權限開啟
            if (Session["CRRight"] == null || Session["CRRight2"] == null || Session["RPRight"] == null)
            {
                // If any one of the three permission values is absent, all six tags are hidden at
                // once and none of the values is parsed. Otherwise each value must hold integer
                // text for int.Parse.
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag5.Visible = false;
                tag6.Visible = false;
                tag7.Visible = false;
            }
            else
            {
                //1 银行举措查询  CR2
                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
                {
                    // Reached when bit 0 of CRRight is clear. That bit is the last character of
                    // the 30-digit mask, value 1. Convert.ToInt32 with base 2 turns each mask
                    // string into an int, and an AND result of zero means the user lacks that bit.
                    tag2.Visible = false;
                }
                //2 受领书制作   CR3
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    // The leading 1 of a 30-digit mask is bit 29, value 536870912. When CRRight2
                    // lacks it, this tag is hidden.
                    tag3.Visible = false;
                }
                //3 受领书参考   CR3
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0 &&
                        (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0 &&
                        (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    // Hidden only when bits 29, 28 and 27 of CRRight2 are all clear; holding any
                    // one of them keeps the tag visible. The first of these bits is the one that
                    // governs tag3, so tag4 is visible whenever tag3 is.
                    tag4.Visible = false;
                }
                //4 支出制作   CR2
                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
                {
                    // Checks bit 8 of CRRight, value 256.
                    tag5.Visible = false;
                }
                //5 电话账单输入  CR2 , 电话账单过账发订单  CR7 ,参考  CR2
                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0 &&
                    (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0 &&
                    (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                {
                    // Hidden only when bits 8, 7 and 6 of CRRight (values 256, 128 and 64) are all
                    // clear, so this tag stays visible whenever tag5 does. Example: CRRight = 64
                    // gives 64 & 256 = 0, which hides tag5, but 64 & 64 = 64, which keeps tag6.
                    tag6.Visible = false;
                }
                //6 月次结算  CR5
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    // Checks bit 26 of CRRight2, the 1 in the fourth place of the mask, value
                    // 67108864.
                    tag7.Visible = false;
                }
            }

            if (processSettingFind.Setting.EnablePrivateBankAccount == false)
            {
                // Every check on these tabs only sets Visible to false and never back to true. A
                // tab hidden here therefore stays hidden whatever the checks below find, and the
                // order of the checks does not change the outcome.
                this.tpProfit.Visible = false;
                this.tpProfit2.Visible = false;
            }

            if (Session["RPRight"] == null)
            {
                // Without RPRight the report can be neither run nor exported: both buttons
                // disappear, the two dropdowns are locked, and both profit tabs are hidden too.
                btnOK.Visible = false;
                btnExport.Visible = false;
                dropOurBankAccount.Enabled = false;
                dropStatisticsCycle.Enabled = false;

                //5 利润推移表
                this.tpProfit.Visible = false;
                this.tpProfit2.Visible = false;
            }
            else
            {
                //RP3 月次报表参考
                if ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    // Bit 29 of RPRight governs running the report. Without it the page still
                    // shows, but no query can be started from it.
                    btnOK.Visible = false;
                    btnExport.Visible = false;
                    dropOurBankAccount.Enabled = false;
                    dropStatisticsCycle.Enabled = false;
                }

                //RP2
                if ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    //5 利润推移表
                    this.tpProfit.Visible = false;
                    // Bit 28 of RPRight governs the two profit trend tabs on its own, so a user
                    // can hold either right without the other.
                    this.tpProfit2.Visible = false;
                }
            }

        }
    }

    /*----------------------------*/
    // 利润推移表（月度）：显示最近12个月-图表部分
    /*----------------------------*/
    private DataTable CreateDataTable()
    {
        // 创建利润推移表DataSource
        DataTable dt = new DataTable();
        // Columns added by name alone get the string type. The decimal values assigned below are
        // therefore stored as text, and the Date sort compares strings.
        dt.Columns.Add("Date");                   // 年月
        dt.Columns.Add("Volume1");
        dt.Columns.Add("Volume2");
        dt.Columns.Add("Volume3");

        DataRow dr;

        // Counts copied rows so that the loop can stop after the twelfth.
        int totalCount = 0;
        
        //////月度结算表数据
        FenlaNor.BusinessLogic.ProcessMonthlySettlementsFind processMonthlySettlementsFind = new FenlaNor.BusinessLogic.ProcessMonthlySettlementsFind();
        // Invoke is given no filter here. IsFound and ResultSet are read afterwards, and only the
        // first table of the result set is used.
        processMonthlySettlementsFind.Invoke();
        if (processMonthlySettlementsFind.IsFound)
        {
            foreach (System.Data.DataRow row in processMonthlySettlementsFind.ResultSet.Tables[0].Rows)
            {                    
                dr = dt.NewRow();
                // The TargetMonth text becomes the X value, and its character order decides the
                // sort below.
                dr["Date"] = row["TargetMonth"].ToString();
                dr["Volume1"] = decimal.Parse(row["Income"].ToString());
                dr["Volume2"] = decimal.Parse(row["Expenditure"].ToString());
                // Volume3 is income minus expenditure of the same row; for example, Income 500 and
                // Expenditure 320 give 180. decimal.Parse throws if either column's text is empty
                // or not numeric.
                dr["Volume3"] = decimal.Parse(row["Income"].ToString()) - decimal.Parse(row["Expenditure"].ToString());
            
                dt.Rows.Add(dr);
                totalCount++;
                // The cap counts rows in the order the query returns them, before sorting. Which
                // 12 rows appear therefore depends on that order; the sort below only rearranges
                // the rows already taken.
                if (totalCount >= 12) { break; }
             }          
        }


        // 按照年月升序排列 使用DataView排序
        DataView dataView = dt.DefaultView;
        // Sorting through the default view and copying with ToTable gives the chart a new table
        // whose rows are already in ascending Date order.
        dataView.Sort = "Date Asc";
        DataTable newTable = dataView.ToTable();
        return newTable;
    }

    /*----------------------------*/
    // 利润推移表（年度）：显示最近6年-图表部分
    /*----------------------------*/
    private DataTable CreateDataTable2()
    {
        // 创建利润推移表DataSource
        DataTable dt = new DataTable();
        // Same layout as CreateDataTable. Here the Date column takes each row's TargetMonth from
        // the by-year query.
        dt.Columns.Add("Date");                   // 年月
        dt.Columns.Add("Volume1");
        dt.Columns.Add("Volume2");
        dt.Columns.Add("Volume3");

        DataRow dr;

        int totalCount = 0;

        //////月度结算表数据
        FenlaNor.BusinessLogic.ProcessMonthlySettlementsFindbyYear processMonthlySettlementsFindbyYear = new FenlaNor.BusinessLogic.ProcessMonthlySettlementsFindbyYear();
        // Rows come from the by-year settlement query, and only its first table is read.
        processMonthlySettlementsFindbyYear.Invoke();
        if (processMonthlySettlementsFindbyYear.IsFound)
        {
            foreach (System.Data.DataRow row in processMonthlySettlementsFindbyYear.ResultSet.Tables[0].Rows)
            {
                dr = dt.NewRow();
                dr["Date"] = row["TargetMonth"].ToString();
                dr["Volume1"] = decimal.Parse(row["Income"].ToString());
                dr["Volume2"] = decimal.Parse(row["Expenditure"].ToString());
                dr["Volume3"] = decimal.Parse(row["Income"].ToString()) - decimal.Parse(row["Expenditure"].ToString());

                dt.Rows.Add(dr);
                totalCount++;
                // Stops after six rows taken in query order; the ascending sort below then orders
                // those six.
                if (totalCount >= 6) { break; }
            }
        }

        // 按照年月升序排列 使用DataView排序
        DataView dataView = dt.DefaultView;
        dataView.Sort = "Date Asc";
        DataTable newTable = dataView.ToTable();
        return newTable;
    }


    /// <summary>
    /// Builds the on-screen statement in four numbered sections. Each section has a bold header row
    /// whose amount cell is a Label, filled in only after the rows beneath it have been summed. The
    /// finished table is added to divControls at the end. Because the table is created only in this
    /// handler, it belongs to this response alone; a later postback does not rebuild it unless OK
    /// is pressed again.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int languageType = 0;
        // Same language fallback as on first load: a missing or unparsable session value gives
        // language 3.
        try
        {
            languageType = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            languageType = 3;
        }

        UIMessageManager manager = UIMessageManager.getInstance();

        

        // The text was written as yyyy/MM/dd. DateTime.Parse reads it back, and only its year and
        // month are used below.
        DateTime dtPara = DateTime.Parse(txtDate.Text);

        // Both bounds start as the current time and stay that way only if the cycle value matches
        // none of 1, 2 or 3.
        DateTime dtStartTime = DateTime.Now;
        DateTime dtEndTime = DateTime.Now;
        if (dropStatisticsCycle.SelectedValue == "1")//月
        {
            // Monthly: the start is the first day of the chosen month and the end is the first day
            // of the next month. AddMonths carries the year over, so a December date gives an end
            // of January 1 of the following year.
            dtStartTime = new DateTime(dtPara.Year, dtPara.Month, 1, 0, 0, 0);
            dtPara = dtPara.AddMonths(1);
            dtEndTime = new DateTime(dtPara.Year, dtPara.Month, 1, 0, 0, 0);
        }
        else if (dropStatisticsCycle.SelectedValue == "2")//四半期
        {
            // Quarterly: months 1–3, 4–6, 7–9 and 10–12 map to quarters starting in January,
            // April, July and October. For example, month 5 gives April 1 to July 1. The end is
            // always the first day after the quarter.
            if (dtPara.Month >= 1 && dtPara.Month < 4)
            {
                dtStartTime = new DateTime(dtPara.Year, 1, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 4, 1, 0, 0, 0);   
            }
            else if (dtPara.Month >= 4 && dtPara.Month < 7)
            {
                dtStartTime = new DateTime(dtPara.Year, 4, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 7, 1, 0, 0, 0);
            }
            else if (dtPara.Month >= 7 && dtPara.Month < 10)
            {
                dtStartTime = new DateTime(dtPara.Year, 7, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 10, 1, 0, 0, 0);
            }
            else if (dtPara.Month >= 10 && dtPara.Month <= 12)
            {
                dtStartTime = new DateTime(dtPara.Year, 10, 1, 0, 0, 0);
                // The fourth quarter ends on January 1 of the next year, hence Year + 1.
                dtEndTime = new DateTime(dtPara.Year + 1, 1, 1, 0, 0, 0);
            }

        }
        else if (dropStatisticsCycle.SelectedValue == "3")//年
        {
            // Annual: from January 1 of the chosen year up to January 1 of the next.
            dtStartTime = new DateTime(dtPara.Year, 1, 1, 0, 0, 0);
            dtEndTime = new DateTime(dtPara.Year + 1, 1, 1, 0, 0, 0);
        }



        //取得系統 设定檔
        FenlaNor.Common.Setting selectSetting = new FenlaNor.Common.Setting();
        // The setting is read again on each click, because nothing from first load is kept in
        // fields.
        selectSetting.EndUserID = Session["oaUserID"].ToString();
        FenlaNor.BusinessLogic.ProcessSettingFind processSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
        processSettingFind.Setting = selectSetting;
        processSettingFind.GetValidSetting();


        lblCompany.Text = manager.get(languageType, "common.administration.CompanyName") + manager.get(languageType, "common.label.Colon");
        lblStatisticsCycle1.Text = manager.get(languageType, "common.label.StatisticsCycle") + manager.get(languageType, "common.label.Colon");
        // The displayed end is the exclusive bound, the first day of the next period. For example,
        // a March monthly report reads yyyy/03/01 - yyyy/04/01.
        lblStatisticsCycle1Value.Text = dtStartTime.ToString("yyyy/MM/dd") + " - " + dtEndTime.ToString("yyyy/MM/dd");

        FenlaNor.Common.Company selectCompany = new FenlaNor.Common.Company();
        // Only the company flagged IsMaster is requested. Its name is shown when found; otherwise
        // lblCompanyValue is left unchanged.
        selectCompany.IsMaster = true;
        FenlaNor.BusinessLogic.ProcessCompanysFind processCompanysFind = new FenlaNor.BusinessLogic.ProcessCompanysFind();
        processCompanysFind.Company = selectCompany;
        processCompanysFind.Invoke();
        if (processCompanysFind.IsFound)
        {
            lblCompanyValue.Text = processCompanysFind.Company.CompanyName;
        }

        // A new table is built on every click, with a one-pixel border and one-pixel padding and
        // spacing.
        Table table = new Table();

        table.BorderWidth = 1;
        table.CellPadding = 1;
        table.CellSpacing = 1;

        // The first row holds the two bold column captions, item and amount.
        TableRow row = new TableRow();
        TableCell cell = new TableCell();

        Label lable = new Label();
        lable.Text = manager.get(languageType, "common.report.Project");
        lable.Font.Bold = true;
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        lable = new Label();
        lable.Text = manager.get(languageType, "common.CRM.Amount");
        lable.Font.Bold = true;
        cell = new TableCell();
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        table.Rows.Add(row);


        row = new TableRow();
        cell = new TableCell();
        lable = new Label();
        // Section headers carry a hand-written number prefix, 1 to 4, in the order the sections
        // are added.
        lable.Text = "1." + manager.get(languageType, "common.report.BeginningFundBalances");
        lable.Font.Bold = true;
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        // lblSum is placed in the header row now but receives its text only after the account rows
        // below have been added. Because the table holds a reference to the label, the later
        // assignment still shows in the header.
        Label lblSum = new Label();
        lblSum.Font.Bold = true;
        cell = new TableCell();
        cell.Controls.Add(lblSum);
        row.Controls.Add(cell);

        table.Rows.Add(row);


        #region 4.期首资金余额
        FenlaNor.BusinessLogic.ProcessReportsFindF11 processReportsFindF11 = new FenlaNor.BusinessLogic.ProcessReportsFindF11();
        processReportsFindF11.StartTime = dtStartTime;
        // Each query gets the exclusive end minus one second, which turns the half-open period
        // into one ending at 23:59:59 on its last day. For example, a March monthly report ends at
        // March 31 23:59:59.
        processReportsFindF11.EndTime = dtEndTime.AddSeconds(-1);
        // This query takes the selected account through a property named BankAccount, while the
        // other three queries use BankAccountID. All of them get the same dropdown value.
        processReportsFindF11.BankAccount = dropOurBankAccount.SelectedValue;
        processReportsFindF11.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF11.Invoke();
        if (processReportsFindF11.IsFound)
        {
            decimal dcSum = 0;
            foreach (System.Data.DataRow bankRow in processReportsFindF11.ResultSet.Tables[0].Rows)
            {
                row = new TableRow();

                cell = new TableCell();
                lable = new Label();
                // Each account row shows DepositBank and the account number passed through
                // Functions.HidePartString, padded with four &nbsp; entities.
                lable.Text = bankRow["DepositBank"].ToString() + "-" + Functions.HidePartString(bankRow["AccountNumber"].ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;";
                cell.Controls.Add(lable);
                row.Controls.Add(cell);

                lable = new Label();
                cell = new TableCell();
                // Rows flagged T show Amount plus AccountAmount; other rows show AccountAmount
                // alone. The same figure is added to the section total. For example, flag T with
                // Amount 200 and AccountAmount 1000 gives 1200.
                if (bankRow["Flag"].ToString() == "T")
                {
                    lable.Text = (decimal.Parse(bankRow["Amount"].ToString())
                            + decimal.Parse(bankRow["AccountAmount"].ToString())).ToString();
                    dcSum += (decimal.Parse(bankRow["Amount"].ToString()) + decimal.Parse(bankRow["AccountAmount"].ToString()));
                }
                else
                {
                    lable.Text = (decimal.Parse(bankRow["AccountAmount"].ToString())).ToString();
                    dcSum += (decimal.Parse(bankRow["AccountAmount"].ToString()));
                }
                cell.Controls.Add(lable);
                row.Controls.Add(cell);

                table.Rows.Add(row);
            }
            // The section total is set only when the query finds rows. Otherwise the header amount
            // stays blank, whereas the income and expenditure sections show 0.0 in that case.
            lblSum.Text = dcSum.ToString(); 
        }
        #endregion

        row = new TableRow();
        cell = new TableCell();
        lable = new Label();
        lable.Text = "2." + manager.get(languageType, "common.report.TheIncome");
        lable.Font.Bold = true;
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        // Each section needs a fresh lblSum. Reusing the previous label would overwrite the total
        // already placed in the earlier header.
        lblSum = new Label();
        lblSum.Font.Bold = true;
        cell = new TableCell();
        cell.Controls.Add(lblSum);
        row.Controls.Add(cell);

        table.Rows.Add(row);

        #region 3.本期收入
        FenlaNor.BusinessLogic.ProcessReportsFindF12 processReportsFindF12 = new FenlaNor.BusinessLogic.ProcessReportsFindF12();
        processReportsFindF12.StartTime = dtStartTime;
        processReportsFindF12.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF12.BankAccountID = dropOurBankAccount.SelectedValue;        
        processReportsFindF12.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF12.Invoke();
        if (processReportsFindF12.IsFound)
        {
            // dcSum totals the whole income section and dcSum2 the current category. lblSum2 is
            // the amount label of the category header added most recently.
            decimal dcSum = 0;
            decimal dcSum2 = 0;

            Label lblSum2 = new Label();

            // id tracks the category of the previous row. Rows are grouped only when equal ids are
            // adjacent, so the query order must keep each category's rows together; otherwise a
            // category header would appear more than once.
            string id = string.Empty;
            foreach (System.Data.DataRow bigItemRow in processReportsFindF12.ResultSet.Tables[0].Rows)
            {
                if (id != bigItemRow["id"].ToString())//增加大项科目
                {
                    // Closes the previous category: its header label gets the running subtotal,
                    // and a new label is created for the header about to be added. Example: with
                    // rows A 100, A 50, B 30, the arrival of B sets A's header to 150 here, and
                    // B's 30 is set after the loop.
                    if (id != string.Empty)//非第一项合计
                    {
                        lblSum2.Text = dcSum2.ToString();
                        lblSum2 = new Label();
                    }

                    id = bigItemRow["id"].ToString();
                    dcSum2 = 0;

                    row = new TableRow();
                    cell = new TableCell();
                    lable = new Label();
                    // Language codes 1 to 5 pick the matching DataValue column for the category
                    // name; any other code leaves the label empty.
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["DataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["DataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["DataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["DataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["DataValue5"].ToString();
                            break;
                    }
                    lable.Font.Bold = true;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    cell = new TableCell();
                    // lblSum2 is added now without text. It is filled when the next category
                    // begins or after the loop ends.
                    lblSum2.Font.Bold = true;
                    cell.Controls.Add(lblSum2);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);

                    //增加小项科目

                    row = new TableRow();

                    cell = new TableCell();
                    lable = new Label();
                    // The first row of a new category is also its first subcategory row, so the
                    // subcategory line is written here as well as in the else branch.
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }
                    // Subcategory names are prefixed with two dashes to indent them under their
                    // category.
                    lable.Text = "--" + lable.Text;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    lable = new Label();
                    cell = new TableCell();
                    HyperLink hl = new HyperLink();
                    hl.Text = bigItemRow["Amount"].ToString();
                    // The amount links to a client-side IncomeExpenditureList call that receives
                    // the subcategory, the start year and month, and the exclusive end year and
                    // month, unpadded. For example, a quarter starting in April passes months 4
                    // and 7.
                    hl.NavigateUrl = "javascript:IncomeExpenditureList('" + bigItemRow["IncomeSubcategory"].ToString() 
                        + "','" + dtStartTime.Year.ToString() + "','" + dtStartTime.Month 
                        + "','" + dtEndTime.Year + "','" + dtEndTime.Month + "')";
                    // Each amount counts toward both the section total and the current category's
                    // subtotal.
                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());             
                    cell.Controls.Add(hl);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);
                }
                else//增加小项科目
                {
                    // Same subcategory row as above, for the further rows of the current category.
                    // It adds no header and leaves lblSum2 untouched.
                    row = new TableRow();

                    cell = new TableCell();
                    lable = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }
                    lable.Text = "--" + lable.Text;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    lable = new Label();
                    cell = new TableCell();
                    HyperLink hl = new HyperLink();
                    hl.Text = bigItemRow["Amount"].ToString();
                    hl.NavigateUrl = "javascript:IncomeExpenditureList('" + bigItemRow["IncomeSubcategory"].ToString()
                        + "','" + dtStartTime.Year.ToString() + "','" + dtStartTime.Month
                        + "','" + dtEndTime.Year + "','" + dtEndTime.Month + "')";
                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString()); 
                    cell.Controls.Add(hl);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);
                }
            }
            // After the loop, the last category's header label still has no text, so its subtotal
            // is set here together with the section total.
            lblSum2.Text = dcSum2.ToString();
            lblSum.Text = dcSum.ToString();
        }
        else
        {
            // With no income rows, the section header shows 0.0 and no category rows follow.
            lblSum.Text = "0.0";
        }



        #endregion

        #region 5.本期支出
        row = new TableRow();
        cell = new TableCell();
        lable = new Label();
        lable.Text = "3." + manager.get(languageType, "common.report.Expenditures");
        lable.Font.Bold = true;
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        // A fresh label, for the same reason as in the income section.
        lblSum = new Label();
        lblSum.Font.Bold = true;
        cell = new TableCell();
        cell.Controls.Add(lblSum);
        row.Controls.Add(cell);

        table.Rows.Add(row);    


        // The expenditure query gets the same period, account and setting flag as the income
        // query.
        FenlaNor.BusinessLogic.ProcessReportsFindF13 processReportsFindF13 = new FenlaNor.BusinessLogic.ProcessReportsFindF13();
        processReportsFindF13.StartTime = dtStartTime;
        processReportsFindF13.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF13.BankAccountID = dropOurBankAccount.SelectedValue;
        processReportsFindF13.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF13.Invoke();
        if (processReportsFindF13.IsFound)
        {            

            // Same grouping and delayed-subtotal scheme as the income section.
            decimal dcSum = 0;
            decimal dcSum2 = 0;

            Label lblSum2 = new Label();

            string id = string.Empty;


            foreach (System.Data.DataRow bigItemRow in processReportsFindF13.ResultSet.Tables[0].Rows)
            {
                if (id != bigItemRow["id"].ToString())
                {
                    if (id != string.Empty)//非第一项合计
                    {
                        lblSum2.Text = dcSum2.ToString();
                        lblSum2 = new Label();
                    }

                    id = bigItemRow["id"].ToString();
                    dcSum2 = 0;

                    row = new TableRow();
                    cell = new TableCell();
                    lable = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["DataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["DataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["DataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["DataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["DataValue5"].ToString();
                            break;
                    }
                    lable.Font.Bold = true;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    cell = new TableCell();
                    lblSum2.Font.Bold = true;
                    cell.Controls.Add(lblSum2);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);

                    //增加小项科目

                    row = new TableRow();

                    cell = new TableCell();
                    lable = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }
                    lable.Text = "--" + lable.Text;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    lable = new Label();
                    cell = new TableCell();
                    HyperLink hl = new HyperLink();
                    hl.Text = bigItemRow["Amount"].ToString();
                    // The link passes ExpenditureSubcategory. Its period arguments are the same as
                    // those of the income links.
                    hl.NavigateUrl = "javascript:IncomeExpenditureList('" + bigItemRow["ExpenditureSubcategory"].ToString()
                        + "','" + dtStartTime.Year.ToString() + "','" + dtStartTime.Month
                        + "','" + dtEndTime.Year + "','" + dtEndTime.Month + "')";
                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());             
                    cell.Controls.Add(hl);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);
                }
                else
                {
                    row = new TableRow();

                    cell = new TableCell();
                    lable = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lable.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lable.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lable.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lable.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lable.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }
                    lable.Text = "--" + lable.Text;
                    cell.Controls.Add(lable);
                    row.Controls.Add(cell);

                    lable = new Label();

                    cell = new TableCell();
                    HyperLink hl = new HyperLink();
                    hl.Text=bigItemRow["Amount"].ToString();
                    hl.NavigateUrl = "javascript:IncomeExpenditureList('" + bigItemRow["ExpenditureSubcategory"].ToString()
                        + "','" + dtStartTime.Year.ToString() + "','" + dtStartTime.Month
                        + "','" + dtEndTime.Year + "','" + dtEndTime.Month + "')";
                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());             
                    cell.Controls.Add(hl);
                    row.Controls.Add(cell);

                    table.Rows.Add(row);
                }
            }
            lblSum2.Text = dcSum2.ToString();
            lblSum.Text = dcSum.ToString();
        }
        else
        {
            // With no expenditure rows, the header shows 0.0.
            lblSum.Text = "0.0";
        }
        #endregion

        row = new TableRow();
        cell = new TableCell();
        lable = new Label();
        lable.Text = "4." + manager.get(languageType, "common.report.ClosingBalanceFunds");
        lable.Font.Bold = true;
        cell.Controls.Add(lable);
        row.Controls.Add(cell);

        lblSum = new Label();
        lblSum.Font.Bold = true;
        cell = new TableCell();
        cell.Controls.Add(lblSum);
        row.Controls.Add(cell);

        table.Rows.Add(row);

        #region 2.期末资金余额
        // The closing query again uses the period shortened by one second and the selected
        // account.
        FenlaNor.BusinessLogic.ProcessReportsFindF14 processReportsFindF14 = new FenlaNor.BusinessLogic.ProcessReportsFindF14();
        processReportsFindF14.StartTime = dtStartTime;
        processReportsFindF14.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF14.BankAccountID = dropOurBankAccount.SelectedValue;
        processReportsFindF14.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF14.Invoke();
        if (processReportsFindF14.IsFound)
        {
            decimal dcSum = 0;
            foreach (System.Data.DataRow bankRow in processReportsFindF14.ResultSet.Tables[0].Rows)
            {
                row = new TableRow();

                cell = new TableCell();
                lable = new Label();
                // Closing rows show DepositBank and the account number through HidePartString,
                // without the padding used in the opening section.
                lable.Text = bankRow["DepositBank"].ToString() + "-" + Functions.HidePartString(bankRow["AccountNumber"].ToString());
                cell.Controls.Add(lable);
                row.Controls.Add(cell);

                lable = new Label();
                cell = new TableCell();
                // Closing balances use AccountAmount alone; unlike the opening section, there is
                // no Flag check here.
                lable.Text = bankRow["AccountAmount"].ToString();
                dcSum += decimal.Parse(bankRow["AccountAmount"].ToString());
                cell.Controls.Add(lable);
                row.Controls.Add(cell);

                table.Rows.Add(row);
            }
            lblSum.Text = dcSum.ToString();
        }
        #endregion



    
        // The table is attached only now, after all four sections and their delayed totals have
        // been filled in.
        divControls.Controls.Add(table);
    }


 

    /// <summary>
    /// Builds the HTML first and then derives the file name from the same date and cycle.
    /// getExcelContent computes the report period on its own, so the two stay consistent only while
    /// both read the same controls.
    /// </summary>
    protected void btnExport_Click(object sender, EventArgs e)
    {
        string html = getExcelContent();
        String fileName = "IncomeExpenditureReport-";
        // The date text is parsed again here, only for naming the file.
        DateTime dtPara = DateTime.Parse(txtDate.Text);
        if (dropStatisticsCycle.SelectedValue == "1")//月
        {
            // Monthly names use the year and the unpadded month, so a May date gives
            // IncomeExpenditureReport- followed by the year, a dash and 5.
            fileName += dtPara.Year + "-" + dtPara.Month;
        }
        else if (dropStatisticsCycle.SelectedValue == "2")//四半期
        {
            // These inclusive month ranges match the half-open quarter ranges used for the period.
            // Months 10 to 12 fall to the final else.
            if (dtPara.Month >= 1 && dtPara.Month <= 3)
            {
                fileName += dtPara.Year + " 1st quarter";
            }
            else if (dtPara.Month >= 4 && dtPara.Month <= 6)
            {
                fileName += dtPara.Year + " 2nd quarter";
            }
            else if (dtPara.Month >= 7 && dtPara.Month <= 9)
            {
                fileName += dtPara.Year + " 3rd quarter";
            }
            else
            {
                fileName += dtPara.Year + " 4th quarter";
            }

        }
        else if (dropStatisticsCycle.SelectedValue == "3")//年
        {
            fileName += dtPara.Year;
        }
        // The .xls extension is added last. A cycle value other than 1, 2 or 3 leaves only the
        // prefix, giving IncomeExpenditureReport-.xls.
        fileName += ".xls";
        // The HTML string and the file name are handed to CommonTool.ExportToExcel together.
        CommonTool.ExportToExcel(fileName, html);
       
    }


    /// <summary>
    /// 製作帳票
    /// </summary>
    /// <returns></returns>
    private string getExcelContent()
    {
        // Works out language, period and setting the same way btnOK_Click does, then writes the
        // same four sections as HTML markup into a StringBuilder instead of building controls. In
        // the output each section's total cell must come before its detail rows, so the detail
        // rows are first collected in the separate string sb2.
        int languageType = 0;
        try
        {
            languageType = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            languageType = 3;
        }

        UIMessageManager manager = UIMessageManager.getInstance();


        // Only the year and month of the parsed date decide the period, following the same rules
        // as the on-screen report.
        DateTime dtPara = DateTime.Parse(txtDate.Text);

        DateTime dtStartTime = DateTime.Now;
        DateTime dtEndTime = DateTime.Now;
        if (dropStatisticsCycle.SelectedValue == "1")//月
        {
            dtStartTime = new DateTime(dtPara.Year, dtPara.Month, 1, 0, 0, 0);
            dtPara = dtPara.AddMonths(1);
            dtEndTime = new DateTime(dtPara.Year, dtPara.Month, 1, 0, 0, 0);
        }
        else if (dropStatisticsCycle.SelectedValue == "2")//四半期
        {
            if (dtPara.Month >= 1 && dtPara.Month < 4)
            {
                dtStartTime = new DateTime(dtPara.Year, 1, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 4, 1, 0, 0, 0);
            }
            else if (dtPara.Month >= 4 && dtPara.Month < 7)
            {
                dtStartTime = new DateTime(dtPara.Year, 4, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 7, 1, 0, 0, 0);
            }
            else if (dtPara.Month >= 7 && dtPara.Month < 10)
            {
                dtStartTime = new DateTime(dtPara.Year, 7, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year, 10, 1, 0, 0, 0);
            }
            else if (dtPara.Month >= 10 && dtPara.Month <= 12)
            {
                dtStartTime = new DateTime(dtPara.Year, 10, 1, 0, 0, 0);
                dtEndTime = new DateTime(dtPara.Year + 1, 1, 1, 0, 0, 0);
            }


        }
        else if (dropStatisticsCycle.SelectedValue == "3")//年
        {
            dtStartTime = new DateTime(dtPara.Year, 1, 1, 0, 0, 0);
            dtEndTime = new DateTime(dtPara.Year + 1, 1, 1, 0, 0, 0);
        }
        //取得系統 设定檔
        FenlaNor.Common.Setting selectSetting = new FenlaNor.Common.Setting();
        selectSetting.EndUserID = Session["oaUserID"].ToString();
        FenlaNor.BusinessLogic.ProcessSettingFind processSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
        processSettingFind.Setting = selectSetting;
        processSettingFind.GetValidSetting();




        StringBuilder sb = new StringBuilder();



        // The meta tag at the top of the markup declares the content type and the UTF-8 charset.
        sb.Append("<meta http-equiv=\"content-type\" content=\"application/ms-excel; charset=UTF-8\"/>");

       
       
        sb.Append("<table borderColor='black' border='1' >");
        sb.Append("<thead>");

        // The first header line spans both columns.
        sb.Append("<tr><th colSpan='2' bgColor='#ccfefe'>");

        FenlaNor.BusinessLogic.ProcessCompanysFind processCompanysFind = new FenlaNor.BusinessLogic.ProcessCompanysFind();
        FenlaNor.Common.Company selectCompany = new FenlaNor.Common.Company();
        selectCompany.IsMaster = true;
        processCompanysFind.Company = selectCompany;
        processCompanysFind.Invoke();
        // When the master company is found, the first header line starts with its name and the
        // report title; otherwise it holds only the cycle caption.
        if (processCompanysFind.IsFound)
        {
            sb.Append( processCompanysFind.Company.CompanyName+"-" + manager.get(languageType, "common.CRM.IncomeExpenditureReport")+"-");                       
        }


        if (dropStatisticsCycle.SelectedValue == "1")//月
        {
            sb.Append(manager.get(languageType, "common.label.MonthlyReport"));
        }
        else if (dropStatisticsCycle.SelectedValue == "2")//四半期
        {

            sb.Append(manager.get(languageType, "common.label.QuarterlyReport"));
        }
        else if (dropStatisticsCycle.SelectedValue == "3")//年
        {

            sb.Append(manager.get(languageType, "common.label.AnnualReport"));
        }

        sb.Append("</th></tr>");

        sb.Append("<tr><th colSpan='2' bgColor='#ccfefe'>");
        // The period line shows the start and the exclusive end, matching lblStatisticsCycle1Value
        // on screen.
        sb.Append(manager.get(languageType, "common.label.StatisticsCycle") + manager.get(languageType, "common.label.Colon") +
            dtStartTime.ToString("yyyy/MM/dd") + " - " + dtEndTime.ToString("yyyy/MM/dd"));
        sb.Append("</th></tr>");

        // Column captions for item and amount.
        sb.Append("<tr><th bgcolor='#FF99CC'>" + manager.get(languageType, "common.report.Project") + "</th><th bgcolor='#FF99CC'>" + manager.get(languageType, "common.CRM.Amount") + "</th></tr>");
        sb.Append("</thead>");
        sb.Append("<tbody>");



        sb.Append("<tr>");
        sb.Append("<td><b>1." + manager.get(languageType, "common.report.BeginningFundBalances") + "</b></td>");
        // sb2 holds detail rows while a section's total is still being summed, because the HTML is
        // written in order and the total cell comes first.
        string sb2 = string.Empty;
        #region 4.期首资金余额
        FenlaNor.BusinessLogic.ProcessReportsFindF11 processReportsFindF11 = new FenlaNor.BusinessLogic.ProcessReportsFindF11();
        processReportsFindF11.StartTime = dtStartTime;
        processReportsFindF11.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF11.BankAccount = dropOurBankAccount.SelectedValue;
        processReportsFindF11.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF11.Invoke();
        // dcSum starts at 0 outside the IsFound check. With no opening-balance rows the export
        // therefore shows 0, where the screen leaves the cell blank.
        decimal dcSum = 0;
        if (processReportsFindF11.IsFound)
        {
            foreach (System.Data.DataRow bankRow in processReportsFindF11.ResultSet.Tables[0].Rows)
            {


                // DepositBank is concatenated as an object, so its string form is used directly.
                sb2 += "<tr><td>" + bankRow["DepositBank"] + "-" + Functions.HidePartString(bankRow["AccountNumber"].ToString()) + "</td>";

                // Same rule as on screen: flag T adds Amount to AccountAmount, and other rows use
                // AccountAmount alone.
                if (bankRow["Flag"].ToString() == "T")
                {


                    sb2 += "<td>" + (decimal.Parse(bankRow["Amount"].ToString())
                            + decimal.Parse(bankRow["AccountAmount"].ToString())).ToString() + "</td>";

                    dcSum += (decimal.Parse(bankRow["Amount"].ToString()) + decimal.Parse(bankRow["AccountAmount"].ToString()));
                }
                else
                {

                    sb2 += "<td>" + (decimal.Parse(bankRow["AccountAmount"].ToString())).ToString() + "</td>";

                    dcSum += (decimal.Parse(bankRow["AccountAmount"].ToString()));
                }
                sb2 += "</tr>";
            
            }
            
        }
        // Closes the section header row with the total, then appends the account rows gathered in
        // sb2.
        sb.Append("<td><b>" + dcSum.ToString() + "</b></td></tr>" + sb2);
        #endregion

        sb.Append("<tr>");
        sb.Append("<td><b>2." + manager.get(languageType, "common.report.TheIncome") + "</b></td>");




        #region 3.本期收入
        FenlaNor.BusinessLogic.ProcessReportsFindF12 processReportsFindF12 = new FenlaNor.BusinessLogic.ProcessReportsFindF12();
        processReportsFindF12.StartTime = dtStartTime;
        processReportsFindF12.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF12.BankAccountID = dropOurBankAccount.SelectedValue;
        processReportsFindF12.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF12.Invoke();

        // sb2 must be cleared here, because it still holds the opening-balance rows already
        // written to sb.
        sb2 = "";


        if (processReportsFindF12.IsFound)
        {

            // The Labels in this loop serve only as string holders; nothing here adds them to a
            // page.
            decimal dcSum2 = 0;
            // dcSum still holds the opening total, so it is reset before income is summed.
            dcSum = 0;
            Label lblSum2 = new Label();
            Label lblSum = new Label();

            string id = string.Empty;
            // str collects finished output: each completed category's header, its subtotal cell
            // and its subcategory rows, plus the opening cell of the category in progress. sb2
            // holds only the subcategory rows of that current category.
            string str = string.Empty;
      
            foreach (System.Data.DataRow bigItemRow in processReportsFindF12.ResultSet.Tables[0].Rows)
            {
                if (id != bigItemRow["id"].ToString())//增加大项科目
                {
                    // On a category change, lblSum2 takes the finished category's subtotal before
                    // dcSum2 is reset below.
                    if (id != string.Empty)//非第一项合计
                    {
                        lblSum2.Text = dcSum2.ToString();
                    }

                    dcSum2 = 0;


                    //增加大项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["DataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["DataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["DataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["DataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["DataValue5"].ToString();
                            break;
                    }

                    if (id != string.Empty)
                    {
                        // Completes the previous category's header row with its subtotal, appends
                        // its subcategory rows and opens the new header row. Traced with A 100, A
                        // 50, B 30: when B arrives, str becomes A's header, 150, A's two rows and
                        // an open B header, and sb2 restarts for B.
                        str += "<td><b>" + lblSum2.Text + "</b></td></tr>" + sb2 + "<tr><td><b>" + lblSum.Text + "</b></td>";
                        sb2 = string.Empty;
                    }
                    else
                    {
                        // For the first category, str starts as an open header row that has no
                        // subtotal cell yet.
                        str = "<tr><td><b>" + lblSum.Text + "</b></td>";
                    }

                    // id is updated only after the previous category has been closed above.
                    id = bigItemRow["id"].ToString();
                    //增加小项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }

                    lblSum.Text = "--" + lblSum.Text;
                    // Each subcategory row waits in sb2 until its category's subtotal is known.
                    sb2 += "<tr><td>" + lblSum.Text + "</td><td>" + bigItemRow["Amount"].ToString() + "</td></tr>";
                    lblSum = new Label();

                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());
                }
                else
                {
                    
                    //增加小项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }

                    lblSum.Text = "--" + lblSum.Text;
                    sb2 += "<tr><td>" + lblSum.Text + "</td><td>" + bigItemRow["Amount"].ToString() + "</td></tr>";
                    lblSum = new Label();

                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());
                }
            }

            // After the loop, the last category's subtotal closes its header and its rows follow,
            // so sb2 now holds the whole income detail block. In the trace, this step adds 30 and
            // B's row.
            sb2 = str + "<td><b>" + dcSum2.ToString() + "</b></td></tr>" + sb2;
            
            // The section total, 180 in the trace, closes the section header row before the detail
            // block is appended.
            sb.Append("<td><b>" + dcSum.ToString() + "</b></td></tr>");
            
        }
        else
        {
            // With no income rows, the header gets 0.0 and sb2 stays empty, so nothing follows it.
            sb.Append("<td><b>0.0</b></td></tr>");
        }
        // The detail block is appended after the section header in every case; it is empty when no
        // rows were found.
        sb.Append(sb2);

        #endregion

        #region 5.本期支出
        // The expenditure section is assembled exactly like the income section.
        sb.Append("<tr>");
        sb.Append("<td><b>3." + manager.get(languageType, "common.report.Expenditures") + "</b></td>");

        FenlaNor.BusinessLogic.ProcessReportsFindF13 processReportsFindF13 = new FenlaNor.BusinessLogic.ProcessReportsFindF13();
        processReportsFindF13.StartTime = dtStartTime;
        processReportsFindF13.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF13.BankAccountID = dropOurBankAccount.SelectedValue;
        processReportsFindF13.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF13.Invoke();

        // Cleared again, because sb2 now holds the income details already appended.
        sb2 = "";

        if (processReportsFindF13.IsFound)
        {
            // Same two-level assembly through str and sb2 as in the income section, with dcSum
            // reset from the income total.
            decimal dcSum2 = 0;
            dcSum = 0;
            Label lblSum2 = new Label();
            Label lblSum = new Label();

            string id = string.Empty;
            string str = string.Empty;
            
            foreach (DataRow bigItemRow in processReportsFindF13.ResultSet.Tables[0].Rows)
            {
                if (id != bigItemRow["id"].ToString())
                {
                    if (id != string.Empty)//非第一项合计
                    {
                        lblSum2.Text = dcSum2.ToString();
                    }


                    dcSum2 = 0;


                    //增加大项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["DataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["DataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["DataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["DataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["DataValue5"].ToString();
                            break;
                    }

                    if (id != string.Empty)
                    {
                        str += "<td><b>" + lblSum2.Text + "</b></td></tr>" + sb2 + "<tr><td><b>" + lblSum.Text + "</b></td>";
                        sb2 = string.Empty;
                    }
                    else
                    {
                        str = "<tr><td><b>" + lblSum.Text + "</b></td>";
                    }
                    



                    id = bigItemRow["id"].ToString();
                    //增加小项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }

                    lblSum.Text = "--" + lblSum.Text;
                    sb2 += "<tr><td>" + lblSum.Text + "</td><td>" + bigItemRow["Amount"].ToString() + "</td></tr>";

                    lblSum = new Label();

                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());
                }
                else
                {
                    //增加小项科目
                    lblSum = new Label();
                    switch (languageType)
                    {
                        case 1:
                            lblSum.Text = bigItemRow["sDataValue1"].ToString();
                            break;
                        case 2:
                            lblSum.Text = bigItemRow["sDataValue2"].ToString();
                            break;
                        case 3:
                            lblSum.Text = bigItemRow["sDataValue3"].ToString();
                            break;
                        case 4:
                            lblSum.Text = bigItemRow["sDataValue4"].ToString();
                            break;
                        case 5:
                            lblSum.Text = bigItemRow["sDataValue5"].ToString();
                            break;
                    }

                    lblSum.Text = "--" + lblSum.Text;
                    sb2 += "<tr><td>" + lblSum.Text + "</td><td>" + bigItemRow["Amount"].ToString() + "</td></tr>";

                    lblSum = new Label();

                    dcSum += decimal.Parse(bigItemRow["Amount"].ToString());
                    dcSum2 += decimal.Parse(bigItemRow["Amount"].ToString());
                }
            }

            // Closes the last expenditure category with its subtotal, followed by its rows.
            sb2 = str + "<td><b>" + dcSum2.ToString() + "</b></td></tr>" + sb2;

            sb.Append("<td><b>" + dcSum.ToString() + "</b></td></tr>");
        }
        else
        {
            // With no expenditure rows, the header gets 0.0.
            sb.Append("<td><b>0.0</b></td></tr>");
        }


        sb.Append(sb2);

        #endregion

        #region 2.期末资金余额

        // The closing section header row is opened before the query runs; its amount cell is
        // written below.
        sb.Append("<tr><td><b>4." + manager.get(languageType, "common.report.ClosingBalanceFunds") + "</b></td>");
        sb2 = string.Empty;

        FenlaNor.BusinessLogic.ProcessReportsFindF14 processReportsFindF14 = new FenlaNor.BusinessLogic.ProcessReportsFindF14();
        processReportsFindF14.StartTime = dtStartTime;
        processReportsFindF14.EndTime = dtEndTime.AddSeconds(-1);
        processReportsFindF14.BankAccountID = dropOurBankAccount.SelectedValue;
        processReportsFindF14.EnablePrivateAccount = processSettingFind.Setting.EnablePrivateBankAccount;
        processReportsFindF14.Invoke();
        // The amount cell and the account rows are written only inside this check. When the query
        // finds no rows, the header row keeps just its name cell.
        if (processReportsFindF14.IsFound)
        {
            // dcSum is reset from the expenditure total before the closing balances are summed.
            dcSum = 0;
        
            foreach (System.Data.DataRow bankRow in processReportsFindF14.ResultSet.Tables[0].Rows)
            {
                sb2 += "<tr><td>" + bankRow["DepositBank"] + "-" + Functions.HidePartString(bankRow["AccountNumber"].ToString()) + "</td>";
                // AccountAmount is written as returned and summed as a decimal, the same rule as
                // in the on-screen closing section.
                sb2 += "<td>" + bankRow["AccountAmount"].ToString() + "</td></tr>";

                dcSum += decimal.Parse(bankRow["AccountAmount"].ToString());
            }

        
            sb.Append("<td><b>" + dcSum.ToString() + "</b></td></tr>" + sb2);
        }
        #endregion

        // Closes the body and the table opened at the start. The caller passes the returned string
        // to CommonTool.ExportToExcel.
        sb.Append("</tbody></table>");
      

        return sb.ToString();
    }


   
}
