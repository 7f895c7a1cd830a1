/*
 * Shows a searchable, paged list of receipts together with the same CRM sub-menu as the creation
 * page. Page_Load localizes the labels, sizes the grid from the user's settings, defaults the date
 * range, and fills the status and income-category filters. It also hides menu entries and disables
 * searching according to the session rights bits. btnOK_Click runs ProcessReceiptsFind with the
 * filter values, rebuilds the grid columns with GridViewInit, binds the result and formats the
 * pager. Paging events run the same query again for the new page index, and RowCommand's "go"
 * handler feeds a typed page number into that path.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using Language = ReceiptListLanguage;

public partial class CRM_ReceiptList : System.Web.UI.Page
{
    protected Label lblBankAccount;
    protected HtmlGenericControl tag1;
    protected Label lblBankStatements;
    protected HtmlGenericControl tag2;
    protected Label lblReceiptCreate;
    protected HtmlGenericControl tag3;
    protected Label lblReceipList;
    protected HtmlGenericControl tag4;
    protected Label lblPaymentCreate;
    protected HtmlGenericControl tag5;
    protected Label lblPaymentList;
    protected HtmlGenericControl tag6;
    protected Label lblMonthlySettlement;
    protected HtmlGenericControl tag7;
    protected Label lblReport;
    protected HtmlGenericControl tag8;
    protected Label lblQueryConditions;
    protected Label lblIncomeCategory;
    protected DropDownList dropIncomeCategory;
    protected Label lblOrderStatus;
    protected DropDownList dropOrderStatus;
    protected Label lblDate;
    protected TextBox txtStartTime;
    /// <summary>
    /// The calendar extender shares the yyyy/MM/dd format written into the text box, so a picked
    /// date and the default text parse the same way in DateTime.Parse.
    /// </summary>
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected TextBox txtEndTime;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected Button btnOK;
    protected GridView gridviewCommon;
    protected Label lblDataNotFound;
    protected HtmlGenericControl divNodata;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    /// <summary>
    /// All of this set-up runs only on the first request; later postbacks rely on the controls'
    /// retained state, so filter lists are filled once.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = Int16.Parse("3");
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            //Get Setting 
            Setting setting = new Setting();
            // The user's settings supply both the grid page size and the default search window.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();
            gridviewCommon.PageSize = processSettingFind.Setting.RecordNumberPerPage;
            //-------------------------------

            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            lblBankAccount.Text = uiMsg.get(lang, "common.menu.BankAccount");
            lblBankStatements.Text = uiMsg.get(lang, "common.CRM.BankStatements");
            lblReceiptCreate.Text = uiMsg.get(lang, "common.CRM.ReceiptCreate");
            lblReceipList.Text = uiMsg.get(lang, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = uiMsg.get(lang, "common.CRM.CreatePayment");
            lblPaymentList.Text = uiMsg.get(lang, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = uiMsg.get(lang, "common.CRM.MonthlySettlement");
            lblReport.Text = uiMsg.get(lang, "common.label.Report");

            // Each label is followed by the localized colon text.
            lblOrderStatus.Text = uiMsg.get(lang, "common.CRM.AuditStatus") + uiMsg.get(lang, "common.label.Colon");
            lblDate.Text = uiMsg.get(lang, "common.label.Date") + uiMsg.get(lang, "common.label.Colon");
           
            // The readonly attribute stops typing in the browser, so dates normally arrive only
            // through the calendar extender in the expected format.
            txtStartTime.Attributes.Add("readonly","true");
            // The start date is today minus DefaultSearchDateRange days; with a range of 30 the
            // search starts 30 days before today.
            txtStartTime.Text = DateTime.Now.Date.AddDays(-processSettingFind.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
           
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");


            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            // The blank item carries value "0", which btnOK_Click parses as the status "0"; the
            // other items carry the numeric OrderStatus values.
            dropOrderStatus.Items.Add(new ListItem("", "0"));
            dropOrderStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.workflow.Draft"), ((int)OrderStatus.STATE_DRAFT).ToString()));
            dropOrderStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.workflow.Final"), ((int)OrderStatus.STATE_FINAL).ToString()));
            dropOrderStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.CRM.Audited"), ((int)OrderStatus.STATE_AUDITED).ToString()));

            lblIncomeCategory.Text = uiMsg.get(lang, "common.CRM.IncomeCategory");

            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;
            // The blank category item has an empty value, passed straight into
            // Receipt.IncomeCategory.
            dropIncomeCategory.Items.Add(new ListItem("", ""));

            ProcessDataDictionaryFind processDataDictionaryFind = new ProcessDataDictionaryFind();
            DataDictionary dataDictionary = new DataDictionary();
            // The lookup asks the data dictionary for income-category entries in the current
            // language.
            dataDictionary.DataType = (int)DataType.STATE_INMCATEGROY;

            processDataDictionaryFind.DataDictionary = dataDictionary;
            processDataDictionaryFind.LanguageSerial = lang;
            processDataDictionaryFind.Invoke();
            if (processDataDictionaryFind.IsFound)
            {
                // DataIDList and DataValueList are read in parallel by index, so entry i's value
                // becomes the item text and its ID becomes the item value.
                for (int i = 0; i < processDataDictionaryFind.DataIDList.Count; i++)
                {
                    ListItem li = new ListItem(processDataDictionaryFind.DataValueList[i].ToString(), processDataDictionaryFind.DataIDList[i].ToString());
                    dropIncomeCategory.Items.Add(li);
                }
            }

            // The same rights scheme as the creation page applies, but tag3 is managed here
            // instead of tag4, which is this page's own entry.
            if (Session["CRRight"] == null || Session["CRRight2"] == null || Session["RPRight"] == null)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tag5.Visible = false;
                tag6.Visible = false;
                tag7.Visible = false;
                tag8.Visible = false;
            }
            else
            {

                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
                {
                    tag2.Visible = false;
                }
                // The receipt-creation entry requires bit 2^29 of CRRight2.
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }

                // When none of bits 2^29, 2^28 and 2^27 of CRRight2 is set, the filters are
                // disabled and the OK button is hidden, so no search can start from this page. The
                // same condition hides the list entry on the creation page.
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0 && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0 && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    dropIncomeCategory.Enabled = false;
                    dropOrderStatus.Enabled = false;
                    btnOK.Visible = false;
                }

                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
                {
                    tag5.Visible = false;
                }

                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0 &&
                (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0 &&
                (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                {
                    tag6.Visible = false;
                }

                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    tag7.Visible = false;
                }

                if ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0 && (int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    tag8.Visible = false;
                }
            }


        }
    }


    /// <summary>
    /// Runs the search for the current filter values and shows either the first page of results or
    /// the no-data panel.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = Int16.Parse("3");
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessReceiptsFind processReceiptsFind = new ProcessReceiptsFind();
        Receipt receipt = new Receipt();
        // The status value is always numeric, because every item was created from an integer.
        receipt.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);
        receipt.IncomeCategory = dropIncomeCategory.SelectedValue;
      
        processReceiptsFind.Receipt = receipt;

        processReceiptsFind.StartTime = DateTime.Parse(txtStartTime.Text);
        processReceiptsFind.EndTime = DateTime.Parse(txtEndTime.Text);
        // The end bound moves to the start of the following day, so that the whole selected end
        // day lies before it.
        processReceiptsFind.EndTime = processReceiptsFind.EndTime.AddDays(1);
        processReceiptsFind.Invoke();
        if (processReceiptsFind.IsFound)
        {

            divNodata.Visible = false;

            // Columns are rebuilt before binding, because GridViewInit clears and recreates them
            // on each call.
            GridViewInit(uiMsg, lang);

            gridviewCommon.DataSource = processReceiptsFind.ResultSet;
            // ReceiptID is the data key for each row; RowDataBound also reads it for the
            // client-side edit call.
            gridviewCommon.DataKeyNames = new string[] { "ReceiptID" };
            gridviewCommon.DataBind();
            // The total row count comes from the first table of the result set and is used for the
            // pager labels.
            SetPager(lang, gridviewCommon, processReceiptsFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // On no result, the grid is rebound and the no-data panel is shown.
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// 设置pager
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // BottomPagerRow is null when the grid renders no pager, for example when the results fit
        // on one page; the resulting exception is swallowed and the pager is left unformatted.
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
            // Functions.GridViewPager receives the pager row's labels, links and button together
            // with the row count.
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump,
                btnGo, iRowCount);
        }
        catch
        {
        }
    }
    /// <summary>
    /// The grid keeps no data source between requests, so changing page repeats the full query with
    /// the current filters and rebinds at the new index.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The index is set before binding so that DataBind renders the requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = Int16.Parse("3");
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessReceiptsFind processReceiptsFind = new ProcessReceiptsFind();
        Receipt receipt = new Receipt();
        receipt.OrderStatus = int.Parse(dropOrderStatus.SelectedValue);

        receipt.IncomeCategory = dropIncomeCategory.SelectedValue;
      
        processReceiptsFind.Receipt = receipt;
        processReceiptsFind.StartTime = DateTime.Parse(txtStartTime.Text);
        processReceiptsFind.EndTime = DateTime.Parse(txtEndTime.Text);
        processReceiptsFind.EndTime = processReceiptsFind.EndTime.AddDays(1);
        processReceiptsFind.Invoke();
        if (processReceiptsFind.IsFound)
        {

            divNodata.Visible = false;

            GridViewInit(uiMsg, lang);

            gridviewCommon.DataSource = processReceiptsFind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ReceiptID" };
            gridviewCommon.DataBind();

            // The page-number box shows the one-based number of the page now displayed.
            if (gridviewCommon.BottomPagerRow != null)
            {
                TextBox tb_num = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                tb_num.Text = (gridviewCommon.PageIndex + 1).ToString();
            }

            SetPager(lang, gridviewCommon, processReceiptsFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // "go" is the pager's jump command; it reads the typed page number from the pager row's
        // inPageNum box.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox tb_num = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                int num = int.Parse(tb_num.Text);

                // The typed number is one-based, so 3 becomes page index 2.
                GridViewPageEventArgs ex = new GridViewPageEventArgs(num - 1);
                gridviewCommon_PageIndexChanging(null, ex);
            }
            catch
            {

                try
                {
                    // If the typed text is not a number, or any step of the jump fails, the grid
                    // falls back to the first page; a second failure is ignored.
                    GridViewPageEventArgs ex = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, ex);
                }
                catch
                {
                    ;
                }
            }
        }
    }
    /// <summary>
    /// Clears and rebuilds all ten columns in a fixed order. Without the Clear call, every search
    /// or page change would append another full set of columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewCommon.Columns.Clear();

        BoundField colReceiptNo = new BoundField();
        colReceiptNo.HeaderText = uiMsg.get(lang, "common.CRM.ReceiptNumbers");
        colReceiptNo.DataField = "ReceiptNo";


        // The date, status and original-document columns use GridViewItemTemplate with the field
        // name and language rather than a plain BoundField.
        TemplateField colReceiptDate = new TemplateField();
        colReceiptDate.HeaderText = uiMsg.get(lang, "common.CRM.ReceiptDates");
        colReceiptDate.ItemTemplate = new GridViewItemTemplate("ReceiptDate", lang);

        TemplateField colOrderStatusTpl = new TemplateField();
        colOrderStatusTpl.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        colOrderStatusTpl.ItemTemplate = new GridViewItemTemplate("OrderStatus", lang);
       
            BoundField colIncomeCategory = new BoundField();
            colIncomeCategory.HeaderText = uiMsg.get(lang, "common.CRM.IncomeCategorys");
            // The category text is stored in one column per language, DataValue1 to DataValue5;
            // the language number from session selects which one to show. Any other value leaves
            // DataField unset.
            switch (lang)
            {
                case Language.STATE_ENGLISH:
                    colIncomeCategory.DataField = "DataValue1";
                    break;
                case Language.STATE_SIMPLIFY_CHINESE:
                    colIncomeCategory.DataField = "DataValue2";
                    break;
                case Language.STATE_TRANDITION_CHINESE:
                    colIncomeCategory.DataField = "DataValue3";
                    break;
                case Language.STATE_JAPANESE:
                    colIncomeCategory.DataField = "DataValue4";
                    break;
                case Language.STATE_CHT:
                    colIncomeCategory.DataField = "DataValue5";
                    break;
                default:
                    break;
            }
            BoundField colPayerName = new BoundField();
            colPayerName.HeaderText = uiMsg.get(lang, "common.CRM.Payers");
            colPayerName.DataField = "PayerName";

            BoundField colAmount = new BoundField();
            colAmount.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
            colAmount.DataField = "Amount";

            BoundField colAbstract = new BoundField();
            colAbstract.HeaderText = uiMsg.get(lang, "common.CRM.Abstract");
            colAbstract.DataField = "Abstract";

            TemplateField colOriginalDocument = new TemplateField();
            colOriginalDocument.HeaderText = uiMsg.get(lang, "common.CRM.OriginalDocument");
            colOriginalDocument.ItemTemplate = new GridViewItemTemplate("OriginalDocument", lang);
       
    

        BoundField colCreatorName = new BoundField();
        colCreatorName.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        colCreatorName.DataField = "CreatorName";

        BoundField colCreateTime = new BoundField();
        colCreateTime.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        colCreateTime.DataField = "CreateTime";

        // The order of the Add calls sets the column order of the rendered grid.
        gridviewCommon.Columns.Add(colReceiptNo);
        gridviewCommon.Columns.Add(colReceiptDate);
        gridviewCommon.Columns.Add(colOrderStatusTpl);
        gridviewCommon.Columns.Add(colIncomeCategory);

        gridviewCommon.Columns.Add(colPayerName);
        gridviewCommon.Columns.Add(colAmount);
        gridviewCommon.Columns.Add(colAbstract);
        gridviewCommon.Columns.Add(colOriginalDocument);
        gridviewCommon.Columns.Add(colCreatorName);
        gridviewCommon.Columns.Add(colCreateTime);
        
    }

    /// <summary>
    /// Adds client-side hover highlighting and click-to-edit to data rows only; header, footer and
    /// pager rows are skipped.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The previous background colour is saved in the script variable c, so that onmouseout
            // can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            //指针离开时，背景色改变回去
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // A click passes the row's ReceiptID, the grid's data key, to the client-side
            // ReceiptEdit function.
            e.Row.Attributes.Add("onclick", "javascript:ReceiptEdit('" + DataBinder.Eval(e.Row.DataItem, "ReceiptID") + "')");

        }
    }

}
