/*
 * Provides a payment search page. On the first request it localizes labels, presets a date range
 * and page size from the user's settings, fills the status and expenditure-category dropdowns, and
 * hides tabs or search controls according to three permission values in session. btnOK_Click and
 * gridviewCommon_PageIndexChanging run the same query from the dropdowns and date boxes. Each
 * rebuilds the grid's columns with GridViewInit, binds the result and updates the pager through
 * SetPager. gridviewCommon_RowCommand turns a typed page number into a call to the page-change
 * handler, so paging always re-queries rather than reusing an earlier result.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_PaymentList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // A missing or non-numeric language entry throws, and the catch falls back to
                // Chinese.
                lang = Int16.Parse(Session[SystemConstant.sysSession_CurrentLanguage].ToString());
            }
            catch
            {
                // 如果读取期间发生错误，则默认为中文
                lang = (int)SystemConstant.sysEnumLanguage.CHINESE;
            }

            UIMessageManager objUIMsg = UIMessageManager.getInstance();

            Setting setting = new Setting();
            // Needs a user ID in session. If it is missing, ToString on null throws, and nothing
            // here catches it.
            setting.EndUserID = Session[SystemConstant.sysSession_UserID].ToString();
            ProcessSettingFind PSFind = new ProcessSettingFind();
            PSFind.Setting = setting;
            // PSFind.Setting is read after this call for both the page size and the default search
            // range, so the call must come first.
            PSFind.GetValidSetting();
            gridviewCommon.PageSize = PSFind.Setting.RecordNumberPerPage;

            lblBankAccount.Text = objUIMsg.get(lang, "common.menu.BankAccount");
            lblBankStatements.Text = objUIMsg.get(lang, "common.CRM.BankStatements");
            lblReceiptCreate.Text = objUIMsg.get(lang, "common.CRM.ReceiptCreate");
            lblReceipList.Text = objUIMsg.get(lang, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = objUIMsg.get(lang, "common.CRM.CreatePayment");
            lblPaymentList.Text = objUIMsg.get(lang, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = objUIMsg.get(lang, "common.CRM.MonthlySettlement");
            lblReport.Text = objUIMsg.get(lang, "common.label.Report");

            lblOrderStatus.Text = objUIMsg.get(lang, "common.CRM.AuditStatus") + objUIMsg.get(lang, "common.label.Colon");
            lblDate.Text = objUIMsg.get(lang, "common.label.Date") + objUIMsg.get(lang, "common.label.Colon");
            // The readonly attribute keeps users from typing dates, so the box normally holds text
            // in the yyyy/MM/dd format set on the calendar extender, which DateTime.Parse reads
            // back when searching.
            txtStartTime.Attributes.Add("readonly", "true");
            // The start date is today's date minus DefaultSearchDateRange days. With a range of 7,
            // the search opens on the week ending today, which txtEndTime holds.
            txtStartTime.Text = DateTime.Now.Date.AddDays(-1 * PSFind.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            btnOK.Text = objUIMsg.get(lang, "common.button.OK");

            // The blank item carries the value "0" so that int.Parse on SelectedValue succeeds
            // even when no status is chosen.
            dropOrderStatus.Items.Add(new ListItem("", "0"));
            dropOrderStatus.Items.Add(new ListItem(objUIMsg.get(lang, "common.workflow.Draft"), ((int)SystemConstant.sysCROrderStatus.DRAFT).ToString()));
            dropOrderStatus.Items.Add(new ListItem(objUIMsg.get(lang, "common.workflow.Final"), ((int)SystemConstant.sysCROrderStatus.FINAL).ToString()));
            dropOrderStatus.Items.Add(new ListItem(objUIMsg.get(lang, "common.CRM.Audited"), ((int)SystemConstant.sysCROrderStatus.SETTLEMENT).ToString()));

            lblExpenditureCategory.Text = objUIMsg.get(lang, "common.CRM.ExpenditureCategory");
            lblDataNotFound.Text = objUIMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;
            lblQueryConditions.Text = objUIMsg.get(lang, "common.label.QueryConditions");

            // The blank category carries an empty string, which is passed unchanged as
            // ExpenditureCategory when nothing is selected.
            dropExpenditureCategory.Items.Add(new ListItem("", ""));

            // 支收入區分
            ProcessDataDictionaryFind PDDFind = new ProcessDataDictionaryFind();
            DataDictionary objPDFind = new DataDictionary();
            objPDFind.DataType = (int)SystemConstant.sysPCTypeStatus.Expenditure_Category;
            PDDFind.DataDictionary = objPDFind;
            PDDFind.LanguageSerial = lang;
            PDDFind.Invoke();
            // Categories are added only when the lookup reports a match. Otherwise the dropdown
            // holds just the blank item.
            if (PDDFind.IsFound == true)
            {
                for (int i = 0; i < PDDFind.DataIDList.Count; i++)
                {
                    ListItem it = new ListItem(PDDFind.DataValueList[i].ToString(), PDDFind.DataIDList[i].ToString());
                    dropExpenditureCategory.Items.Add(it);
                }
            }

            // ***********************資金管理
            if (Session[SystemConstant.sysSession_CRRight] == null 
               || Session[SystemConstant.sysSession_CRRight2] == null 
               || Session[SystemConstant.sysSession_RPRight] == null)
            {
                // If any of the three rights is missing, all six tabs are hidden, and the return
                // also skips the check that disables the search controls.
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag5.Visible = false;
                tag7.Visible = false;
                tag8.Visible = false;
                return;
            }

            // バンク帳票帳票リスト
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
            {
                // The mask is binary 1, bit 0. tag2 needs that bit in CRRight, so an odd value
                // keeps the tab and an even one hides it.
                tag2.Visible = false;
            }
            // ***********************資金管理
            // 送金依頼
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
            {
                // tag3 needs bit 29 (536870912) of CRRight2.
                tag3.Visible = false;
            }
            // 売上品入金
            // 経費收集
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
             && (int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
             && (int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
            {
                // tag4 is hidden only when CRRight2 has none of bits 29, 28 and 27 (536870912,
                // 268435456, 134217728). For example, a CRRight2 of 134217728 keeps the tab.
                tag4.Visible = false;
            }
            // 支払
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
            {
                // tag5 needs bit 8 (256) of CRRight.
                tag5.Visible = false;
            }
            // 支払
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0
             && (int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0
             && (int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
            {
                // The search controls are turned off only when CRRight lacks all of bits 8, 7 and
                // 6 (256, 128, 64). A value of 64 alone leaves them usable even though tag5 is
                // hidden.
                dropExpenditureCategory.Enabled = false;
                dropOrderStatus.Enabled = false;
                btnOK.Visible = false;
            }
            // 決算
            if ((int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
                // tag7 needs bit 26 (67108864) of CRRight2.
                tag7.Visible = false;
            }
            // レポート
            if ((int.Parse(Session[SystemConstant.sysSession_RPRight].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
             && (int.Parse(Session[SystemConstant.sysSession_RPRight].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
            {
                // tag8 survives if RPRight has bit 29 or bit 28.
                tag8.Visible = false;
            }
        }
    }

    #region "按鈕事件"
    /// <summary>
    /// Runs the search with the current filter values and shows either the grid or the no-data
    /// panel.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = Int16.Parse(Session[SystemConstant.sysSession_CurrentLanguage].ToString());
        }
        catch
        {
            // 如果读取期间发生错误，则默认为中文
            lang = (int)SystemConstant.sysEnumLanguage.CHINESE;
        }

        UIMessageManager objUIMsg = UIMessageManager.getInstance();

        ProcessPaymentsFind PPFind = new ProcessPaymentsFind();
        Payment py = new Payment();
        // Every status item has a numeric value, so this parse succeeds for any selection.
        py.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);
        py.ExpenditureCategory = dropExpenditureCategory.SelectedValue;
        PPFind.Payment = py;
        PPFind.StartTime = DateTime.Parse(txtStartTime.Text);
        PPFind.EndTime = DateTime.Parse(txtEndTime.Text);
        // Parsing yyyy/MM/dd gives midnight at the start of the end date. Adding one day moves the
        // upper bound to the following midnight, so an end date given as the 10th yields midnight
        // starting the 11th.
        PPFind.EndTime = PPFind.EndTime.AddDays(1);
        PPFind.Invoke();
        if (PPFind.IsFound == true)
        {
            divNodata.Visible = false;
            // Columns are rebuilt before DataSource and DataBind so that binding uses the current
            // language's headers.
            GridViewInit(objUIMsg, lang);
            gridviewCommon.DataSource = PPFind.ResultSet;
            gridviewCommon.DataKeyNames = new String[] { "PaymentID" };
            gridviewCommon.DataBind();
            // SetPager runs after DataBind because the pager row only exists once the grid is
            // bound. The count passed is the number of rows in the result's first table.
            SetPager(lang, gridviewCommon, PPFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // No DataSource is assigned in this request, so binding clears the grid before the
            // no-data panel is shown.
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    #endregion

    #region "分页"
    /// <summary>
    /// GridView底部分页
    /// </summary>
    /// <param name="gv"></param>
    /// <param name="iRowCount"></param>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Looks up the pager's controls by ID in the bottom pager row and passes them, with the
        // total row count, to Functions.GridViewPager. If there is no pager row, BottomPagerRow is
        // null, and the resulting exception is swallowed by the empty catch, leaving the pager
        // untouched.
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
    #endregion

    #region "GridView初期化"
    /// <summary>
    /// Called before every bind, so Clear is needed; without it each search would append another
    /// ten columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewCommon.Columns.Clear();
        BoundField b1 = new BoundField();
        // 支払番号
        b1.HeaderText = uiMsg.get(lang, "common.CRM.PaymentNumbers");
        b1.DataField = "PaymentNo";

        // 支払日
        TemplateField b2 = new TemplateField();
        b2.HeaderText = uiMsg.get(lang, "common.CRM.PaymentDate");
        // The date, status and original-document columns render through GridViewItemTemplate,
        // which is given the field name and language.
        b2.ItemTemplate = new GridViewItemTemplate("PaymentDate", lang);

        // 進捗状況
        TemplateField b3 = new TemplateField();
        b3.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        b3.ItemTemplate = new GridViewItemTemplate("OrderStatus", lang);

        BoundField b4 = new BoundField();
        // 支出
        b4.HeaderText = uiMsg.get(lang, "common.CRM.ExpenditureCategorys");
        // Picks the language-specific text column for the category. Each of the five listed
        // languages maps to DataValue1 through DataValue5, and any other value leaves DataField
        // unset.
        switch (lang)
        {
            case (int)SystemConstant.sysEnumLanguage.JAPANESE:
                b4.DataField = "DataValue1";
                break;
            case (int)SystemConstant.sysEnumLanguage.ENGLISH:
                b4.DataField = "DataValue2";
                break;
            case (int)SystemConstant.sysEnumLanguage.CHINESE:
                b4.DataField = "DataValue3";
                break;
            case (int)SystemConstant.sysEnumLanguage.TAIWAN:
                b4.DataField = "DataValue4";
                break;
            case (int)SystemConstant.sysEnumLanguage.KOREAN:
                b4.DataField = "DataValue5";
                break;
        }

        // 相手先
        BoundField b5 = new BoundField();
        b5.HeaderText = uiMsg.get(lang, "common.CRM.OtherSide");
        b5.DataField = "OtherSideName";

        // 金額
        BoundField b6 = new BoundField();
        b6.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        b6.DataField = "Amount";

        // 摘要
        BoundField b7 = new BoundField();
        b7.HeaderText = uiMsg.get(lang, "common.CRM.Abstract");
        b7.DataField = "Abstract";

        // 原本
        TemplateField b8 = new TemplateField();
        b8.HeaderText = uiMsg.get(lang, "common.CRM.OriginalDocument");
        b8.ItemTemplate = new GridViewItemTemplate("OriginalDocument", lang);

        // 作成者
        BoundField b9 = new BoundField();
        b9.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        b9.DataField = "CreatorName";

        // 作成日
        BoundField b10 = new BoundField();
        b10.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        b10.DataField = "CreateTime";

        // The order of these Add calls sets the left-to-right column order.
        gridviewCommon.Columns.Add(b1);
        gridviewCommon.Columns.Add(b2);
        gridviewCommon.Columns.Add(b3);
        gridviewCommon.Columns.Add(b4);
        gridviewCommon.Columns.Add(b5);
        gridviewCommon.Columns.Add(b6);
        gridviewCommon.Columns.Add(b7);
        gridviewCommon.Columns.Add(b8);
        gridviewCommon.Columns.Add(b9);
        gridviewCommon.Columns.Add(b10);
    }
    #endregion

    #region "GridViewのデータバインド"
    /// <summary>
    ///  gridview表の内容束縛
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCommon_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        // Each data row gets its handlers as it is bound; the onclick passes the row's PaymentID.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's previous background colour is saved in the script variable c on mouseover
            // and restored from it on mouseout.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:PaymentEdit('" + DataBinder.Eval(e.Row.DataItem, "PaymentID") + "')");
        }
    }
    /// <summary>
    /// ページが変わる時の行為
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before the query is rerun, so the rebind shows the requested page.
        // The full search is repeated because the result is not kept between requests.
        gridviewCommon.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = Int16.Parse(Session[SystemConstant.sysSession_CurrentLanguage].ToString());
        }
        catch
        {
            // 如果读取期间发生错误，则默认为中文
            lang = (int)SystemConstant.sysEnumLanguage.CHINESE;
        }
        UIMessageManager objUIMsg = UIMessageManager.getInstance();

        ProcessPaymentsFind PPFind = new ProcessPaymentsFind();
        Payment py = new Payment();
        py.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);
        py.ExpenditureCategory = dropExpenditureCategory.SelectedValue;
        PPFind.Payment = py;
        PPFind.StartTime = DateTime.Parse(txtStartTime.Text);
        PPFind.EndTime = DateTime.Parse(txtEndTime.Text);
        // This repeats btnOK_Click's filter building, so the two must stay in step, or paging
        // would show a different result set than the search did.
        PPFind.EndTime = PPFind.EndTime.AddDays(1);
        PPFind.Invoke();
        if (PPFind.IsFound == true)
        {
            divNodata.Visible = false;
            GridViewInit(objUIMsg, lang);
            gridviewCommon.DataSource = PPFind.ResultSet;
            gridviewCommon.DataKeyNames = new String[] { "PaymentID" };
            gridviewCommon.DataBind();

            // フッタテキスト
            if (gridviewCommon.BottomPagerRow != null)
            {
                // The page box shows the 1-based page: PageIndex 2 is displayed as "3".
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            }
            // 页码刷新
            SetPager(lang, gridviewCommon, PPFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    /// <summary>
    ///  翻页按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "go" command is handled; all other commands do nothing here.
        if (e.CommandName == "go")  //执行翻页命令
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // Text that is not a number makes int.Parse throw, which sends control to the
                // catch.
                int pagenum = int.Parse(inPageNum.Text);
                GridViewPageEventArgs myE = new GridViewPageEventArgs(pagenum - 1);  //此处是关键，如果GridView有10页，pagenum=5的话，说明从第五页跳转,由于索引从0开始，所有-1
                // Calls the page-change handler directly with a null sender, so the jump reuses
                // the same query and binding path. Typing 5 requests index 4.
                gridviewCommon_PageIndexChanging(null, myE);
            }
            catch
            {
                try
                {
                    // On any failure in the jump, the handler retries with the first page. The
                    // inner empty catch swallows errors from that retry as well.
                    GridViewPageEventArgs myE = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, myE);
                }
                catch
                {

                }
            }

        }
    }
    #endregion
}
