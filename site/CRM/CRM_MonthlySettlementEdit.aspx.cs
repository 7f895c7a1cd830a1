/*
 * Code-behind for a page that either prepares a new monthly settlement or shows an existing one so
 * it can be cancelled, chosen by whether the query string carries an id. On the first load in the
 * new-settlement case it works out the month to offer: the month after the latest settlement, or,
 * if none exists yet, the month of the earliest receipt, payment or sales receipt date. It then
 * checks that month for unfinished records, and otherwise hides the inputs through
 * NoDataForMonthlySettlement. Both click handlers recheck the same session rights bit, write a
 * system log entry and send the parent window back to the settlement list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_MonthlySettlementEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the first request; postbacks rely on view state to keep the month
    /// text, hidden id and control visibility set here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLang;
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            try
            {
                // A missing session entry throws NullReferenceException and non-numeric text
                // throws FormatException; either falls through to the fixed language value 3.
                currentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLang = 3;
            }
            // These four hidden fields carry localized confirmation texts into the rendered page
            // rather than being shown directly.
            hidTitle.Value = uiMsg.get(currentLang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(currentLang, "common.message.AntiMonthlySettlementWarning");
            hidYes.Value = uiMsg.get(currentLang, "common.button.OK");
            hidNo.Value = uiMsg.get(currentLang, "common.button.Cancel");
            lblErrorMessage.Text = uiMsg.get(currentLang, "common.message.NoMonthlyData");
            lblMonth.Text = uiMsg.get(currentLang, "common.CRM.MonthSettlement") + uiMsg.get(currentLang, "common.label.Colon");
            btnMonthlySettlement.Text = uiMsg.get(currentLang, "common.button.MonthlySettlement");
            btnAntimonthlySettlement.Value = uiMsg.get(currentLang, "common.button.AntimonthlySettlement");
            // The extra cancel control is always rendered hidden through inline style instead of
            // Visible, so it stays in the markup.
            btnAntimonthlySettlementTrue.Attributes.Add("style", "display:none");

            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {//尚未进行月结
                lblMonthlySettlementEditTitle.Text = uiMsg.get(currentLang, "common.CRM.ConductMonthlySettlement");
                // In new-settlement mode there is nothing to cancel, so the cancel control is
                // hidden through style because it is an HTML control with a Value rather than a
                // server button.
                btnAntimonthlySettlement.Attributes.Add("style", "display:none");
                ProcessMonthlySettlementsFind MSF = new ProcessMonthlySettlementsFind();
                MSF.Invoke();
                if (MSF.IsFound)
                {//已经月结过
                    ProcessMonthlySettlementFindLatest PMSFL = new ProcessMonthlySettlementFindLatest();
                    PMSFL.Invoke();
                    if (PMSFL.IsFound)
                    {//默认月份
                        // TargetMonth is expected as "yyyy-MM"; a value without a dash makes
                        // time[1] throw.
                        string[] time = PMSFL.MonthlySettlement.TargetMonth.Split('-');
                        DateTime dt = new DateTime(int.Parse(time[0]), int.Parse(time[1]), 1, 0, 0, 0);
                        // AddMonths rolls the year over, so a latest month of "Y-12" gives the
                        // first day of January in year Y+1.
                        dt = dt.AddMonths(1);
                        // The current calendar month is never offered for settlement; if the next
                        // month to settle is the current one, the page shows the no-data state
                        // instead.
                        if (dt.Year == DateTime.Now.Year && dt.Month == DateTime.Now.Month)
                        {
                            NoDataForMonthlySettlement();
                            return;
                        }
                        else
                        {//设置月结月份
                            // Pads single-digit months with a zero, so month 3 becomes "Y-03" and
                            // month 11 stays "Y-11", keeping the same text form as stored
                            // TargetMonth values that the view mode compares as strings.
                            if (dt.Month < 10)
                            {
                                txtMonth.Text = dt.Year.ToString() + "-0" + dt.Month.ToString();
                            }
                            else
                            {
                                txtMonth.Text = dt.Year.ToString() + "-" + dt.Month.ToString();
                            }
                        }
                        lblErrorMessage.Visible = false;
                        //以设置的默认月份进行月结检测
                        PreSettlementCheck(dt, uiMsg, currentLang);
                    }
                    else
                    {//无数据，默认页面提到您不需要月结
                        NoDataForMonthlySettlement();
                    }
                }
                else
                {//没有做过月结
                    ProcessMonthlySettlementFindFirstMonth PMSFinFM = new ProcessMonthlySettlementFindFirstMonth();
                    PMSFinFM.Invoke();
                    if (PMSFinFM.IsFound)
                    {
                        lblErrorMessage.Visible = false;
                        // A date equal to SqlDateTime.MinValue is treated as "no such record";
                        // when all three are absent there is nothing to settle.
                        if (PMSFinFM.Date_Receipt == System.Data.SqlTypes.SqlDateTime.MinValue && PMSFinFM.Date_Payment == System.Data.SqlTypes.SqlDateTime.MinValue && PMSFinFM.Date_SalesReceipt == System.Data.SqlTypes.SqlDateTime.MinValue)
                        {
                            NoDataForMonthlySettlement();
                        }
                        else
                        {
                            // Present dates are packed into the front of the array and j counts
                            // them, so j ends between 1 and 3 here because at least one date
                            // passed the check above.
                            DateTime[] firstTime = new DateTime[3];
                            int j = 0;
                            if (PMSFinFM.Date_Receipt != System.Data.SqlTypes.SqlDateTime.MinValue)
                            {
                                firstTime[j] = PMSFinFM.Date_Receipt;
                                j++;
                            }
                            if (PMSFinFM.Date_Payment != System.Data.SqlTypes.SqlDateTime.MinValue)
                            {
                                firstTime[j] = PMSFinFM.Date_Payment;
                                j++;
                            }
                            if (PMSFinFM.Date_SalesReceipt != System.Data.SqlTypes.SqlDateTime.MinValue)
                            {
                                firstTime[j] = PMSFinFM.Date_SalesReceipt;
                                j++;
                            }
                            DateTime minTime = new DateTime();
                            // Only the first j slots are scanned; the remaining slots still hold
                            // default DateTime values and would otherwise win the minimum.
                            for (int i = 0; i < j; i++)//查找所有日期最小日期
                            {
                                if (i == 0)
                                {
                                    minTime = firstTime[i];
                                }
                                else
                                {
                                    if (minTime > firstTime[i])
                                    {
                                        minTime = firstTime[i];
                                    }
                                }
                            }
                            // As with the follow-on month above, earliest activity in the current
                            // month means no completed month is available yet.
                            if (minTime.Year == DateTime.Now.Year && minTime.Month == DateTime.Now.Month)
                            {
                                NoDataForMonthlySettlement();
                                return;
                            }
                            else
                            {//设置月结月份
                                if (minTime.Month < 10)
                                {
                                    txtMonth.Text = minTime.Year.ToString() + "-0" + minTime.Month.ToString();
                                }
                                else
                                {
                                    txtMonth.Text = minTime.Year.ToString() + "-" + minTime.Month.ToString();
                                }
                            }
                            // The earliest date may fall mid-month; PreSettlementCheck normalizes
                            // it to the first of that month.
                            PreSettlementCheck(minTime, uiMsg, currentLang);
                        }
                    }
                    else
                    {
                        NoDataForMonthlySettlement();
                    }
                }
            }
            else
            {//查看月结信息，不能进行月结，只能取消月结
                lblMonthlySettlementEditTitle.Text = uiMsg.get(currentLang, "common.CRM.MonthlySettlementInfo");
                // The id from the query string is kept in a hidden field so the cancel handler can
                // read it on postback.
                hidMonthlySettlementID.Value = Request.QueryString["id"];
                btnMonthlySettlement.Visible = false;
                lblErrorMessage.Visible = false;
                MonthlySettlement MS = new MonthlySettlement();
                MS.MonthlySettlementID = hidMonthlySettlementID.Value;
                ProcessMonthlySettlementFind PMSF = new ProcessMonthlySettlementFind();
                PMSF.MonthlySettlement = MS;
                PMSF.Invoke();
                if (PMSF.IsFound)
                {
                    txtMonth.Text = PMSF.MonthlySettlement.TargetMonth;
                    lblCreator.Text = uiMsg.get(currentLang, "common.label.Operator") + uiMsg.get(currentLang, "common.label.Colon");
                    lblCreatorValue.Text = PMSF.MonthlySettlement.Creator + " " + PMSF.MonthlySettlement.CreateTime.ToString();
                }
                else
                {
                    // When the id matches no settlement, the title turns into a red "not present"
                    // message and cancelling is hidden.
                    lblMonthlySettlementEditTitle.Text = uiMsg.get(currentLang, "common.message.DataNotPresent");
                    lblMonthlySettlementEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnAntimonthlySettlement.Attributes.Add("style", "display:none");
                }
                ProcessMonthlySettlementFindLatest PMSFL = new ProcessMonthlySettlementFindLatest();
                PMSFL.Invoke();
                // Cancelling is offered only for the most recent settlement: viewing any older
                // month hides the control, because its TargetMonth text differs from the latest
                // one's.
                if (PMSFL.IsFound && PMSFL.MonthlySettlement.TargetMonth != txtMonth.Text)
                {
                    btnAntimonthlySettlement.Attributes.Add("style", "display:none");
                }
            }

            #region 权限
            // A missing or zero rights value hides both actions whatever mode was chosen above, so
            // this block must stay after the mode logic to override it.
            if (Session["CRRight2"] == null || (int.Parse(Session["CRRight2"].ToString()) == 0))
            {
                btnAntimonthlySettlement.Attributes.Add("style", "display:none");
                btnMonthlySettlement.Visible = false;
            }
            else
            {
                // Tests a single bit of the session rights integer, parsed from the binary string;
                // the click handlers test the same mask.
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    btnAntimonthlySettlement.Attributes.Add("style", "display:none");
                    btnMonthlySettlement.Visible = false;
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// Counts unfinished payments, receipts, sales receipts and payroll items in the month
    /// containing dt. When any count is non-zero it lists each non-zero count on its own line and
    /// hides the settle button, leaving the month text visible.
    /// </summary>
    private void PreSettlementCheck(DateTime dt, UIMessageManager uiMsg, int lang)
    {
        ProcessMonthlySettlementCheck PMSC = new ProcessMonthlySettlementCheck();
        // The range is half-open: the start is the first of dt's month and the end is the first of
        // the following month, with December rolling into January of the next year.
        PMSC.StartTime = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
        dt = dt.AddMonths(1);
        PMSC.EndTime = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
        PMSC.Invoke();
        if (PMSC.IsFound)
        {
            if (PMSC.Count_Payment != 0 || PMSC.Count_Receipt != 0 || PMSC.Count_SalesReceipt != 0 || PMSC.Count_Salary != 0)
            {
                lblCheckResult.Text = uiMsg.get(lang, "common.label.PleaseHandle") + uiMsg.get(lang, "common.label.Colon");
                if (PMSC.Count_Payment != 0)
                {
                    // The first non-zero count assigns the label text and later ones append, so
                    // the label is built from whichever counts are non-zero, in this fixed order.
                    lblCheckResultValue.Text =
                        uiMsg.get(lang, "common.CRM.NumberPaymentUnfinished") + uiMsg.get(lang, "common.label.Colon") + PMSC.Count_Payment.ToString() + "<br/>";
                }
                if (PMSC.Count_Receipt != 0)
                {
                    lblCheckResultValue.Text = lblCheckResultValue.Text
                        + uiMsg.get(lang, "common.CRM.NumberReceiptUnfinished") + uiMsg.get(lang, "common.label.Colon") + PMSC.Count_Receipt.ToString()
                        + "<br/>";
                }
                if (PMSC.Count_SalesReceipt != 0)
                {
                    lblCheckResultValue.Text = lblCheckResultValue.Text
                        + uiMsg.get(lang, "common.CRM.NumberSalesReceiptUnfinished") + uiMsg.get(lang, "common.label.Colon") + PMSC.Count_SalesReceipt.ToString()
                        + "<br/>";
                }
                if (PMSC.Count_Salary != 0)
                {
                    lblCheckResultValue.Text = lblCheckResultValue.Text
                        + uiMsg.get(lang, "common.CRM.NubmerPayrollUnfinished") + uiMsg.get(lang, "common.label.Colon") + PMSC.Count_Salary.ToString()
                        + "<br/>";
                }
                btnMonthlySettlement.Visible = false;
            }
        }
    }
    /// <summary>
    /// Puts the page into its no-data state: the message label is shown, and the month field and
    /// both action controls are hidden.
    /// </summary>
    private void NoDataForMonthlySettlement()
    {
        lblErrorMessage.Visible = true;
        lblMonth.Visible = false;
        txtMonth.Visible = false;
        btnMonthlySettlement.Visible = false;
        btnAntimonthlySettlement.Attributes.Add("style", "display:none");
    }

    #region 页面触发事件
    /// <summary>
    /// 月结
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnMonthlySettlement_Click(object sender, EventArgs e)
    {
        // Rights are checked again on the server because hiding the button does not stop a
        // postback from reaching this handler.
        if (Session["CRRight2"] == null || (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            return;
        // Relies on txtMonth holding "yyyy-MM" as set on first load; a missing dash or non-numeric
        // part throws here.
        string[] time = txtMonth.Text.Split('-');
        DateTime dt = new DateTime(int.Parse(time[0].ToString()), int.Parse(time[1].ToString()), 1, 0, 0, 0);
        ProcessMonthlySettlementCheck PMSC = new ProcessMonthlySettlementCheck();
        DateTime dtStart = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
        PMSC.StartTime = dtStart;
        dt = dt.AddMonths(1);
        DateTime dtEnd = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
        PMSC.EndTime = dtEnd;
        PMSC.Invoke();
        if (PMSC.IsFound)
        {
            if (PMSC.Count_Payment != 0 || PMSC.Count_Receipt != 0 || PMSC.Count_SalesReceipt != 0 || PMSC.Count_Salary != 0)
            {
                // If unfinished items appeared since the page loaded, nothing is saved and the
                // page reloads, which reruns the check and shows the counts.
                Response.Redirect("MonthlySettlementEdit.aspx");
            }
            else
            {
                //本月不允许有未完成的收付款等操作，所以可以通过本月的收付款计算公司实际当月的收支，
                MonthlySettlement MS = new MonthlySettlement();
                ////公司实际当月的收入
                ProcessReportsFindF12 FR = new ProcessReportsFindF12();
                // Income and expenditure use the same half-open month range as the check, with an
                // empty BankAccountID passed for the account filter.
                FR.StartTime = dtStart;
                FR.EndTime = dtEnd;
                FR.BankAccountID = "";
                FR.Invoke();
                if (FR.IsFound)
                {
                    // Compute returns DBNull when no row matches, and its ToString is empty, so a
                    // month without amounts records zero income instead of failing in
                    // decimal.Parse.
                    string AmountSum = FR.ResultSet.Tables[0].Compute("Sum(Amount)", "Amount <> 0").ToString();
                    if (string.IsNullOrEmpty(AmountSum))
                    {
                        MS.Income = 0;
                    }
                    else
                    {
                        MS.Income = decimal.Parse(AmountSum);
                    }
                }
                ////公司实际当月的支出
                ProcessReportsFindF13 PR = new ProcessReportsFindF13();
                PR.StartTime = dtStart;
                PR.EndTime = dtEnd;
                PR.BankAccountID = "";
                PR.Invoke();
                // If the report lookup finds nothing, Expenditure is not assigned and keeps
                // whatever default MonthlySettlement gives it; the same holds for Income above.
                if (PR.IsFound)
                {
                    string AmountSum = PR.ResultSet.Tables[0].Compute("Sum(Amount)", "Amount <> 0").ToString();
                    if (string.IsNullOrEmpty(AmountSum))
                    {
                        MS.Expenditure = 0;
                    }
                    else
                    {
                        MS.Expenditure = decimal.Parse(AmountSum);
                    }
                }
                // Each settlement gets a fresh GUID string as its id, the value the view mode
                // later passes back through the query string.
                MS.MonthlySettlementID = Guid.NewGuid().ToString();
                MS.TargetMonth = txtMonth.Text;
                MS.Creator = Session["oaUserID"].ToString();
                MS.CreateTime = System.DateTime.Now;
                ProcessMonthlySettlementModify PMSM = new ProcessMonthlySettlementModify();
                PMSM.MonthlySettlement = MS;
                PMSM.Invoke();
                SystemLogManager logManager = SystemLogManager.getInstance();
                logManager.AddLog("MONTHLYSETTLEMENT_ACTION", "User " + Session["oaUserCode"].ToString() + " conduct monthly settlement:" + txtMonth.Text + ".", Session["oaUserID"].ToString());
                // Writes a script that navigates the parent window to the list page, so the list
                // refreshes around this page.
                Response.Write("<script language='javascript'>parent.location.href='MonthlySettlement.aspx'</script>");
            }
        }
    }

    /// <summary>
    /// 取消月结，自动更新上级页面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnAntimonthlySettlement_Click(object sender, EventArgs e)
    {
        // Same server-side rights gate as the settle handler.
        if (Session["CRRight2"] == null || (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            return;
        // Only the id is filled in; removal is keyed on the hidden id stored when the page was
        // opened in view mode.
        FenlaNor.Common.MonthlySettlement MS = new FenlaNor.Common.MonthlySettlement();
        MS.MonthlySettlementID = hidMonthlySettlementID.Value;
        FenlaNor.BusinessLogic.ProcessMonthlySettlementRemove PMSR = new FenlaNor.BusinessLogic.ProcessMonthlySettlementRemove();
        PMSR.MonthlySettlement = MS;
        PMSR.Invoke();
        SystemLogManager logManager = SystemLogManager.getInstance();
        // The log text uses txtMonth, which still holds the TargetMonth shown on first load
        // through view state.
        logManager.AddLog("MONTHLYSETTLEMENT_ACTION", "User " + Session["oaUserCode"].ToString() + " conduct anti-monthly settlement:" + txtMonth.Text + ".", Session["oaUserID"].ToString());
        Response.Write("<script language='javascript'>parent.location.href='MonthlySettlement.aspx'</script>");
    }
    #endregion
}
