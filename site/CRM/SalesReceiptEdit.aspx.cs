/*
 * Code-behind for a page that creates or edits one receipt against a sales order and moves it
 * through statuses 1, 2, 3 and 5, which are labelled with the Draft, Final, Audited and
 * GetReceivables message keys. On first load, Page_Load localizes every label, fills the
 * dropdowns, reads the sales order named by the soid query value and, when an id value is present,
 * the receipt itself. It then hides buttons in three passes: by receipt status, by the month
 * settlement check, and by rights bits held in session. Each action handler builds a SalesReceipt
 * from hidden fields and inputs, calls one business process, and redirects back here with soid and
 * id, so the next GET load redraws the new state. The hidden fields hidSalesOrderID,
 * hidSalesReceiptID and hidBankStatementID carry the identifiers from that load into the
 * postbacks.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SalesReceiptEdit : System.Web.UI.Page
{   
    /// <summary>
    /// Does all of its work only on the first GET request; postbacks rely on view state for labels,
    /// lists and visibility, and on the hidden fields for identifiers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs once per GET. Action handlers redirect with a fresh query string,
        // so each status change reaches this branch again and recomputes button visibility from
        // stored data.
        if (!IsPostBack)
        {
            int oaCurrentLanguage;
            // Any failure reading the session value, including a missing key or non-numeric text,
            // falls back to language 3. dropIncomeCategory_SelectedIndexChanged repeats the same
            // rule.
            try
            {
                oaCurrentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                oaCurrentLanguage = 3;
            }

            #region Initialize UI
            UIMessageManager uiMessageManager = UIMessageManager.getInstance();

            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            // Loads the settings for the current user. The result is read only at 62, where its
            // EnablePrivateBankAccount flag shapes the receivable account list.
            processSettingFind.GetValidSetting();

            // These hidden fields carry the localized delete-confirmation title, message and
            // button captions to the client side, since btnDelete is a plain HTML input whose
            // Value is set below rather than a server button with a click handler here.
            hidTitle.Value = uiMessageManager.get(oaCurrentLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessageManager.get(oaCurrentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMessageManager.get(oaCurrentLanguage, "common.button.OK");
            hidNo.Value = uiMessageManager.get(oaCurrentLanguage, "common.button.Cancel");

            lblSalesOrderNo.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.SalesOrderNo");
            lblClientCompany.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.ClientCompany");
            lblSalesCompany.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.SalesCompany");
            lblSalesman.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Salesman");
            lblSaleDate.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.SaleDate");
            lblDeliveryTime.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.DeliveryTime");
            lblPayerName.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.PayerName");
            // Labels that stand beside an input get the localized colon message appended, so the
            // colon also follows the current language.
            lblInvoiceType.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.InvoiceType") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            lblCurrency.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Currency") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            lblTotalTradeReceivables.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.TotalTradeReceivables");
            lblReceived.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Received");
            lblNotReceived.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.NotReceived");
            lblAmount.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Amount") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            lblRemark.Text = uiMessageManager.get(oaCurrentLanguage, "common.administration.Remark") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            valrAmount.ErrorMessage = uiMessageManager.get(oaCurrentLanguage, "common.message.AmountNeed");
            valxAmount.ErrorMessage = uiMessageManager.get(oaCurrentLanguage, "common.message.NumberNeed");
            valxOtherBankAccount.ErrorMessage = uiMessageManager.get(oaCurrentLanguage, "common.message.OtherBankAccountNeed");
            
            lblAccountReceivable.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.AccountReceivable") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            // Fills the receivable account dropdown. The flag from the setting lookup at 36 is
            // passed through, so the user's setting affects which accounts appear.
            Functions.DropAccountInit(dropAccountReceivable,
                                     "00000000-0000-0000-0000-000000000000",
                                     processSettingFind.Setting.EnablePrivateBankAccount);
            valxAccountReceivable.ErrorMessage = uiMessageManager.get(oaCurrentLanguage, "common.message.AccountReceivableNeed");
            lblOriginalDocument.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.OriginalDocument") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            Functions.DropOriginalDocumentInit(dropOriginalDocument, oaCurrentLanguage);
            #region SalesOrderRelativeDropdownlist
            // Fills the abstract combo and the income category list from dictionary ids 18 and 16.
            Functions.DropControlInitWithID(comboAbstract, 18, oaCurrentLanguage);
            Functions.DropControlInitWithID(dropIncomeCategory, 16, oaCurrentLanguage);
            // The subcategory list depends on the category currently selected. Here that is
            // whatever the category list selected by default, and it is refilled at 183 once a
            // stored category is selected.
            Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory,
                                                         dropIncomeCategory.SelectedValue,
                                                         oaCurrentLanguage);
            #endregion
            valxReceiptDate.ErrorMessage = uiMessageManager.get(oaCurrentLanguage, "common.message.DateError");
            lblIncomeSubcategory.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.IncomeSubcategory") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            lblReceiptDate.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.ReceiptDate");
            // The date box is read-only in the browser, so the calendar extender is the only way
            // to change it. The format set here and at 80 must match, because the handlers read it
            // back with DateTime.Parse.
            txtReceiptDate.Attributes.Add("readonly", "true");
            txtReceiptDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtender1.Format = "yyyy/MM/dd";
            lblAbstract.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Abstract") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            lblIncomeCategory.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.IncomeCategory");
            lblOtherBankAccount.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.OtherBankAccount") + uiMessageManager.get(oaCurrentLanguage, "common.label.Colon");
            btnClose.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Close");
            btnDelete.Value = uiMessageManager.get(oaCurrentLanguage, "common.button.Delete");
            btnReturn.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Return");
            btnSave.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Save");
            btnAudit.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Audit");
            btnAntiaudit.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Antiaudit");
            btnSaveAsFinal.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.SaveAsFinal");
            btnRestoreToDraft.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.RestoreToDraft");
            btnReceiving.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Receiving");
            btnAntireceiving.Text = uiMessageManager.get(oaCurrentLanguage, "common.button.Antireceiving");
            #endregion

            #region Initialize Sales Order Information
            // Without a soid value the whole sales order and receipt setup is skipped, and the
            // else branch at 337 shows NoDataFound with save, delete and return hidden.
            if (!string.IsNullOrEmpty(Request.QueryString["soid"]))
            {
                // Stored in a hidden field so that postback handlers can rebuild redirect URLs and
                // set SalesOrderID without the query string.
                hidSalesOrderID.Value = Request.QueryString["soid"];

                ProcessSalesOrderFind processSalesOrderFind = new ProcessSalesOrderFind();
                SalesOrder salesOrder = new SalesOrder();
                salesOrder.SalesOrderID = Request.QueryString["soid"];
                processSalesOrderFind.SalesOrder = salesOrder;
                processSalesOrderFind.LanguageSerial = oaCurrentLanguage;
                processSalesOrderFind.Invoke();

                if (processSalesOrderFind.IsFound)
                {
                    lblSalesOrderNoValue.Text = processSalesOrderFind.SalesOrder.SalesOrderNo;
                    lblClientCompanyValue.Text = processSalesOrderFind.Customer.CustomerName;
                    lblSalesCompanyValue.Text = processSalesOrderFind.Company.CompanyName;
                    lblSalesmanValue.Text = processSalesOrderFind.SalesOrderSalesman.EndUserName;
                    lblSaleDateValue.Text = processSalesOrderFind.SalesOrder.SaleDate.ToString();
                    lblDeliveryTimeValue.Text = processSalesOrderFind.SalesOrder.DeliveryTime.ToString();
                    lblPayerNameValue.Text = processSalesOrderFind.SalesOrder.PayerName;
                    lblInvoiceTypeValue.Text = processSalesOrderFind.strInvoiceType;
                    lblCurrencyValue.Text = processSalesOrderFind.strCurrency;
                    lblTotalTradeReceivablesValue.Text = processSalesOrderFind.SalesOrder.PaidAmount.ToString();
                    lblReceivedValue.Text = processSalesOrderFind.SalesOrder.ReceivedAmount.ToString();
                    // The outstanding amount is the order's PaidAmount minus ReceivedAmount. For
                    // example, 1000 and 400 give 600, shown in red; 1000 and 1000 give 0, shown in
                    // green, as does any overpayment.
                    decimal notReceived = decimal.Parse(processSalesOrderFind.SalesOrder.PaidAmount.ToString()) - decimal.Parse(processSalesOrderFind.SalesOrder.ReceivedAmount.ToString());
                    lblNotReceivedValue.Text = notReceived.ToString();
                    if (notReceived > 0)
                    {
                        lblNotReceivedValue.CssClass = "boldtext redtext";
                    }
                    else
                    {
                        lblNotReceivedValue.CssClass = "boldtext greentext";
                    }
                    // The other bank account list is built from the order's ClientCompany. When
                    // the order is not found this call is skipped, so that dropdown stays empty
                    // and isOtherBankAccountFind will fail.
                    Functions.DropAccountInit(dropOtherBankAccount,
                                                                    processSalesOrderFind.SalesOrder.ClientCompany,
                                                                    true);
                }
                else
                {
                    // When the order is not found, processing still continues into the receipt
                    // section below, which can replace this title at 147 or 288.
                    lblReceiptTitle.Text = uiMessageManager.get(oaCurrentLanguage, "common.message.NoDataFound");
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                    btnReturn.Visible = false;
                }
            #endregion
                #region Initialize Sales Receipt Information
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {                    
                    // The receipt id is kept in a hidden field. Save uses it to update rather than
                    // create, and Save as final refuses to run when it is empty.
                    hidSalesReceiptID.Value = Request.QueryString["id"];
                    lblReceiptTitle.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.EditedReceiving");

                    SalesReceipt salesReceipt = new SalesReceipt();
                    salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
                    ProcessSalesReceiptFind processSalesReceiptFind = new ProcessSalesReceiptFind();
                    processSalesReceiptFind.SalesReceipt = salesReceipt;
                    processSalesReceiptFind.Invoke();

                    if (processSalesReceiptFind.IsFound)
                    {
                        // The bank statement id recorded on the receipt is kept for two checks: at
                        // 260 on load and at 532 in btnAntireceiving_Click, both against the
                        // latest statement of the receivable account.
                        hidBankStatementID.Value = processSalesReceiptFind.SalesReceipt.BankStatementID;
                        txtAmount.Text = processSalesReceiptFind.SalesReceipt.Amount.ToString();
                        txtRemark.Text = processSalesReceiptFind.SalesReceipt.Remark.ToString();
                        txtReceiptDate.Text = processSalesReceiptFind.SalesReceipt.ReceiptDate.ToString("yyyy/MM/dd");
                        // If the stored abstract text is not one of the dictionary entries, it is
                        // added as an extra item so the combo can still display it.
                        ListItem item = comboAbstract.Items.FindByValue(processSalesReceiptFind.SalesReceipt._Abstract);
                        if (item == null)
                        {
                            comboAbstract.Items.Add(new ListItem(processSalesReceiptFind.SalesReceipt._Abstract, processSalesReceiptFind.SalesReceipt._Abstract));
                        }

                        comboAbstract.Text = processSalesReceiptFind.SalesReceipt._Abstract;

                        // Each stored value below is selected only if the list contains it;
                        // otherwise the list keeps its default selection, which a later save would
                        // store in place of the original value.
                        item = dropOriginalDocument.Items.FindByValue(processSalesReceiptFind.SalesReceipt.OriginalDocument.ToString());
                        if (item != null)
                        {
                            dropOriginalDocument.ClearSelection();
                            item.Selected = true;
                        }

                        item = dropIncomeCategory.Items.FindByValue(processSalesReceiptFind.SalesReceipt.IncomeCategory);
                        if (item != null)
                        {
                            dropIncomeCategory.ClearSelection();
                            item.Selected = true;
                        }

                        // Must run after the category selection above and before the subcategory
                        // selection below, because the subcategory items depend on the selected
                        // category.
                        Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory,
                                                         dropIncomeCategory.SelectedValue,
                                                         oaCurrentLanguage);

                        item = dropIncomeSubcategory.Items.FindByValue(processSalesReceiptFind.SalesReceipt.IncomeSubcategory);
                        if (item != null)
                        {
                            dropIncomeSubcategory.ClearSelection();
                            item.Selected = true;
                        }

                        item = dropOtherBankAccount.Items.FindByValue(processSalesReceiptFind.SalesReceipt.OtherBankAccount);
                        if (item != null)
                        {
                            dropOtherBankAccount.ClearSelection();
                            item.Selected = true;
                        }

                        // The receivable account selection made here is read at 254, so it must
                        // happen before the status checks.
                        item = dropAccountReceivable.Items.FindByValue(processSalesReceiptFind.SalesReceipt.AccountReceivable);
                        if (item != null)
                        {
                            dropAccountReceivable.ClearSelection();
                            item.Selected = true;
                        }

                        // Status 1 leaves the fields editable and offers save, save as final and
                        // delete.
                        if (processSalesReceiptFind.SalesReceipt.OrderStatus == 1)
                        {
                            lblOrderStatus.Text = uiMessageManager.get(oaCurrentLanguage, "common.workflow.Draft");
                            lblOrderStatus.ForeColor = System.Drawing.Color.Gray;
                            btnRestoreToDraft.Visible = false;
                            btnAudit.Visible = false;
                            btnAntiaudit.Visible = false;
                            btnReceiving.Visible = false;
                            btnAntireceiving.Visible = false;
                        }
                        else if (processSalesReceiptFind.SalesReceipt.OrderStatus == 2)
                        {
                            lblOrderStatus.Text = uiMessageManager.get(oaCurrentLanguage, "common.workflow.Final");
                            lblOrderStatus.ForeColor = System.Drawing.Color.Blue;
                            btnSaveAsFinal.Visible = false;
                            btnSave.Visible = false;
                            btnAntiaudit.Visible = false;
                            btnDelete.Visible = false;
                            btnReceiving.Visible = false;
                            btnAntireceiving.Visible = false;
                            LockControls();
                        }
                        else if (processSalesReceiptFind.SalesReceipt.OrderStatus == 3)
                        {
                            lblOrderStatus.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.Audited");
                            lblOrderStatus.ForeColor = System.Drawing.Color.Green;
                            btnSave.Visible = false;
                            btnSaveAsFinal.Visible = false;
                            btnRestoreToDraft.Visible = false;
                            btnDelete.Visible = false;
                            btnAudit.Visible = false;
                            btnAntireceiving.Visible = false;
                            LockControls();
                        }
                        else if (processSalesReceiptFind.SalesReceipt.OrderStatus == 5)
                        {
                            lblOrderStatus.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.GetReceivables");
                            btnSave.Visible = false;
                            btnSaveAsFinal.Visible = false;
                            btnRestoreToDraft.Visible = false;
                            btnDelete.Visible = false;
                            btnAudit.Visible = false;
                            btnAntiaudit.Visible = false;
                            btnReceiving.Visible = false;
                            LockControls();
                            // Finds the latest statement of the selected receivable account. Undo
                            // receiving stays visible only when that statement is the one this
                            // receipt recorded, compared case-insensitively. If no statement is
                            // found, the button is left visible.
                            BankStatement bankStatement = new BankStatement();
                            bankStatement.BankAccountID = dropAccountReceivable.SelectedValue;
                            ProcessBankStatementFindLatest processBankStatementFindLatest = new ProcessBankStatementFindLatest();
                            processBankStatementFindLatest.BankStatement = bankStatement;
                            processBankStatementFindLatest.Invoke();
                            if (processBankStatementFindLatest.IsFound)
                            {
                                if (processBankStatementFindLatest.BankStatement.BankStatementID.ToLower() != hidBankStatementID.Value.ToLower())
                                {
                                    btnAntireceiving.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            btnAntiaudit.Visible = false;
                        }
                        // Whatever status text was set is wrapped in full-width parentheses;
                        // statuses not matched above get their markup text wrapped.
                        lblOrderStatus.Text = "（" + lblOrderStatus.Text + "）";

                        #region Month settlement
                        // Runs after the status pass and can only hide more buttons. When the
                        // receipt date fails the settlement limit, every state-changing button
                        // except receiving is hidden, whatever the status.
                        if (!Functions.CheckMonthSettlementLimit(processSalesReceiptFind.SalesReceipt.ReceiptDate))
                        {
                            btnSave.Visible = false;
                            btnAudit.Visible = false;
                            btnAntiaudit.Visible = false;
                            btnDelete.Visible = false;
                            btnSaveAsFinal.Visible = false;
                            btnRestoreToDraft.Visible = false;
                            btnAntireceiving.Visible = false;
                        }
                        #endregion
                    }
                }
                else
                {
                    // With no id value the page creates a receipt, so only save stays among the
                    // workflow buttons; a first save redirects back with the new id.
                    lblReceiptTitle.Text = uiMessageManager.get(oaCurrentLanguage, "common.CRM.CreateReceiving");
                    btnDelete.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnAudit.Visible = false;
                    btnSaveAsFinal.Visible = false;
                    btnRestoreToDraft.Visible = false;
                    btnReceiving.Visible = false;
                    btnAntireceiving.Visible = false;
                }
                #endregion

                //Power Button
                if (Session["CRRight"] != null && int.Parse(Session["CRRight"].ToString()) != 0 &&
                    Session["CRRight2"] != null && int.Parse(Session["CRRight2"].ToString()) != 0)
                {
                    // Rights are bit masks parsed from binary strings. The save/delete mask is
                    // 2048 (bit 11); audit and undo audit both test 1024 (bit 10).
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000010000000000", 2)) == 0)
                    {
                        btnAudit.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000010000000000", 2)) == 0)
                    {
                        btnAntiaudit.Visible = false;
                    }
                    // The second rights value gates receiving with 8388608 (bit 23) and undo
                    // receiving with 4194304 (bit 22). These checks only hide buttons, adding to
                    // the status and settlement passes.
                    if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        btnReceiving.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        btnAntireceiving.Visible = false;
                    }
                }
                else
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                    btnAudit.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnReceiving.Visible = false;
                    btnAntireceiving.Visible = false;
                }
            }
            else
            {
                lblReceiptTitle.Text = uiMessageManager.get(oaCurrentLanguage, "common.message.NoDataFound");
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnReturn.Visible = false;
            }
        }
    }

    /// <summary>
    /// Makes the inputs read-only for non-draft statuses: dropdowns and the calendar are disabled,
    /// and the two text boxes get a readonly attribute and a read-only CSS class. The date box is
    /// already read-only from 78, so disabling the calendar is what freezes it.
    /// </summary>
    private void LockControls()
    {
        CalendarExtender1.Enabled = false;
        dropOriginalDocument.Enabled = false;
        comboAbstract.Enabled = false;
        dropIncomeCategory.Enabled = false;
        dropIncomeSubcategory.Enabled = false;
        txtAmount.Attributes.Add("readonly", "true");
        txtAmount.CssClass = "txtreadonly txtcr";
        dropOtherBankAccount.Enabled = false;
        dropAccountReceivable.Enabled = false;
        txtRemark.Attributes.Add("readonly", "true");
        txtRemark.CssClass = "txtreadonly";
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Sends a script that clears window.opener and reopens the window as _self before closing
        // it, so the browser closes the window without prompting.
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Uses the soid query value of the current request, which the redirects in this page
        // always carry.
        Response.Redirect("SalesOrderEdit.aspx?id=" + Request.QueryString["soid"]);
    }
    /// <summary>
    /// Creates or updates a receipt as a draft, status 1. An empty receipt id means a new receipt,
    /// and a new GUID is generated for it.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            SalesReceipt salesReceipt = new SalesReceipt();
            if (string.IsNullOrEmpty(hidSalesReceiptID.Value))
            {
                salesReceipt.SalesReceiptID = System.Guid.NewGuid().ToString();
            }
            else
            {
                salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
            }

            salesReceipt.SalesOrderID = hidSalesOrderID.Value;
            // Parses values shown by the page controls: the date in the yyyy/MM/dd form written at
            // 79 or 160, and the amount already checked by isNumber.
            salesReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
            salesReceipt._Abstract = comboAbstract.Text;
            salesReceipt.Amount = decimal.Parse(txtAmount.Text);
            salesReceipt.IncomeCategory = dropIncomeCategory.SelectedValue;
            salesReceipt.IncomeSubcategory = dropIncomeSubcategory.SelectedValue;
            salesReceipt.Remark = txtRemark.Text;
            salesReceipt.OrderStatus = 1;
            salesReceipt.Creator = Session["oaUserID"].ToString();
            salesReceipt.CreateTime = System.DateTime.Now;
            // Audit, Cashier and TransferTime are also filled with the current user and the
            // creation time, so a draft save writes the same user and time into all these fields.
            salesReceipt.Audit = Session["oaUserID"].ToString();
            salesReceipt.AuditTime = System.DateTime.Now;
            salesReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
            salesReceipt.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            // The original document value must be exactly one character, or Char.Parse throws.
            salesReceipt.OriginalDocument = Char.Parse(dropOriginalDocument.SelectedValue);
            salesReceipt.Cashier = Session["oaUserID"].ToString();
            salesReceipt.TransferTime = salesReceipt.CreateTime;

            ProcessSalesReceiptModify processSalesReceiptModify = new ProcessSalesReceiptModify();
            processSalesReceiptModify.SalesReceipt = salesReceipt;
            processSalesReceiptModify.Invoke();

            // Redirects with the resulting id so the next GET load shows the saved receipt in edit
            // mode with its status buttons.
            Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + salesReceipt.SalesReceiptID);
        }
    }
    /// <summary>
    /// Same field mapping as btnSave_Click but with status 2. It returns without saving when no
    /// receipt id is held, so a receipt must be saved as a draft first.
    /// </summary>
    protected void btnSaveAsFinal_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            SalesReceipt salesReceipt = new SalesReceipt();
            if (string.IsNullOrEmpty(hidSalesReceiptID.Value))
            {
                return;
            }
            else
            {
                salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
            }

            salesReceipt.SalesOrderID = hidSalesOrderID.Value;
            salesReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
            salesReceipt._Abstract = comboAbstract.Text;
            salesReceipt.Amount = decimal.Parse(txtAmount.Text);
            salesReceipt.IncomeCategory = dropIncomeCategory.SelectedValue;
            salesReceipt.IncomeSubcategory = dropIncomeSubcategory.SelectedValue;
            salesReceipt.Remark = txtRemark.Text;
            salesReceipt.OrderStatus = 2;
            salesReceipt.Creator = Session["oaUserID"].ToString();
            salesReceipt.CreateTime = System.DateTime.Now;
            salesReceipt.Audit = Session["oaUserID"].ToString();
            salesReceipt.AuditTime = System.DateTime.Now;
            salesReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
            salesReceipt.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            salesReceipt.OriginalDocument = Char.Parse(dropOriginalDocument.SelectedValue);
            salesReceipt.Cashier = Session["oaUserID"].ToString();
            salesReceipt.TransferTime = salesReceipt.CreateTime;

            ProcessSalesReceiptModify processSalesReceiptModify = new ProcessSalesReceiptModify();
            processSalesReceiptModify.SalesReceipt = salesReceipt;
            processSalesReceiptModify.Invoke();

            Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + salesReceipt.SalesReceiptID);
        }
    }
    /// <summary>
    /// Sends only the receipt id to the draft-restoring process; the field values on the page are
    /// not written.
    /// </summary>
    protected void btnRestoreToDraft_Click(object sender, EventArgs e)
    {
        SalesReceipt salesReceipt = new SalesReceipt();
        salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;

        ProcessSalesReceiptModifyToDraft processSalesReceiptModifyToDraft = new ProcessSalesReceiptModifyToDraft();
        processSalesReceiptModifyToDraft.SalesReceipt = salesReceipt;
        processSalesReceiptModifyToDraft.Invoke();

        Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + salesReceipt.SalesReceiptID);
    }
    /// <summary>
    /// Server validator for the amount: valid exactly when decimal.Parse accepts the text under the
    /// current culture. For example, "12.50" passes and "12a" fails.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        try
        {
            decimal d = decimal.Parse(txtAmount.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Moves the receipt to status 3 and stamps the current user and time as auditor. Validators
    /// are not checked here.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        SalesReceipt salesReceipt = new SalesReceipt();
        salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
        salesReceipt.OrderStatus = 3;
        salesReceipt.Audit = Session["oaUserID"].ToString();
        salesReceipt.AuditTime = System.DateTime.Now;
        ProcessSalesReceiptModifyAudit processSalesReceiptModifyAudit = new ProcessSalesReceiptModifyAudit();
        processSalesReceiptModifyAudit.SalesReceipt = salesReceipt;
        processSalesReceiptModifyAudit.Invoke();
        Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesReceiptID.Value);
    }
    /// <summary>
    /// Undo audit goes through the same audit process as btnAudit_Click, only with status 2, so it
    /// returns the receipt to the Final state.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        SalesReceipt salesReceipt = new SalesReceipt();
        salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
        salesReceipt.OrderStatus = 2;
        salesReceipt.Audit = Session["oaUserID"].ToString();
        salesReceipt.AuditTime = System.DateTime.Now;
        ProcessSalesReceiptModifyAudit processSalesReceiptModifyAudit = new ProcessSalesReceiptModifyAudit();
        processSalesReceiptModifyAudit.SalesReceipt = salesReceipt;
        processSalesReceiptModifyAudit.Invoke();
        Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesReceiptID.Value);
    }
    /// <summary>
    /// Marks the receipt as received, status 5, sending the amount, date and receivable account to
    /// the receiving process with an empty BankStatementID.
    /// </summary>
    protected void btnReceiving_Click(object sender, EventArgs e)
    {        
        SalesOrder salesOrder = new SalesOrder();
        // ClientCompany is taken from the label text set at 111, which is the customer name shown
        // on the page.
        salesOrder.ClientCompany = lblClientCompanyValue.Text;
        SalesReceipt salesReceipt = new SalesReceipt();
        salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
        salesReceipt.OrderStatus = 5;
        salesReceipt.SalesOrderID = hidSalesOrderID.Value;
        salesReceipt.Cashier = Session["oaUserID"].ToString();
        salesReceipt.TransferTime = System.DateTime.Now;
        salesReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
        salesReceipt.Amount = decimal.Parse(txtAmount.Text);
        salesReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
        salesReceipt.BankStatementID = "";
        ProcessSalesReceiptModifyReceiving processSalesReceiptModifyReceiving = new ProcessSalesReceiptModifyReceiving();
        processSalesReceiptModifyReceiving.SalesReceipt = salesReceipt;
        processSalesReceiptModifyReceiving.SalesOrder = salesOrder;
        processSalesReceiptModifyReceiving.Invoke();
        Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesReceiptID.Value);
    }
    /// <summary>
    /// Undoes receiving: status goes back to 3, but only when the receipt's recorded bank statement
    /// is still the latest one on its receivable account.
    /// </summary>
    protected void btnAntireceiving_Click(object sender, EventArgs e)
    {  
        // A receipt date that fails the settlement limit sends the user to the error page with id
        // 2. An exception from parsing the date or from the check is swallowed, and the flow
        // continues to the statement check.
        try
        {
            if (!Functions.CheckMonthSettlementLimit(DateTime.Parse(txtReceiptDate.Text)))
            {
                Response.Redirect("../ErrorPage.aspx?id=" + 2.ToString());
                return;             
            }
        }
        catch
        {
        }
        BankStatement bankStatement = new BankStatement();
        bankStatement.BankAccountID = dropAccountReceivable.SelectedValue;
        ProcessBankStatementFindLatest processBankStatementFindLatest = new ProcessBankStatementFindLatest();
        processBankStatementFindLatest.BankStatement = bankStatement;
        processBankStatementFindLatest.Invoke();
        // When the account has no statement at all, nothing is changed and no redirect happens, so
        // the postback just re-renders the page.
        if (processBankStatementFindLatest.IsFound)        
        {
            // Case-insensitive id match, repeating the check made at 260 on load. A different
            // latest statement leads to the error page with id 1.
            if (processBankStatementFindLatest.BankStatement.BankStatementID.ToLower() == hidBankStatementID.Value.ToLower())
            {
                SalesOrder salesOrder = new SalesOrder();
                salesOrder.ClientCompany = lblClientCompanyValue.Text;
                SalesReceipt salesReceipt = new SalesReceipt();
                salesReceipt.SalesReceiptID = hidSalesReceiptID.Value;
                salesReceipt.OrderStatus = 3;
                salesReceipt.SalesOrderID = hidSalesOrderID.Value;
                salesReceipt.Cashier = Session["oaUserID"].ToString();
                salesReceipt.TransferTime = System.DateTime.Now;
                salesReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
                salesReceipt.Amount = decimal.Parse(txtAmount.Text);
                salesReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
                // An empty stored statement id ends the handler without calling the process and
                // without redirecting.
                if (string.IsNullOrEmpty(hidBankStatementID.Value))
                {
                    return;
                }
                salesReceipt.BankStatementID = hidBankStatementID.Value;
                ProcessSalesReceiptModifyReceiving processSalesReceiptModifyReceiving = new ProcessSalesReceiptModifyReceiving();
                processSalesReceiptModifyReceiving.SalesReceipt = salesReceipt;
                processSalesReceiptModifyReceiving.SalesOrder = salesOrder;
                processSalesReceiptModifyReceiving.Invoke();
                Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesReceiptID.Value);
            }
            else
            {
                Response.Redirect("../ErrorPage.aspx?id=" + 1.ToString());
            }            
        }
    }

    /// <summary>
    /// Valid only when some other bank account is selected; an empty list, as when the sales order
    /// was not found, fails this check.
    /// </summary>
    protected void isOtherBankAccountFind(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropOtherBankAccount.SelectedValue);
    }
    /// <summary>
    /// Valid only when the selected receivable account has a non-empty value.
    /// </summary>
    protected void isAccountReceivableFind(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropAccountReceivable.SelectedValue);
    }
    /// <summary>
    /// Re-applies the settlement limit from 273 to the date in the box. The date comes from the
    /// read-only box, so it is normally in the yyyy/MM/dd form.
    /// </summary>
    protected void isMonthSettlement(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.CheckMonthSettlementLimit(DateTime.Parse(txtReceiptDate.Text));
    }
    /// <summary>
    /// Refills the subcategory list whenever the category changes. If the new category value is
    /// empty, the old subcategory items are left unchanged.
    /// </summary>
    protected void dropIncomeCategory_SelectedIndexChanged(object sender, EventArgs e)
    {        
        if (!string.IsNullOrEmpty(dropIncomeCategory.SelectedValue))
        {
            int oaCurrentLanguage;
            try
            {
                oaCurrentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                oaCurrentLanguage = 3;
            }
            Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory,
                                                         dropIncomeCategory.SelectedValue,
                                                         oaCurrentLanguage);
        }
    }
}
