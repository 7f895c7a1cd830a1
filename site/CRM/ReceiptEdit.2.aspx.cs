/*
 * Drives a receipt edit form. It loads one receipt, or a blank new one, into the controls, saves
 * the controls back in a chosen state, and moves a receipt between the Draft, Audit and Receiving
 * states. Page_Load checks the view permission and calls Initialize only on the first request.
 * Initialize takes the receipt from hidReceiptID or from the bank statement in hidBankStatementID,
 * and InitializeControl fills the controls and sets the buttons and inputs for the receipt's
 * State. Save buttons run the validators, then taskoperate and SaveReceipt. Restore buttons call
 * RestoreToState, which rewrites the stored row with a new state. Hidden fields carry the receipt,
 * statement, customer and staff IDs across postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_ReceiptEdit : System.Web.UI.Page
{
    /// <summary>
    /// These business-layer helpers are page fields. ASP.NET builds a new page object for every
    /// request, so each request starts with fresh instances.
    /// </summary>
    ReceiptBL receiptBL = new ReceiptBL();
    BankStatementBL bankStatementBL = new BankStatementBL();
    CustomerBL customerBL = new CustomerBL();
    StaffBL staffBL = new StaffBL();

    CommonDataBL commonDataBL = new CommonDataBL();
    ChartBL chartBL = new ChartBL();
    CommonFunction comFuc = new CommonFunction();
    CBeneficiaryBL CBeneficiaryBL = new CBeneficiaryBL();

    CapitalAccountBL capitalAccountBL = new CapitalAccountBL();
    /// <summary>
    /// Holds capital account rows only after Initialize, InitializeControl or SaveReceipt has
    /// filled it in the current request. When a postback reaches
    /// dropIncomeCategory_SelectedIndexChanged, it is still the empty table created here.
    /// </summary>
    DataTable dt_incomeCategory = new DataTable();

    #region let's begin
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first GET. On postbacks the controls keep their contents from
        // view state, and the event handlers run without Initialize.
        if (!this.IsPostBack)
        {
            // NoCache stops the browser from reusing an earlier copy of this form, whose contents
            // depend on the session and the receipt's state.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            //权限验证
            dbBasicPage dBasicPage = new dbBasicPage();
            // Identity returns the permission flags for the session's user code. A user without
            // the show flag is sent to the access-denied page, and Redirect with one argument ends
            // the request, so Initialize never runs for them.
            dBasicPage = comFuc.Identity((string)Session["UserCode"]);
            if (!dBasicPage.Crm_ReceiptManagement_Show)
            {
                Response.Redirect("/Management/AccessDenied.aspx");
            }
            //锚点定位
            if (Request.QueryString["hash"] != null)
                Response.Write("<script> window.location.hash='#x" + HttpUtility.JavaScriptStringEncode(Request.QueryString["hash"]) + "';</script>");
            else if (hidReceiptID.Value != "")
                    Response.Write("<script> window.location.hash='#x" + HttpUtility.JavaScriptStringEncode(hidReceiptID.Value) + "';</script>");
           // The script written just above sets the browser's location hash to "#x" plus the query
           // value or the receipt ID; for a hash value 12 the anchor becomes #x12.
           // JavaScriptStringEncode escapes quotes so the value stays inside the script string.
           Initialize();
        }
    }

    /// <summary>
    /// Fills the fixed dropdowns, then picks one of three sources: the receipt already in
    /// hidReceiptID, the receipt linked to the bank statement in hidBankStatementID, or, with
    /// neither, a blank form with a fresh code, a month-end date and the category lists.
    /// </summary>
    protected void Initialize()
    {
        // The dropdowns are filled first because InitializeControl, called below, selects items in
        // them by value or text, and a selection made against empty lists would find nothing.
        comFuc.FillDropDownListItem(dropCustomerClassification, "Customer", "CustomerClassification", "ID", "Name", "", "");
        comFuc.FillDropDownListItem(dropOtherBankAccount, "BankStatement", "OtherBankAccount", "OtherBankAccount");
        comFuc.FillDropDownListItem(dropAccountReceivable, "CapitalAccount", "AccountName", "ID", "Name", "", "");
        comFuc.FillDropDownListItem(dropOriginalDocument, "Receipt", "OriginalDocument", "OriginalDocument");
        comboAbstract.Text = "";
        // receiptID stays empty here. It is only the blank argument to
        // AssignCurAllBankStatementToHistory, so the other argument decides which branch runs.
        string receiptID = "";
        // Bank statement state is reset for this user code, user ID and department before any
        // receipt is loaded. InitializeControl repeats the same call when the loaded receipt has
        // no NatureOfFunds.
        bankStatementBL.ModifyBankStatementState(Session["UserCode"].ToString(), (string)Session["UserID"], Session["DepartCode"].ToString());
        if (hidReceiptID.Value != "")
        {
            // The first argument is empty, so AssignCurAllBankStatementToHistory takes its second
            // branch and moves the statements by this receipt ID.
            AssignCurAllBankStatementToHistory(receiptID, hidReceiptID.Value);
            InitializeControl(hidReceiptID.Value);
        }
        else if (hidBankStatementID.Value != "")
        {
            // Asks, for this user, which receipt is linked to the bank statement. An empty string
            // means the statement has no linked receipt.
            string a = bankStatementBL.GetBankStatementReceiptID((string)Session["UserID"], hidBankStatementID.Value);

            if (a != "")
            {
                // Here the looked-up value is the first argument, so the current-receipt branch of
                // AssignCurAllBankStatementToHistory runs.
                AssignCurAllBankStatementToHistory(a, receiptID);
            }

            // InitializeControl reads Rows[0] without checking, so it is called only after this
            // count shows the receipt exists. Otherwise a startup alert is registered and the form
            // stays blank.
            if (receiptBL.RetreiveReceipt(a).Rows.Count != 0)
            InitializeControl(a);
            else
            ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
               string.Format("<script>alert('{0}');</script>", "流水未选择对应的收款单！"));
        }
        else
        {

                #region 一进入收款单无有效记录 将currentbank 更新
                //生成代码
                Receipt receipt = new Receipt();
                // This Receipt object is used only to obtain a code for the title, and nothing is
                // saved here. SaveReceipt calls CreateReceiptCode again on the first save.
                receipt.ReceiptCode = receiptBL.CreateReceiptCode();

                //收款单标题
                lblReceiptEditTitle.Text = (string)GetLocalResourceObject("str_CRM_ReceiptEdit") + "[" + receipt.ReceiptCode + "]";
                #endregion
            
            #region A 日期设置为当月最后一天
            // Builds the month-end date. The first of the current month plus one month gives the
            // first of the next month, and one day less gives the last day of this month. Any day
            // in a 30-day month yields day 30, and any day in a leap-year February yields day 29.
            // AddMonths also carries December into the next year.
            int y = Convert.ToInt32(DateTime.Today.Year);
            int m = Convert.ToInt32(DateTime.Today.Month);
            DateTime today = new DateTime(y, m, 1);
            txtReceiptDate.Text = String.Format("{0:yyyy-MM-dd}", today.AddMonths(1).AddDays(-1));
            #endregion

            #region C 明细类别联动收支类别与收支子类别

            // Clearing first keeps a repeated call from adding duplicate items. Each row adds one
            // item with Name as the text and ID as the value.
            dropIncomeCategory.Items.Clear();
            dt_incomeCategory = capitalAccountBL.RetreiveBasicCapitalAccount();
            foreach (DataRow row in dt_incomeCategory.Rows)
            {
                dropIncomeCategory.Items.Add(new ListItem(row["Name"].ToString(), row["ID"].ToString()));
            }

            // A DropDownList with no item chosen reports its first item as selected, so the branch
            // taken below depends on the first row's ID. The count check avoids reading
            // SelectedItem from an empty list.
            if (dropIncomeCategory.Items.Count > 0)
            {
                if (dropIncomeCategory.SelectedItem.Value == "证券")
                {
                    //DataView 
                    DataTable dt_incomeCategory_copy = new DataTable();
                    // Copy duplicates both schema and rows, so the filter and sort set on the
                    // copy's DefaultView leave dt_incomeCategory and its own default view
                    // unchanged.
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType='Payment'";
                    // In this sort expression only IncomeCategory is descending. PrimaryLevel and
                    // SourceType sort ascending, so rows group by level and then source, with the
                    // highest IncomeCategory first in each group.
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    // ToTable builds a new table that holds only the rows passing the Payment
                    // filter, in the sorted order, and that table goes to indexComparison.
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else if (dropIncomeCategory.SelectedItem.Value == "客户")
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    // Same as the branch above, but it keeps the rows whose TransactionType is
                    // Receipt.
                    dataView.RowFilter = "TransactionType = 'Receipt'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    // Any other first value passes an unfiltered, unsorted copy of all the rows.
                    indexComparison(dt_incomeCategory_copy);
                }
            }
            #endregion
        }
    }

    #region Initialize Control
    /// <summary>
    /// Chooses one history call. A non-empty currentReceiptID takes precedence, receiptID is used
    /// only when the first argument is empty, and with both empty nothing is called.
    /// </summary>
    void AssignCurAllBankStatementToHistory(string currentReceiptID, string receiptID)
    {
        if (currentReceiptID != "")
        {
            bankStatementBL.AssignBankStatementStateFromCurrentToHistory(currentReceiptID);
        }
        else if (receiptID != "")
        {
            bankStatementBL.AssignBankStatementStateFromCurrentToHistoryReceiptID(receiptID);
        }
    }

    /// <summary>
    /// Repeats the category split when the user changes the category on a postback. It reads
    /// dt_incomeCategory as it stands in that request.
    /// </summary>
    protected void dropIncomeCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (dropIncomeCategory.Items.Count > 0)
        {
            // Here the branch follows the item the user chose, not the first item in the list.
            if (dropIncomeCategory.SelectedItem.Value == "证券")
            {
                //DataView 
                DataTable dt_incomeCategory_copy = new DataTable();
                dt_incomeCategory_copy = dt_incomeCategory.Copy();
                DataView dataView = dt_incomeCategory_copy.DefaultView;
                dataView.RowFilter = "TransactionType='Payment'";
                dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                DataTable dt_NewtransactionType = dataView.ToTable();
                indexComparison(dt_NewtransactionType);
            }
            else if (dropIncomeCategory.SelectedItem.Value == "客户")
            {
                DataTable dt_incomeCategory_copy = new DataTable();
                dt_incomeCategory_copy = dt_incomeCategory.Copy();
                DataView dataView = dt_incomeCategory_copy.DefaultView;
                dataView.RowFilter = "TransactionType = 'Receipt'";
                dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                DataTable dt_NewtransactionType = dataView.ToTable();
                indexComparison(dt_NewtransactionType);
            }
            else
            {
                DataTable dt_incomeCategory_copy = new DataTable();
                dt_incomeCategory_copy = dt_incomeCategory.Copy();
                // Unlike the same code in Initialize, this branch empties dropIncomeSubcategory
                // before handing over the unfiltered rows.
                dropIncomeSubcategory.Items.Clear();
                indexComparison(dt_incomeCategory_copy);
            }
        }
    }

    /// <summary>
    /// Loads one receipt into the form. With a bank statement selected, the amount and the other
    /// account come from the statement; otherwise the stored accounts are selected. A receipt
    /// without NatureOfFunds gets the blank-form defaults and returns early. Any other receipt has
    /// every field, the status label and the button set filled from its State.
    /// </summary>
    void InitializeControl(string receiptId)
    {
        //根据收款单ID获得收款单数据赋予并显示
        DataTable tableReceipt = receiptBL.RetreiveReceipt(receiptId);
        // Rows[0] requires the receipt to exist, so an unknown ID throws here.
        DataRow rowReceipt = tableReceipt.Rows[0];
        Receipt receipt = receiptBL.ReadReceiptFromDataRow(rowReceipt);

        if (hidBankStatementID.Value != "")
        {
            // The statement is fetched for this user by hidBankStatementID and must exist, because
            // Rows[0] is read directly.
            DataTable tableBankStatement = bankStatementBL.RetreiveBankStatement((string)Session["UserID"], hidBankStatementID.Value);
            DataRow rowBankStatement = tableBankStatement.Rows[0];
            BankStatement bankStatement = bankStatementBL.ReadBankStatementFromDataRow(rowBankStatement);
            // The sign comes from the category dropdown. When its selected value is "Payment",
            // Money 250.00 becomes Amount -250.00; for any other value it stays 250.00.
            string AmountSign = dropIncomeCategory.SelectedValue.ToString() == "Payment" ? "-1" : "1";
            receipt.Amount = bankStatement.Money * Convert.ToDouble(AmountSign); //解决指定对账中收入与支出 amount为正负的问题
            // Setting SelectedValue needs an item whose value equals the statement's
            // OtherBankAccount; for an absent value the DropDownList throws
            // ArgumentOutOfRangeException.
            dropOtherBankAccount.SelectedValue = bankStatement.OtherBankAccount;
        }
        else
        {
            // Without a statement, these loops select the items that match the stored
            // OtherBankAccount and AccountReceivable and stop at the first match. A value not in
            // the list leaves that list's selection as it was.
            for (int i = 0; i < dropOtherBankAccount.Items.Count; i++)
            {
                if (dropOtherBankAccount.Items[i].Value == receipt.OtherBankAccount)
                {
                    dropOtherBankAccount.Items[i].Selected = true;
                    break;
                }
            }

            for (int i = 0; i < dropAccountReceivable.Items.Count; i++)
            {
                if (dropAccountReceivable.Items[i].Value == receipt.AccountReceivable)
                {
                    dropAccountReceivable.Items[i].Selected = true;
                    break;
                }
            }
        }    
            
        // Both null and empty count as no NatureOfFunds. That case goes to the else branch, which
        // resets the form and returns.
        if (receipt.NatureOfFunds != "" && receipt.NatureOfFunds != null)
        {
            // The capital account for NatureOfFunds supplies the TransactionType that picks the
            // category item. It must exist as well, since Rows[0] is read.
            DataTable tableCapitalAccount = capitalAccountBL.RetreiveCapitalAccount(receipt.NatureOfFunds);
            DataRow rowCapitalAccount = tableCapitalAccount.Rows[0];
            CapitalAccount capitalAccount = capitalAccountBL.ReadCapitalAccountFromDataRow(rowCapitalAccount);

            for (int i = 0; i < dropIncomeCategory.Items.Count; i++)
            {
                if (dropIncomeCategory.Items[i].Value == capitalAccount.TransactionType)
                {
                    dropIncomeCategory.SelectedValue = capitalAccount.TransactionType;
                    break;
                }
            }
            // If SelectedValue is still empty after the loop, the first category item is chosen.
            // The subcategory gets the same fallback below.
            if (dropIncomeCategory.SelectedValue == "")
                dropIncomeCategory.SelectedIndex = 0;

            // The subcategory is matched against NatureOfFunds, the value that SaveReceipt stores
            // from the subcategory dropdown.
            for (int i = 0; i < dropIncomeSubcategory.Items.Count; i++)
            {
                if (dropIncomeSubcategory.Items[i].Value == receipt.NatureOfFunds)
                {
                    dropIncomeSubcategory.SelectedValue = receipt.NatureOfFunds;
                    break;
                }
            }
            if (dropIncomeSubcategory.SelectedValue == "")
                dropIncomeSubcategory.SelectedIndex = 0;
        }
        else
        {
            // For a receipt without NatureOfFunds, the defaults a new form gets in Initialize are
            // applied. The method then returns before hidReceiptID and the remaining fields are
            // set, so only the receipt's code reaches the page.
            bankStatementBL.ModifyBankStatementState(Session["UserCode"].ToString(), Session["UserID"].ToString(), Session["DepartCode"].ToString());
            //收款单标题
            #region lblReceiptEditTitle【收款单编辑】
            lblReceiptEditTitle.Text = (string)GetLocalResourceObject("str_CRM_ReceiptEdit") + "[" + receipt.ReceiptCode + "]";
            #endregion

            #region A 日期设置为当月最后一天
            int y = Convert.ToInt32(DateTime.Today.Year);
            int m = Convert.ToInt32(DateTime.Today.Month);
            DateTime today = new DateTime(y, m, 1);
            txtReceiptDate.Text = String.Format("{0:yyyy-MM-dd}", today.AddMonths(1).AddDays(-1));
            #endregion
            #region C 明细类别联动收支类别与收支子类别
            dropIncomeCategory.Items.Clear();
            dt_incomeCategory = capitalAccountBL.RetreiveBasicCapitalAccount();
            foreach (DataRow row in dt_incomeCategory.Rows)
            {
                dropIncomeCategory.Items.Add(new ListItem(row["Name"].ToString(), row["ID"].ToString()));
            }

            if (dropIncomeCategory.Items.Count > 0)
            {
                if (dropIncomeCategory.SelectedItem.Value == "证券")
                {
                    //DataView 
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();

                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType='Payment'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else if (dropIncomeCategory.SelectedItem.Value == "客户")
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType = 'Receipt'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    indexComparison(dt_incomeCategory_copy);
                }
            }
            #endregion
            // Returning here skips the status label, the field values and the button states below.
            return;
        }

        // Storing the ID makes SaveReceipt treat the next save as an update of this receipt, and
        // lets btnDelete_Click and RestoreToState find it.
        hidReceiptID.Value = receiptId;
        
        //收款单标题
        #region lblReceiptEditTitle【收款单编辑[收款单号]】
        lblReceiptEditTitle.Text = (string)GetLocalResourceObject("Str_CRM_ReceiptEdit") + "[" + receipt.ReceiptCode + "]";
        #endregion
        //收款单状态
        #region lblReceiptStatus【(草稿)】
        switch (receipt.State)
        {
            //草稿
            case EnumBankStatementState.Draft:
                // The status label shows the localized state name in brackets. A state other than
                // these three leaves the label unchanged.
                lblReceiptStatus.Text = "(" + GetLocalResourceObject("str_Auditor_Draft").ToString() + ")";
                break;
            //已审核
            case EnumBankStatementState.Audit:
                lblReceiptStatus.Text = "(" + GetLocalResourceObject("str_Auditor_Audit").ToString() + ")";
                break;
            //已记账
            case EnumBankStatementState.Receiving:
                lblReceiptStatus.Text = "(" + GetLocalResourceObject("str_Auditor_Receiving").ToString() + ")";
                break;
            default:
                break;
        }
        #endregion
        //收款单号
        #region lblReceiptNo、txtReceiptNo【收款单号】
        txtReceiptNo.Text = receipt.ReceiptNo;
        #endregion
        //日期
        #region lblReceiptDate、txtReceiptDate【日期】// Date
        txtReceiptDate.Text = receipt.ReceiptDate;
        #endregion
        //摘要
        #region comboAbstract【摘要】
        comboAbstract.Text = receipt.Abstract;
        #endregion
        #region dropCustomerClassification【客户分类】
        // Each selection below is guarded by a lookup, because setting SelectedValue to a value
        // that is not in the list throws ArgumentOutOfRangeException. When the value is missing,
        // the first item is chosen.
        if (dropCustomerClassification.Items.FindByValue(receipt.CustomerClassification) != null)
        {
            dropCustomerClassification.SelectedValue = receipt.CustomerClassification;
        }
        else
        {
            dropCustomerClassification.SelectedIndex = 0;
        }
        #endregion
        //金额
        #region lblAmount、txtAmount【金额】
        if (receipt.AmountCNY != null && receipt.AmountCNY.ToString() != "")
        {
            // The amount is shown with two decimals, so 1234.5 displays as 1234.50. A null or
            // empty AmountCNY leaves the text box as it was.
            txtAmount.Text = Convert.ToDouble(receipt.AmountCNY).ToString("0.00");
        }
        #endregion
        //缴款人
        #region lblPayer、txtPayer【缴款人】
        txtPayer.Text = receipt.Payer;
        #endregion
        //第一级收支类型
        #region dropIncomeCategory【此处-删除逻辑 第二级收支类型】
        if (dropIncomeCategory.Items.FindByValue(receipt.IncomeCategory) != null)
        {
            dropIncomeCategory.SelectedValue = receipt.IncomeCategory;
        }
        else
        {
            dropIncomeCategory.SelectedIndex = 0;
        }
        #endregion
        //第二级收支类型
        //此处的dropIncomeSubcategory 为outsideincomeSubCategory的具体种类
        #region dropIncomeSubcategory【此处-删除逻辑 具体种类】
        if (dropIncomeSubcategory.Items.FindByText(receipt.IncomeSubcategory) != null)
        {
            // The check above looks for the item by its text, but the selection is made by value.
            // This works only when the stored string is both the text and the value of one item,
            // and the next two lookups rely on the same rule.
            dropIncomeSubcategory.SelectedValue = receipt.IncomeSubcategory;
        }
        else
        {
            dropIncomeSubcategory.SelectedIndex = 0;
        }
        #endregion
        //资金账户
        #region dropOtherBankAccount【资金账户】
        if (dropOtherBankAccount.Items.FindByText(receipt.OtherBankAccount) != null)
        {
            // Initialize fills dropOtherBankAccount with the same column for both arguments, which
            // is what lets a match on text be used as the value here.
            dropOtherBankAccount.SelectedValue = receipt.OtherBankAccount;
        }
        else
        {
            dropOtherBankAccount.SelectedIndex = 0;
        }
        #endregion
        //应收账户
        #region dropAccountReceivable【应收账户】
        if (dropAccountReceivable.Items.FindByValue(receipt.AccountReceivable) != null)
        {
            dropAccountReceivable.SelectedValue = receipt.AccountReceivable;
        }
        else if (dropAccountReceivable.Items.FindByValue(receipt.AccountReceivable) == null)
        {
            // An empty AccountReceivable selects the first item. Any other unmatched value keeps
            // the selection made earlier in this method.
            if (receipt.AccountReceivable == "")
            {
                dropAccountReceivable.SelectedIndex = 0;
            }
        }
        else
        {
            dropAccountReceivable.SelectedIndex = 0;
        }
        #endregion
        //原始凭证
        #region dropOriginalDocument【原始凭证】
        if (dropOriginalDocument.Items.FindByText(receipt.OriginalDocument) != null)
        {
            // Initialize fills dropOriginalDocument with the same column passed twice, so text and
            // value coincide as this lookup requires.
            dropOriginalDocument.SelectedValue = receipt.OriginalDocument;
        }
        else
        {
            dropOriginalDocument.SelectedIndex = 0;
        }
        #endregion
        //备注 
        #region lblRemarks、txtRemarks【备注】
        txtRemarks.Text = receipt.Remarks;
        // A final fallback for the category, applied before the dividend handling below may
        // rebuild the list.
        if (dropIncomeCategory.SelectedValue == "")
                dropIncomeCategory.SelectedIndex = 0;
        #endregion
        #region 由分红更新于5.19CRM认领流水-11.10.收款单认领【其他者。】--11.11.与之对应的是分红时跳出的传递流水+证券分红对应的逻辑A
        // A receipt whose ReceiptNature is "证券分红" gets its category list rebuilt and set to "证券".
        // Its subcategory split uses the Payment rows, and its subcategory is set to that same
        // nature. The two variants handled next skip the Payment filter and use ReceiptNature
        // itself as the subcategory.
        if (receipt.ReceiptNature == "证券分红")
        {
            #region lblRemarks、txtRemarks【备注】--7.26.收款单界面按照之前#Region注释掉的内容重新格式化
            dropIncomeCategory.Items.Clear();
            // The rows are fetched again so that the rebuilt list does not depend on what
            // dt_incomeCategory held earlier in this request.
            dt_incomeCategory = capitalAccountBL.RetreiveBasicCapitalAccount();
            foreach (DataRow row in dt_incomeCategory.Rows)
            {
                dropIncomeCategory.Items.Add(new ListItem(row["Name"].ToString(), row["ID"].ToString()));
            }

            if (dropIncomeCategory.Items.Count > 0)
            {
                if (dropIncomeCategory.SelectedItem.Value == "证券")
                {
                    //DataView 
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType='Payment'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else if (dropIncomeCategory.SelectedItem.Value == "客户")
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType = 'Receipt'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    indexComparison(dt_incomeCategory_copy);
                }
            }
            #endregion
            // Setting Text on a list control selects the item whose value equals the string, so a
            // category item with this value is needed.
            dropIncomeCategory.Text = "证券";
            //DataView 
            DataTable dt_incomeCategory_copy1 = new DataTable();
            dt_incomeCategory_copy1 = dt_incomeCategory.Copy();
            DataView dataView1 = dt_incomeCategory_copy1.DefaultView;
            dataView1.RowFilter = "TransactionType='Payment'";
            dataView1.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
            DataTable dt_NewtransactionType1 = dataView1.ToTable();
            // This second split does not look at the first item. It always uses the Payment rows,
            // because the category has just been set.
            indexComparison(dt_NewtransactionType1);
            // Again Text selects by value, so a subcategory item with this value is needed.
            dropIncomeSubcategory.Text = "证券分红";
        }
        else if (receipt.ReceiptNature == "证券A类分红" || receipt.ReceiptNature == "证券B类分红")
        {
            #region lblRemarks、txtRemarks【备注】--7.26.收款单界面按照之前#Region注释掉的内容重新格式化
            dropIncomeCategory.Items.Clear();
            dt_incomeCategory = capitalAccountBL.RetreiveBasicCapitalAccount();
            foreach (DataRow row in dt_incomeCategory.Rows)
            {
                dropIncomeCategory.Items.Add(new ListItem(row["Name"].ToString(), row["ID"].ToString()));
            }

            if (dropIncomeCategory.Items.Count > 0)
            {
                if (dropIncomeCategory.SelectedItem.Value == "证券")
                {
                    //DataView 
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType='Payment'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else if (dropIncomeCategory.SelectedItem.Value == "客户")
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    DataView dataView = dt_incomeCategory_copy.DefaultView;
                    dataView.RowFilter = "TransactionType = 'Receipt'";
                    dataView.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
                    DataTable dt_NewtransactionType = dataView.ToTable();
                    indexComparison(dt_NewtransactionType);
                }
                else
                {
                    DataTable dt_incomeCategory_copy = new DataTable();
                    dt_incomeCategory_copy = dt_incomeCategory.Copy();
                    indexComparison(dt_incomeCategory_copy);
                }
            }
            #endregion
            dropIncomeCategory.Text = "证券";
            //DataView 
            DataTable dt_incomeCategory_copy1 = new DataTable();
            dt_incomeCategory_copy1 = dt_incomeCategory.Copy();
            DataView dataView1 = dt_incomeCategory_copy1.DefaultView;
            // No RowFilter is set in this branch, so every row is kept and only the sort applies.
            dataView1.Sort = "PrimaryLevel,SourceType,IncomeCategory desc";
            DataTable dt_NewtransactionType1 = dataView1.ToTable();
            indexComparison(dt_NewtransactionType1);
            // The subcategory item is picked by the receipt's own ReceiptNature value.
            dropIncomeSubcategory.Text = receipt.ReceiptNature;
        }
        #endregion
        //创建人
        #region lblCreator、lblCreatorValue【创建人】
        lblCreatorValue.Text = staffBL.RetreiveStaffName((string)Session["UserID"], receipt.Creator);
        #endregion
        //审核人
        #region lblAudit、lblAuditValue【审核人】
        lblAuditValue.Text = staffBL.RetreiveStaffName((string)Session["UserID"], receipt.ApprovalUser);
        #endregion
        //收款人
        #region lblCashier、lblCashierValue【收款人】
        lblCashierValue.Text = staffBL.RetreiveStaffName((string)Session["UserID"], receipt.Functionary);
        #endregion

        #region additonal control
        //根据收款单的状态控制操作并显示操作按钮及文本框是否可用
        switch (receipt.State)
        {
            //草稿
            case EnumBankStatementState.Draft:
                #region draft
                // Draft offers save, final save, audit, restore and delete, and makes every input
                // editable. The receiving and anti-audit buttons stay hidden.
                btnReceiving.Visible = false;
                btnAntireceiving.Visible = false;
                btnAntiaudit.Visible = false;

                btnAudit.Visible = true;
                btnSave.Visible = true;
                btnSaveAsFinal.Visible = true;
                btnRestoreToDraft.Visible = true;
                btnDelete.Visible = true;


                txtRemarks.CssClass = "tipswordwl";
                txtRemarks.Enabled = true;
                txtRemarks.ReadOnly = false;

                txtAmount.CssClass = "typecolorred";
                txtAmount.Enabled = true;
                txtAmount.ReadOnly = false;

                comboAbstract.CssClass = "combo combotypecolorred";
                comboAbstract.Enabled = true;
                comboAbstract.ReadOnly = false;

                txtPayer.CssClass = "tipswordwl";
                txtPayer.Enabled = true;
                txtPayer.ReadOnly = false;

                txtReceiptDate.CssClass = "typecolorred";
                txtReceiptDate.Enabled = true;
                txtReceiptDate.ReadOnly = false;

                dropIncomeCategory.Enabled = true;

                dropIncomeSubcategory.Enabled = true;

                dropOtherBankAccount.Enabled = true;

                dropAccountReceivable.Enabled = true;

                dropOriginalDocument.Enabled = true;
                #endregion
                break;
            //已审核
            case EnumBankStatementState.Audit:
                #region audit
                // Audit locks every input and offers only anti-audit and receiving. Visible
                // persists in view state, so a visible btnAntiaudit makes taskoperate skip its
                // checks on the next postback.
                btnAudit.Visible = false;
                btnSave.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnDelete.Visible = false;
                btnAntireceiving.Visible = false;

                btnAntiaudit.Visible = true;
                btnReceiving.Visible = true;


                txtRemarks.CssClass = "txt3";
                txtRemarks.Enabled = false;
                txtRemarks.ReadOnly = true;

                txtAmount.CssClass = "typecolorred";
                txtAmount.Enabled = false;
                txtAmount.ReadOnly = true;

                comboAbstract.CssClass = "combotypecolorred";
                comboAbstract.Enabled = false;
                comboAbstract.ReadOnly = true;

                txtPayer.CssClass = "txt3";
                txtPayer.Enabled = false;
                txtPayer.ReadOnly = true;

                txtReceiptDate.CssClass = "txt3";
                txtReceiptDate.Enabled = false;
                txtReceiptDate.ReadOnly = true;

                dropIncomeCategory.Enabled = false;

                dropIncomeSubcategory.Enabled = false;

                dropOtherBankAccount.Enabled = false;

                dropAccountReceivable.Enabled = false;

                dropOriginalDocument.Enabled = false;
                #endregion
                break;
            //已记账
            case EnumBankStatementState.Receiving:
                #region receiving
                // Receiving locks everything and leaves anti-receiving as the only action.
                btnReceiving.Visible = false;
                btnAudit.Visible = false;
                btnSave.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnAntiaudit.Visible = false;
                btnDelete.Visible = false;

                btnAntireceiving.Visible = true;


                txtRemarks.CssClass = "txt3";
                txtRemarks.Enabled = false;
                txtRemarks.ReadOnly = true;

                txtAmount.CssClass = "typecolorred";
                txtAmount.Enabled = false;
                txtAmount.ReadOnly = true;

                comboAbstract.CssClass = "combotypecolorred";
                comboAbstract.Enabled = false;
                comboAbstract.ReadOnly = true;

                txtPayer.CssClass = "txt3";
                txtPayer.Enabled = false;
                txtPayer.ReadOnly = true;

                txtReceiptDate.CssClass = "txt3";
                txtReceiptDate.Enabled = false;
                txtReceiptDate.ReadOnly = true;

                dropIncomeCategory.Enabled = false;

                dropIncomeSubcategory.Enabled = false;

                dropOtherBankAccount.Enabled = false;

                dropAccountReceivable.Enabled = false;

                dropOriginalDocument.Enabled = false;
                #endregion
                break;
            // Any other state leaves the buttons and inputs as the markup or view state had them.
            default:
                break;
        }
        #endregion
    }
    #endregion
    #endregion

    #region let's validate
    /// <summary>
    /// The value must parse as a double and be zero or more. "12.5" and "0" pass, "-3" fails the
    /// sign check, and "abc" fails because the parse throws and the catch marks it invalid.
    /// </summary>
    protected void isNumber(Object source, ServerValidateEventArgs value)
    {
        try
        {
            Convert.ToDouble(value.Value);
            value.IsValid = true;

            if (Convert.ToDouble(value.Value) < 0)
            {
                value.IsValid = false;
            }
        }
        catch
        {
            value.IsValid = false;
        }
    }

    /// <summary>
    /// Valid only when RetreiveBankStatement returns at least one row for this user and the entered
    /// value.
    /// </summary>
    protected void isOtherBankAccountFind(Object source, ServerValidateEventArgs value)
    {
        DataTable table = bankStatementBL.RetreiveBankStatement((string)Session["UserID"], value.Value);
        if (table.Rows.Count <= 0)
        {
            value.IsValid = false;
        }
        else
        {
            value.IsValid = true;
        }
    }

    /// <summary>
    /// Runs the same bank statement lookup as isOtherBankAccountFind on the entered value; zero
    /// rows make it invalid.
    /// </summary>
    protected void isAccountReceivableFind(Object source, ServerValidateEventArgs value)
    {
        DataTable table = bankStatementBL.RetreiveBankStatement((string)Session["UserID"], value.Value);
        if (table.Rows.Count <= 0)
        {
            value.IsValid = false;
        }
        else
        {
            value.IsValid = true;
        }
    }

    /// <summary>
    /// The date comes from txtReceiptDate, not from value. Any row returned for that date marks the
    /// input invalid, which makes Page.IsValid false, and the save handlers then skip saving.
    /// </summary>
    protected void isMonthSettlement(Object source, ServerValidateEventArgs value)
    {
        DataTable table = receiptBL.RetreiveSettlementMonth(txtReceiptDate.Text);
        if (table.Rows.Count > 0)
        {
            value.IsValid = false;
        }
        else
        {
            value.IsValid = true;
        }
    }
    #endregion

    #region let's operate

    #region button operate

    /// <summary>
    /// Requires a non-empty subcategory list, then overwrites the user's subcategory choice. For
    /// the "证券" category the eighth item (index 7) is selected, which needs at least eight items.
    /// For any other category, the item whose value equals the category value is selected. An empty
    /// list throws with a localized message, which stops the save.
    /// </summary>
    void CheckIncomeSubcategory(int operation)
    {
        //收款类型必须非空。收支属性必填。2017-02-13钉钉。若非空.证券类型下收支属性默认为分红-27。其他类型默认为donothing即和收支属性相同。
        if (dropIncomeSubcategory.Items.Count == 0)
            throw new Exception(GetLocalResourceObject("str_Tip_NatrueOfFunds_Req").ToString());
        else if (dropIncomeCategory.SelectedValue == "证券")
        {
            dropIncomeSubcategory.SelectedIndex = 7;
        }
        else
        {
            dropIncomeSubcategory.SelectedValue = dropIncomeCategory.SelectedValue;
        }
    }

    /// <summary>
    /// The checks run only while btnAntiaudit is hidden, and InitializeControl shows it only for
    /// audited receipts. The subcategory rule is applied first. Then a count of zero or less from
    /// valrOtherBankAccountExists for the chosen account throws before SaveReceipt can run.
    /// </summary>
    void taskoperate(int operation)
    {
        if (btnAntiaudit.Visible!=true)
        {
            CheckIncomeSubcategory(operation);
            //判断对方账号是否存在
            if (receiptBL.valrOtherBankAccountExists((string)Session["UserID"], dropOtherBankAccount.SelectedValue) <= 0)

                throw new Exception(GetLocalResourceObject("str_Tip_Save_Faile_ProjectNotExists").ToString());

            //判断是不是证券分红交易类型
            else if (dropIncomeCategory.SelectedValue == "证券")
            {
                // Same selection as CheckIncomeSubcategory, applied again after the account check.
                dropIncomeSubcategory.SelectedIndex = 7;
            }
            else
                dropIncomeSubcategory.SelectedValue = dropIncomeCategory.SelectedValue;
        }
    }
    #region 保存逻辑
    /// <summary>
    /// Page.IsValid reflects the page's validators, so an invalid form is not saved. A valid one
    /// passes through taskoperate and is stored as Draft.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            //运行程序
            taskoperate(1);
            #region state - draft 保存逻辑
            SaveReceipt(EnumBankStatementState.Draft);
            #endregion
        }
    }
    #endregion

    /// <summary>
    /// Same steps as btnAudit_Click: validate, check, then save in the Audit state.
    /// </summary>
    protected void btnSaveAsFinal_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            //运行程序
            taskoperate(0);
            #region state - audit   SAVE AS Final sure
            SaveReceipt(EnumBankStatementState.Audit);
            #endregion
        }
    }

    /// <summary>
    /// No validation runs before the move back to Draft. RestoreToState keeps the stored field
    /// values and changes only the state, the approver and the handler.
    /// </summary>
    protected void btnRestoreToDraft_Click(object sender, EventArgs e)
    {
        RestoreToState(EnumBankStatementState.Draft);
    }

    protected void btnAudit_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            //运行程序
            taskoperate(0);
            #region state - audit   SAVE AS Final sure
            SaveReceipt(EnumBankStatementState.Audit);
            #endregion
        }
    }

    /// <summary>
    /// Anti-audit does the same Draft restore as btnRestoreToDraft_Click.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        RestoreToState(EnumBankStatementState.Draft);
    }

    /// <summary>
    /// Moves the receipt to Receiving by saving the current form values, after the same checks as
    /// the other save buttons.
    /// </summary>
    protected void btnReceiving_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            taskoperate(5);
            SaveReceipt(EnumBankStatementState.Receiving);
        }
    }

    /// <summary>
    /// Reversal is refused while CheckReceiptPaybackExist reports a record for this receipt.
    /// Otherwise the receipt goes back to Audit.
    /// </summary>
    protected void btnAntireceiving_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            if (receiptBL.CheckReceiptPaybackExist(hidReceiptID.Value))
            {
                ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
               string.Format("<script>alert('{0}');</script>", "回款记录已生成，请勿取消结算！"));
                return;
            }
            else
            {
                RestoreToState(EnumBankStatementState.Audit);
            }
        }
    }

    /// <summary>
    /// Deleting needs its own permission flag, looked up through CRM_BasicReceiptPage for the
    /// session's user code. Without the flag the user is redirected.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        CRM_BasicReceiptPage page = new CRM_BasicReceiptPage();
        dbBasicPage dbPage = page.Identity((string)Session["UserCode"]);

        if (dbPage.Crm_ReceiptManagement_Delete)
        {
           
                // An empty hidReceiptID means no saved receipt is on the form, so only an alert is
                // shown. Otherwise the receipt is marked deleted for this user, the hidden ID is
                // cleared, and the page reloads with the old ID in the query string.
                if ((hidReceiptID.Value != null) && (hidReceiptID.Value != ""))
                {
                    receiptBL.ModifyToDeletedReceiptByReceiptID((string)Session["UserID"], hidReceiptID.Value);

                    ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
                            string.Format("<script>alert('{0}');</script>", GetLocalResourceObject("Str_Tip_Delete_Receipt")));
                    string receiptId = hidReceiptID.Value;
                    hidReceiptID.Value = "";
                    Response.Redirect("ReceiptEdit.aspx?receiptID=" + receiptId);
                }
                else
                {
                    ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
                            string.Format("<script>alert('{0}');</script>", GetLocalResourceObject("Str_Tip_SelectRecord")));
                }
        }
        else
        {
            string backurl = "AccessDenied.aspx";

            Response.Redirect(backurl);
        }
    }

    /// <summary>
    /// Every backUrl value, including none at all, redirects to BankStatementList.aspx.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        switch (Request.QueryString["backUrl"])
        {
            case "BankStatementList":
                Response.Redirect("BankStatementList.aspx");
                break;
            default:
                Response.Redirect("BankStatementList.aspx");
                break;
        }
    }
    #endregion

    #region operating method
    /// <summary>
    /// Builds a Receipt from the controls and saves it in the given state. Currency, rate and
    /// bankStatementID come from the linked statement, or else from the statement found by the
    /// other bank account. After the write, a new receipt is reloaded into the form. An existing
    /// receipt sends a mail when GetReceiptInfo returns an ID other than the user's, then
    /// redirects.
    /// </summary>
    void SaveReceipt(string state) //state - draft or save as final
    {
        //预设第一条匹配流水 用于更新从流水生成收款单对应收款单号
        int bankStatementID = 0;

        Receipt receipt = new Receipt();
        
        //1 创建
        if (hidReceiptID.Value == "") //new object
        {
            // An empty hidReceiptID marks a first save, which gets a fresh code. Later saves read
            // the code back from the stored row, so an edit keeps the same code.
            receipt.ReceiptCode = receiptBL.CreateReceiptCode();
        }
        else //existing object
        {
            receipt.ReceiptCode = receiptBL.RetreiveReceipt(hidReceiptID.Value).Rows[0]["ReceiptCode"].ToString();
        }
        //2 各项值获得
        #region Value For Final Save
        receipt.ReceiptNo = txtReceiptNo.Text.Trim();
        receipt.ReceiptDate = txtReceiptDate.Text.Trim();
        receipt.FinalAmount = Convert.ToDouble(txtAmount.Text.Trim());
        receipt.AmountCNY = Convert.ToDouble(txtAmount.Text.Trim());
        // Fetched again because this runs on a postback, where dt_incomeCategory starts as an
        // empty table.
        dt_incomeCategory = capitalAccountBL.RetreiveBasicCapitalAccount();
        //IMPORTANT: 这里的&if&为应用欠税二次对冲的发起筛选项，只要此处的TransactionType填入payment，就会重置按照Payment筛选，所以下面的进明细代码才会保留原来精确度
        DataRow[] rowCapitalAccount = dt_incomeCategory.Select("TransactionType='Payment' and SourceType='Regardless' and IncomeCategory='Regardless' and ID='" + dropIncomeSubcategory.SelectedItem.Value.Replace("'", "''") + "' ");
            // The filter above embeds the selected subcategory value with its single quotes
            // doubled. A value a'b is searched as 'a''b', so it cannot end the literal early.
            // NatureOfFunds takes the subcategory value as it is.
            receipt.NatureOfFunds = dropIncomeSubcategory.SelectedItem.Value; //取下级object值。

        receipt.Abstract = comboAbstract.Text.Trim();
        receipt.CustomerClassification = dropCustomerClassification.SelectedItem.Value;
        receipt.Payer = txtPayer.Text.Trim();
        receipt.Beneficiary = hidCustomerID.Value;
        receipt.OtherBankAccount = dropOtherBankAccount.SelectedItem.Value;
        receipt.AccountReceivable = dropAccountReceivable.SelectedItem.Value;
        receipt.OriginalDocument = dropOriginalDocument.SelectedItem.Value;
        receipt.VoucherCode = "";
        // IncomeCategory stores the category value, while NatureOfFunds and one of the two
        // subcategory fields store the subcategory value.
        receipt.IncomeCategory = dropIncomeCategory.SelectedItem.Value; //取上级对象值

        receipt.Remarks = txtRemarks.Text.Trim();
        receipt.Creator = (string)Session["UserID"];
        // The approver comes from hidStaffID. The creator and the handler are both the current
        // user.
        receipt.ApprovalUser = hidStaffID.Value;
        receipt.Functionary = (string)Session["UserID"];
        receipt.State = state;
        #endregion
        //3 大类型判定
        if (rowCapitalAccount.Length > 0 && rowCapitalAccount [0]["TransactionType"].ToString() == "Receipt")
        {
            // When the matched capital account row has TransactionType Receipt, the subcategory
            // value goes to IncomeSubcategory. Otherwise, including when no row matched, it goes
            // to IncomeSubcategoryinput and IncomeSubcategory is left blank.
            receipt.IncomeSubcategory = dropIncomeSubcategory.SelectedItem.Value;
            receipt.IncomeSubcategoryinput = "";
        }
        else
        {
            receipt.IncomeSubcategory = "";
            receipt.IncomeSubcategoryinput = dropIncomeSubcategory.SelectedItem.Value;
        }

        if (hidBankStatementID.Value != "")
        {
            DataTable tableBankStatement = bankStatementBL.RetreiveBankStatement((string)Session["UserID"], hidBankStatementID.Value);
            DataRow rowBankStatement = tableBankStatement.Rows[0];
            BankStatement bankStatement = bankStatementBL.ReadBankStatementFromDataRow(rowBankStatement);
            // A linked statement supplies both currency and rate; Rows[0] requires that statement
            // to exist.
            receipt.SrcCurrency = bankStatement.Currency;
            receipt.Rate = bankStatement.Rate.ToString();
            // A DBNull ID becomes 0. Otherwise the boxed value is unboxed as int, which needs the
            // column to hold Int32.
            bankStatementID = (rowBankStatement["ID"] == System.DBNull.Value) ? 0 : (int)rowBankStatement["ID"];
        }
        else
        {
            // Without a linked statement, the first statement found by the receipt's other bank
            // account supplies the currency, and the rate is fixed at 1.
            DataTable tableBankStatement = bankStatementBL.RetreiveBankStatement((string)Session["UserID"], receipt.OtherBankAccount);
            DataRow rowBankStatement = tableBankStatement.Rows[0];
            BankStatement bankStatement = bankStatementBL.ReadBankStatementFromDataRow(rowBankStatement);
            receipt.SrcCurrency = bankStatement.Currency;
            receipt.Rate = "1";
            bankStatementID = (rowBankStatement["ID"] == System.DBNull.Value) ? 0 : (int)rowBankStatement["ID"];
        }

        // UpdateReceiptByHand returns the ID that the rest of this method uses for reloading, mail
        // and redirect.
        string receiptID = receiptBL.UpdateReceiptByHand(receipt);
        commonDataBL.AssigningFlagOfOperation((string)Session["UserID"]);
        // FrameID comes from the query string. Encoding it lets it sit inside the quoted
        // getElementById argument in the scripts below.
        string frameID = HttpUtility.JavaScriptStringEncode(Request.QueryString["FrameID"]);
        if (hidReceiptID.Value == "")
        {
            // A first save reloads the form from the stored receipt. If that receipt has
            // NatureOfFunds, this also sets hidReceiptID.
            this.InitializeControl(receiptID);

            if (hidBankStatementID.Value != "")
            {
                // For a receipt created from a bank statement, three steps follow in order: an
                // approval mail is sent, the statement is given the receipt code, and the
                // receipt-statement relation is stored. The last two use the bankStatementID
                // resolved above.
                SendMailToSpecifiedEmployee("CRM收款单审批", Session["UserCode"].ToString(), receiptID, "Approve", (string)Session["UserName"],EnumFunctionType.CRM);
                //执行一次及从流水认领到收款单对应的认领收款单号添加
                bankStatementBL.UpdateBankStatement_AddReceiptCode(bankStatementID.ToString(), receipt.ReceiptCode);

                //写入数据库
                this.receiptBL.SaveBankStatementReceiptRelation(receipt.ReceiptCode, bankStatementID.ToString());
                // The script shows a localized alert, then calls updateFrame in the parent window
                // with the frame element named by FrameID.
                ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
                    string.Format("<script>alert('{0}');parent.updateFrame(parent.document.getElementById('" + frameID + "'),'道道道道道')</script>", GetLocalResourceObject("Str_Tip_Save_SuccessAndSubmit")));
            }
            else
            {
                ClientScript.RegisterStartupScript(typeof(string), "consoleScript", 
                    string.Format("<script>alert('{0}');parent.updateFrame(parent.document.getElementById('" + frameID + "'),'呜呜呜呜呜');</script>", GetLocalResourceObject("Str_Tip_Save_Success")));
            }
        }
        else
        {
            // Mail goes out only when GetReceiptInfo returns an ID other than the current user's.
            // Convert.ToInt32 requires the session UserID to be numeric.
            int createid = receiptBL.GetReceiptInfo(receiptID);
            if (createid != Convert.ToInt32((string)Session["UserID"]))
            {
                SendMailToSpecifiedEmployee("CRM收款单审批", Session["UserCode"].ToString(), receiptID, "Approve", (string)Session["UserName"],EnumFunctionType.CRM);
            }
            ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
                string.Format("<script>alert('{0}');parent.updateFrame(parent.document.getElementById('" + frameID + "'),'修改');</script>", GetLocalResourceObject("Str_Tip_Save_Success")));
            // The redirect reloads the page for this receipt and ends the request.
            Response.Redirect("ReceiptEdit.aspx?receiptID=" + receiptID);
        }
    }

    /// <summary>
    /// Rewrites the stored receipt from its own stored values with a new state, the approver from
    /// hidStaffID and the current user as handler, then redirects. Draft also calls
    /// ModifyToPermanenceReceiptByReceiptCode. Other states send a Stop mail and register an alert
    /// first.
    /// </summary>
    void RestoreToState(string state)
    {
        Receipt receipt = new Receipt();
        DataTable table = receiptBL.RetreiveReceipt(hidReceiptID.Value);
        DataRow row = table.Rows[0];
        // IMPORTANT: 1.在反审核后删除所有收支记录，仅保留未生成交易时如勾兑等交易。
        receipt.ReceiptCode = row["ReceiptCode"].ToString();
        receipt.ReceiptNo =row["ReceiptNo"].ToString ();
        receipt.ReceiptDate = row["ReceiptDate"].ToString();
        receipt.FinalAmount = Convert.ToDouble(row["FinalAmount"].ToString());
        receipt.AmountCNY = Convert.ToDouble(row["AmountCNY"].ToString());
        receipt.NatureOfFunds = row["NatureOfFunds"].ToString();
        receipt.Abstract = row["Abstract"].ToString();
        receipt.CustomerClassification = row["CustomerClassification"].ToString();
        receipt.Payer = row["Payer"].ToString();
        receipt.Beneficiary = row["Beneficiary"].ToString();
        receipt.OtherBankAccount = row["OtherBankAccount"].ToString();
        receipt.AccountReceivable = row["AccountReceivable"].ToString();
        receipt.OriginalDocument = row["OriginalDocument"].ToString();
        receipt.VoucherCode = row["VoucherCode"].ToString();
        receipt.IncomeCategory = row["IncomeCategory"].ToString();  //收支类别
        receipt.IncomeSubcategory = row["IncomeSubcategory"].ToString(); //关联收支属性，外键
        receipt.IncomeSubcategoryinput = row["IncomeSubcategoryinput"].ToString();//但不输入时，同IncomeCategory；或者输入之前内容
        receipt.Remarks = row["Remarks"].ToString();
        receipt.Creator = row["Creator"].ToString();
        receipt.ApprovalUser = hidStaffID.Value;
        receipt.Functionary = (string)Session["UserID"];
        receipt.State = state;

        // Uses UpdateReceipt rather than UpdateReceiptByHand. The ID it returns drives the
        // redirects below.
        string receiptID = receiptBL.UpdateReceipt(receipt);
        commonDataBL.AssigningFlagOfOperation((string)Session["UserID"]);

        // The receipt is read again after the update so that its code comes from the stored row.
        DataTable tableReceipt = receiptBL.RetreiveReceipt(hidReceiptID.Value);
        DataRow rowReceipt = tableReceipt.Rows[0];
        Receipt receiptSInformation = receiptBL.ReadReceiptFromDataRow(rowReceipt);
        if (state == EnumBankStatementState.Draft)
        {
            receiptBL.ModifyToPermanenceReceiptByReceiptCode(receiptSInformation.ReceiptCode);

            // Redirect with one argument ends the request, so for Draft the mail and alerts below
            // never run.
            Response.Redirect("ReceiptEdit.aspx?receiptID=" + receiptID);
        }

        // Reached only for states other than Draft. The mail action here is Stop rather than
        // Approve.
        SendMailToSpecifiedEmployee("CRM收款单审批", Session["UserCode"].ToString(), receiptID, "Stop",(string) Session["UserName"] ,EnumFunctionType.CRM);
        if (state == EnumBankStatementState.Audit)
        {
            ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
                 string.Format("<script>alert('{0}');</script>", GetLocalResourceObject("Str_Tip_Null")));
            Response.Redirect("ReceiptEdit.aspx?receiptID=" + receiptID);
        }
        else
        {
            ClientScript.RegisterStartupScript(typeof(string), "consoleScript",
           string.Format("<script>alert('{0}');</script>", GetLocalResourceObject("Str_Tip_Reverse_Success")));
            // A state other than Draft and Audit shows the reverse-success message and reloads the
            // receipt.
            Response.Redirect("ReceiptEdit.aspx?receiptID=" + receiptID);
        }
    }
    #endregion

    #region search control
    /// <summary>
    /// Resets hidYes and hidNo to "0", then rebuilds the customer grid and the staff grid from the
    /// same trimmed keywords.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        hidYes.Value = "0";
        hidNo.Value = "0";

        RetreiveAndInitializeCustomerGrid(txtKeywords.Text.Trim());
        RetreiveAndInitializeStaffGrid(txtKeywords.Text.Trim());
    }

    /// <summary>
    /// Columns are added in code, so they are cleared and rebuilt on each search. The order is
    /// hidden ID, two data columns, then the select link, which puts the link in cell 3, where
    /// gridviewCustomer_RowDataBound reads it.
    /// </summary>
    void RetreiveAndInitializeCustomerGrid(string keywords)
    {
        DataTable tableCus = customerBL.SeachByKeywords((string)Session["UserID"], keywords);

        gridviewCustomer.Columns.Clear();

        BoundField boundColumn;
        CommandField commandColumn;

        // Turning off AutoGenerateColumns means only the columns added here appear.
        gridviewCustomer.AutoGenerateColumns = false;

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(55, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(55, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "ID";
        // The ID column is hidden but still added, so it keeps its place in the column order.
        boundColumn.Visible = false;
        gridviewCustomer.Columns.Add(boundColumn);

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "customername";
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        boundColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        boundColumn.HeaderText = (string)GetLocalResourceObject("str_CustomerList_Code");
        gridviewCustomer.Columns.Add(boundColumn);

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(285, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(285, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "customername";
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        boundColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        boundColumn.HeaderText = (string)GetLocalResourceObject("str_CustomerList_Name");
        gridviewCustomer.Columns.Add(boundColumn);

        commandColumn = new CommandField();
        commandColumn.ButtonType = ButtonType.Link;
        commandColumn.SelectText = (string)GetLocalResourceObject("str_CustomerList_Select");
        commandColumn.ShowSelectButton = true;
        commandColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
        commandColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
        commandColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        commandColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        commandColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        commandColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        gridviewCustomer.Columns.Add(commandColumn);

        // Binding after the columns exist makes gridviewCustomer_RowDataBound run for each
        // customer row.
        gridviewCustomer.DataSource = tableCus;
        gridviewCustomer.DataBind();

        ModalPopupExtender1.Show();
    }

    /// <summary>
    /// Same layout as the customer grid, bound to Code and Name from the staff search. The select
    /// link again lands in cell 3 for gridviewStaff_RowDataBound.
    /// </summary>
    void RetreiveAndInitializeStaffGrid(string keywords)
    {
        DataTable tableStaff = staffBL.SeachByKeywords((string)Session["UserID"], keywords);

        gridviewStaff.Columns.Clear();

        BoundField boundColumn;
        CommandField commandColumn;

        gridviewStaff.AutoGenerateColumns = false;

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(55, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(55, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "ID";
        boundColumn.Visible = false;
        gridviewStaff.Columns.Add(boundColumn);

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "Code";
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        boundColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        boundColumn.HeaderText = (string)GetLocalResourceObject("str_StaffList_Code");
        gridviewStaff.Columns.Add(boundColumn);

        boundColumn = new BoundField();
        boundColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(185, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(185, System.Web.UI.WebControls.UnitType.Pixel);
        boundColumn.DataField = "Name";
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        boundColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        boundColumn.HeaderText = (string)GetLocalResourceObject("str_StaffList_Name");
        gridviewStaff.Columns.Add(boundColumn);

        commandColumn = new CommandField();
        commandColumn.ButtonType = ButtonType.Link;
        commandColumn.SelectText = (string)GetLocalResourceObject("str_StaffList_Select");
        commandColumn.ShowSelectButton = true;
        commandColumn.ItemStyle.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
        commandColumn.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
        commandColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        commandColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        commandColumn.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(224, 241, 253);
        commandColumn.ItemStyle.BackColor = System.Drawing.Color.FromArgb(253, 249, 227);
        gridviewStaff.Columns.Add(commandColumn);

        gridviewStaff.DataSource = tableStaff;
        gridviewStaff.DataBind();

        // Both search grids share ModalPopupExtender1, so either method opens the same popup.
        ModalPopupExtender1.Show();
    }

    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cells[3].Controls[0] is the LinkButton from the CommandField added last, so a change
            // to the column order breaks this cast.
            LinkButton lnk = ((LinkButton)e.Row.Cells[3].Controls[0]);
            // The customer already in hidCustomerID gets a disabled "selected" link in a different
            // colour. The empty check comes first so Convert.ToInt32 never sees an empty string,
            // and the cast needs ID to be Int32.
            if (hidCustomerID.Value != "" && (int)(DataBinder.Eval(e.Row.DataItem, "ID")) == Convert.ToInt32(hidCustomerID.Value))
            {
                lnk.Text = (string)GetLocalResourceObject("str_CustomerList_Selected");
                lnk.Enabled = false;
                lnk.ForeColor = System.Drawing.Color.FromArgb(141, 174, 224);
            }
            else
            {
                lnk.Text = (string)GetLocalResourceObject("str_CustomerList_Select");
            }
        }
    }

    protected void gridviewStaff_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Same as the customer handler, with the link again in cell 3 of the staff grid.
            LinkButton lnk = ((LinkButton)e.Row.Cells[3].Controls[0]);
            // The staff already in hidStaffID gets the disabled "selected" link. The empty check
            // again guards Convert.ToInt32, and ID must be Int32.
            if (hidStaffID.Value != "" && (int)(DataBinder.Eval(e.Row.DataItem, "ID")) == Convert.ToInt32(hidStaffID.Value))
            {
                lnk.Text = (string)GetLocalResourceObject("str_StaffList_Selected");
                lnk.Enabled = false;
                lnk.ForeColor = System.Drawing.Color.FromArgb(141, 174, 224);
            }
            else
            {
                lnk.Text = (string)GetLocalResourceObject("str_StaffList_Select");
            }
        }
    }
    #endregion
    #endregion
}
