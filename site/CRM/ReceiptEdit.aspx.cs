/*
 * Edits one receipt through its workflow. On the first request the page fills every label from the
 * language resources. It then either loads the receipt named by the "id" query string or sets up a
 * blank new one, and shows or hides the save, audit, receiving and close buttons according to the
 * receipt's status, the month-settlement limit and the session's permission mask. The payer is
 * picked from a customer grid filled by keyword search or from a staff grid filled on load;
 * clicking a row posts back through RaisePostBackEvent, which stores the chosen ID in a hidden
 * field and shows the name. Each button handler builds a Receipt from the form and the hidden
 * fields hidReceiptID, hidCustomerID, hidStaffID and hidBankStatementID, passes it to a
 * business-logic process, then reloads this page or runs a client script.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;


public partial class CRM_ReceiptEdit : System.Web.UI.Page, System.Web.UI.IPostBackEventHandler
{
    /// <summary>
    /// All setup happens only on the first request; later postbacks keep control state from view
    /// state and only reopen the payer popup. Every workflow handler ends with a redirect back to
    /// this page, which is a fresh GET, so the whole setup below runs again with the receipt's new
    /// status.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Language ID from the session; a missing value (ToString on null throws) or a
            // non-numeric one (int.Parse throws) falls into the catch and the page uses English.
            int langid;

            try
            {
                langid = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langid = (int)FenlaNor.Common.Languages.ENGLISH;
            }

            //获取语言文字
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // Loads the current user's settings. Below, only EnablePrivateBankAccount is read from
            // them, to decide which accounts the receivable-account list offers.
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();

            FenlaNor.BusinessLogic.ProcessSettingFind processSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();

            //以下所有控件数据初始化
            hidTitle.Value = uiMsg.get(langid, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(langid, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(langid, "common.button.OK");
            hidNo.Value = uiMsg.get(langid, "common.button.Cancel");

            lblReceiptEditTitle.Text = uiMsg.get(langid, "common.CRM.Receipt");
            lblReceiptNo.Text = uiMsg.get(langid, "common.CRM.ReceiptNumber");





            // The receipt number box is read-only in the browser. For an existing receipt the save
            // handlers read the number back from this box, so its text must stay the stored
            // number.
            txtReceiptNo.Attributes.Add("readonly", "true");
            lblReceiptDate.Text = uiMsg.get(langid, "common.CRM.ReceiptDate");
            // The date box is read-only, so the date can only be changed through the calendar
            // extender. The extender uses the same yyyy/MM/dd format that the load code writes and
            // that DateTime.Parse reads in the handlers. A new receipt defaults to today.
            txtReceiptDate.Attributes.Add("readonly", "true");
            txtReceiptDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtender1.Format = "yyyy/MM/dd";
            lblAbstract.Text = uiMsg.get(langid, "common.CRM.Abstract") + uiMsg.get(langid, "common.label.Colon");

            lblPayer.Text = uiMsg.get(langid, "common.CRM.Payer");
            lblAmount.Text = uiMsg.get(langid, "common.CRM.Amount") + uiMsg.get(langid, "common.label.Colon");
            lblIncomeCategory.Text = uiMsg.get(langid, "common.CRM.IncomeCategory");
            txtAmount.Text = "0";
            lblRemarks.Text = uiMsg.get(langid, "common.administration.Remark") + uiMsg.get(langid, "common.label.Colon");
            btnSave.Text = uiMsg.get(langid, "common.button.Save");
            valrAmount.ErrorMessage = uiMsg.get(langid, "common.message.AmountNeed");

            valrPayer.ErrorMessage = uiMsg.get(langid, "common.message.PayerNeed");
            valxAmount.ErrorMessage = uiMsg.get(langid, "common.message.NumberNeed");
           
            btnAudit.Text = uiMsg.get(langid, "common.button.Audit");
            btnAntiaudit.Text = uiMsg.get(langid, "common.button.Antiaudit");
            btnClose.Text = uiMsg.get(langid, "common.button.Close");
            btnDelete.Value = uiMsg.get(langid, "common.button.Delete");
            lblAccountReceivable.Text = uiMsg.get(langid, "common.CRM.AccountReceivable") + uiMsg.get(langid, "common.label.Colon");
            // Fills the receivable-account list, passing the user's private-bank-account setting
            // loaded above as the third argument.
            Functions.DropAccountInit(dropAccountReceivable, "00000000-0000-0000-0000-000000000000", processSettingFind.Setting.EnablePrivateBankAccount);
            lblSelect.Text = uiMsg.get(langid, "common.button.Select");
            // The payer name box is read-only; its text is set only on the server, from a grid row
            // choice in initCustomer or initStaff, or from the stored receipt.
            txtPayer.Attributes.Add("readonly", "true");
            lblCustomerClassification.Text = uiMsg.get(langid, "common.CRM.CustomerClassification") + uiMsg.get(langid, "common.label.Colon");
           
            // The two classification items use the CustomerClass enum numbers as strings for their
            // values. The save handlers compare SelectedValue with these same strings to decide
            // which hidden ID becomes the payer. The list is disabled a few lines below, so its
            // selection is set only on the server.
            dropCustomerClassification.Items.Add(new ListItem(uiMsg.get(langid, "common.CRM.Customer"), ((int)CustomerClass.CUSTOMER).ToString()));
            dropCustomerClassification.Items.Add(new ListItem(uiMsg.get(langid, "common.HR.Staff"), ((int)CustomerClass.STAFF).ToString()));
            valxOtherBankAccount.ErrorMessage = uiMsg.get(langid, "common.message.OtherBankAccountNeed");
            lblOriginalDocument.Text = uiMsg.get(langid, "common.CRM.OriginalDocument") + uiMsg.get(langid, "common.label.Colon");
           
            // The values in the original-document list must each be one character long, because
            // the save handlers pass the selected value to char.Parse, which throws on any other
            // length.
            Functions.DropOriginalDocumentInit(dropOriginalDocument, langid);
            valxAccountReceivable.ErrorMessage = uiMsg.get(langid, "common.message.AccountReceivableNeed");
            dropCustomerClassification.Enabled = false;
            lblOtherBankAccount.Text = uiMsg.get(langid, "common.CRM.OtherBankAccount") + uiMsg.get(langid, "common.label.Colon");
        
            btnOK.Text = uiMsg.get(langid, "common.button.OK");
            lblKeywords.Text = uiMsg.get(langid, "common.label.Keyword") + uiMsg.get(langid, "common.label.Colon");
           
            btnSearch.Text = uiMsg.get(langid, "common.button.Search");
            lblSearch.Text = uiMsg.get(langid, "common.button.Search");
            lblCustomerNotFound.Text = uiMsg.get(langid, "common.message.NoDataFound");
            lblStaffNotFound.Text = uiMsg.get(langid, "common.message.NoDataFound");
            lblCustomerList.Text = uiMsg.get(langid, "common.CRM.CustomerList");
            lblStaffList.Text = uiMsg.get(langid, "common.HR.StaffList");
            btnSaveAsFinal.Text = uiMsg.get(langid, "common.button.SaveAsFinal");
            btnRestoreToDraft.Text = uiMsg.get(langid, "common.button.RestoreToDraft");
            valxReceiptDate.ErrorMessage = uiMsg.get(langid, "common.message.DateError");
            lblIncomeSubcategory.Text = uiMsg.get(langid, "common.CRM.IncomeSubcategory") + uiMsg.get(langid, "common.label.Colon");
            btnReceiving.Text = uiMsg.get(langid, "common.button.Receiving");
            btnAntireceiving.Text = uiMsg.get(langid, "common.button.Antireceiving");
            // The customer grid stays empty until the first search, so its not-found label starts
            // hidden.
            lblCustomerNotFound.Visible = false;

            // Customer grid columns are added here once, before any search binds data to the grid.
            GridViewInit(uiMsg, langid);
            #region 初始化Staff表格
            // Unlike customers, which need a keyword search, staff are loaded right away: every
            // staff record with EmployeeStatus 1 is requested.
            FenlaNor.Common.Staff cStaff = new FenlaNor.Common.Staff();
            cStaff.EmployeeStatus = 1;
            FenlaNor.BusinessLogic.ProcessStaffFindAll pStaffFindAll = new FenlaNor.BusinessLogic.ProcessStaffFindAll();
            pStaffFindAll.Staff = cStaff;
            pStaffFindAll.Invoke();
            // Columns are added only when staff exist. DataKeyNames StaffID is the key that
            // GridViewClick2 later reads back by row index.
            if (pStaffFindAll.IsFound)
            {
                GridViewInit2(uiMsg, langid);
                lblStaffNotFound.Visible = false;
                gridviewStaff.DataSource = pStaffFindAll.ResultSet;
                gridviewStaff.DataKeyNames = new string[] { "StaffID" };
                gridviewStaff.DataBind();
            }
            else
            {
                // With no staff found, the grid is bound without a data source, so it renders no
                // rows.
                gridviewStaff.DataBind();
                lblCustomerNotFound.DataBind();
            }
            #endregion
            //初始化收入类别
            Functions.DropControlInitWithID(dropIncomeCategory, (int)DictionaryIDs.INCOME_CATEGORY, langid);
            // The subcategory list is always built from the category selected at that moment. Any
            // later change to the category selection must refill it, as the load code below and
            // dropIncomeCategory_SelectedIndexChanged both do.
            Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory, dropIncomeCategory.SelectedValue, langid);
            Functions.DropControlInitWithID(comboAbstract, (int)DictionaryIDs.RECEIPT_ABSTRACT, langid);

            // No id means a new receipt: the number box shows the localized "Automatic"
            // placeholder. Of the buttons handled here, only Save stays visible, and the
            // permission check below may still hide it.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                txtReceiptNo.Text = uiMsg.get(langid, "common.label.Automatic");
                btnDelete.Visible = false;
                btnAntiaudit.Visible = false;
                btnAudit.Visible = false;
                btnClose.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnReceiving.Visible = false;
                btnAntireceiving.Visible = false;
            }
            else
            {
                // Existing receipt: it is looked up by the ID taken from the query string.
                FenlaNor.BusinessLogic.ProcessReceiptFind pReceiptFind = new FenlaNor.BusinessLogic.ProcessReceiptFind();
                FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
                cReceipt.ReceiptID = Request.QueryString["id"];
                pReceiptFind.Receipt = cReceipt;
                pReceiptFind.Invoke();

                if (pReceiptFind.IsFound)
                {
                    // A non-empty hidReceiptID makes the save handlers update this receipt. When
                    // it is empty they create a new receipt with a fresh GUID and a fresh number.
                    hidReceiptID.Value = pReceiptFind.Receipt.ReceiptID;
                    txtReceiptNo.Text = pReceiptFind.Receipt.ReceiptNo;
                    txtReceiptDate.Text = pReceiptFind.Receipt.ReceiptDate.ToString("yyyy/MM/dd");
                    // If the stored abstract is not one of the dictionary entries, it is added as
                    // an extra item whose text and value are both the stored string, so free text
                    // saved earlier still shows and can be saved again.
                    ListItem item = comboAbstract.Items.FindByValue(pReceiptFind.Receipt._Abstract);
                    if (item == null)
                    {
                        comboAbstract.Items.Add(new ListItem(pReceiptFind.Receipt._Abstract, pReceiptFind.Receipt._Abstract));
                    }
                    comboAbstract.Text = pReceiptFind.Receipt._Abstract;
                    // Each stored value is selected only if its list contains it. Otherwise the
                    // list keeps its default selection, and a later save writes that default.
                    item = dropIncomeCategory.Items.FindByValue(pReceiptFind.Receipt.IncomeCategory);
                    if (item != null)
                    {
                        dropIncomeCategory.ClearSelection();
                        item.Selected = true;
                    }
                    // Subcategories are refilled from the stored category before the stored
                    // subcategory is searched for. In the other order the search would run against
                    // the default category's subcategories and could miss the stored one.
                    Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory, dropIncomeCategory.SelectedValue, langid);
                    item = dropIncomeSubcategory.Items.FindByValue(pReceiptFind.Receipt.IncomeSubcategory);
                    if (item != null)
                    {
                        dropIncomeSubcategory.ClearSelection();
                        item.Selected = true;
                    }
                    txtAmount.Text = pReceiptFind.Receipt.Amount.ToString();
                    txtRemarks.Text = pReceiptFind.Receipt.Remark;
                    lblCreator.Text = uiMsg.get(langid, "common.CRM.PreparedBy") + uiMsg.get(langid, "common.label.Colon");
                    lblCreatorValue.Text = pReceiptFind.Receipt.Creator + " " + pReceiptFind.Receipt.CreateTime.ToString();
                    // The receivable account must be selected here, before the status branches,
                    // because the COMPLETED branch reads dropAccountReceivable.SelectedValue to
                    // find that account's latest bank statement.
                    item = dropAccountReceivable.Items.FindByValue(pReceiptFind.Receipt.AccountReceivable);
                    if (item != null)
                    {
                        dropAccountReceivable.ClearSelection();
                        item.Selected = true;
                    }
                    // Kept for the receiving handlers: they send it with the receipt and compare
                    // it with the account's latest statement.
                    hidBankStatementID.Value = pReceiptFind.Receipt.BankStatementID;
                    // Each status keeps only the buttons for its next steps. Draft keeps Save,
                    // Save as final and Delete. Final keeps Restore to draft and Audit. Audited
                    // keeps Anti-audit and Receiving. Completed keeps only Anti-receiving, and
                    // only conditionally. Close stays visible in all four.
                    if (pReceiptFind.Receipt.OrderStatus == (int)DataWorkflowStatus.DRAFT)
                    {
                        lblReceiptStatus.Text = uiMsg.get(langid, "common.workflow.Draft");
                        lblReceiptStatus.ForeColor = System.Drawing.Color.Gray;
                        btnRestoreToDraft.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnReceiving.Visible = false;
                        btnAntireceiving.Visible = false;
                    }
                    else if (pReceiptFind.Receipt.OrderStatus == (int)DataWorkflowStatus.FINAL)
                    {
                        lblReceiptStatus.Text = uiMsg.get(langid, "common.workflow.Final");
                        lblReceiptStatus.ForeColor = System.Drawing.Color.Blue;
                        btnSave.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnDelete.Visible = false;
                        btnReceiving.Visible = false;
                        btnAntireceiving.Visible = false;
                        // Besides hiding the save buttons, a non-draft receipt also gets its input
                        // fields locked, so its values cannot be edited on screen.
                        LockControls();
                    }
                    else if (pReceiptFind.Receipt.OrderStatus == (int)DataWorkflowStatus.AUDITED)
                    {
                        lblReceiptStatus.Text = uiMsg.get(langid, "common.CRM.Audited");
                        lblReceiptStatus.ForeColor = System.Drawing.Color.Blue;
                        lblAudit.Text = uiMsg.get(langid, "common.CRM.Audit") + uiMsg.get(langid, "common.label.Colon");
                        // Shows who audited the receipt and when, on the same line.
                        lblAuditValue.Text = pReceiptFind.Receipt.Audit + " " + pReceiptFind.Receipt.AuditTime.ToString();
                        btnSave.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;
                        btnAudit.Visible = false;
                        btnDelete.Visible = false;
                        btnAntireceiving.Visible = false;
                        LockControls();
                    }
                    else if (pReceiptFind.Receipt.OrderStatus == (int)DataWorkflowStatus.COMPLETED)
                    {
                        // Completed receipts show both the auditor and the cashier with the
                        // transfer time, and get no status colour.
                        lblReceiptStatus.Text = uiMsg.get(langid, "common.CRM.GetReceivables");
                        lblAudit.Text = uiMsg.get(langid, "common.CRM.Audit") + uiMsg.get(langid, "common.label.Colon");
                        lblAuditValue.Text = pReceiptFind.Receipt.Audit + " " + pReceiptFind.Receipt.AuditTime.ToString();
                        lblCashier.Text = uiMsg.get(langid, "common.CRM.Cashier") + uiMsg.get(langid, "common.label.Colon");
                        lblCashierValue.Text = pReceiptFind.Receipt.Cashier + " " + pReceiptFind.Receipt.TransferTime.ToString();
                        btnSave.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnDelete.Visible = false;
                        btnReceiving.Visible = false;
                        LockControls();
                            //获取该账户是否已存在对账单
                            FenlaNor.Common.BankStatement CBankStatement = new FenlaNor.Common.BankStatement();
                            // Anti-receiving stays visible only when the latest bank statement of
                            // the receivable account is the one recorded on this receipt, compared
                            // case-insensitively through ToLower. If the account has no statement
                            // at all, the button also stays visible. btnAntireceiving_Click
                            // repeats this check on the server.
                            CBankStatement.BankAccountID = dropAccountReceivable.SelectedValue;
                            FenlaNor.BusinessLogic.ProcessBankStatementFindLatest PBankStatementFindLatest = new FenlaNor.BusinessLogic.ProcessBankStatementFindLatest();
                            PBankStatementFindLatest.BankStatement = CBankStatement;
                            PBankStatementFindLatest.Invoke();
                            if (PBankStatementFindLatest.IsFound)
                            {
                                //若是最新的记录，继续判断是否是与当前收款单相同的SpendingID
                                if (PBankStatementFindLatest.BankStatement.BankStatementID.ToLower() == hidBankStatementID.Value.ToLower())
                                { }
                                else
                                {
                                    btnAntireceiving.Visible = false;
                                }
                            }
                            else
                            { }
                    }
                    // Wraps the status text in full-width parentheses. A status matching none of
                    // the four branches leaves the text empty, so only the parentheses show.
                    lblReceiptStatus.Text = "（" + lblReceiptStatus.Text + "）";
                    // Selects the stored classification by its number, so the save handlers later
                    // read the matching hidden payer ID.
                    item = dropCustomerClassification.Items.FindByValue(pReceiptFind.Receipt.CustomerClass.ToString());
                    if (item != null)
                    {
                        dropCustomerClassification.ClearSelection();
                        item.Selected = true;
                    }
                    // The other-bank-account list is filled with the accounts of the stored payer
                    // ID before the stored account is selected in it.
                    Functions.DropAccountInit(dropOtherBankAccount, pReceiptFind.Receipt.Payer, true);
                    item = dropOtherBankAccount.Items.FindByValue(pReceiptFind.Receipt.OtherBankAccount);
                    if (item != null)
                    {
                        dropOtherBankAccount.ClearSelection();
                        item.Selected = true;
                    }
                    // The classification decides whether the stored payer ID is a customer ID or a
                    // staff ID. The ID is copied to the matching hidden field, so a later save
                    // writes it back unchanged, and the name shown in txtPayer comes from a
                    // lookup. If the lookup finds nothing, the payer box stays empty.
                    if (pReceiptFind.Receipt.CustomerClass == (int)CustomerClass.CUSTOMER)
                    {
                        hidCustomerID.Value = pReceiptFind.Receipt.Payer;
                        FenlaNor.Common.Customer cCustomer = new FenlaNor.Common.Customer();
                        cCustomer.CustomerID = hidCustomerID.Value;
                        FenlaNor.BusinessLogic.ProcessCustomerFind pCustomerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
                        pCustomerFind.Customer = cCustomer;
                        pCustomerFind.Invoke();
                        if (pCustomerFind.IsCustomerFound)
                        {
                            txtPayer.Text = pCustomerFind.Customer.CustomerName;
                        }
                    }
                    else if (pReceiptFind.Receipt.CustomerClass == (int)CustomerClass.STAFF)
                    {
                        hidStaffID.Value = pReceiptFind.Receipt.Payer;
                        FenlaNor.Common.Staff cPayerStaff = new FenlaNor.Common.Staff();
                        cPayerStaff.StaffID = hidStaffID.Value;
                        FenlaNor.BusinessLogic.ProcessStaffFind pStaffFind = new FenlaNor.BusinessLogic.ProcessStaffFind();
                        pStaffFind.Staff = cPayerStaff;
                        pStaffFind.Invoke();
                        if (pStaffFind.IsFound)
                        {
                            txtPayer.Text = pStaffFind.Staff.EmployeeName;
                        }
                    }
                    // The original document is stored as a character, so it is converted to a
                    // string to match the list item values.
                    item = dropOriginalDocument.Items.FindByValue(pReceiptFind.Receipt.OriginalDocument.ToString());
                    if (item != null)
                    {
                        dropOriginalDocument.ClearSelection();
                        item.Selected = true;
                    }

                    //校验月结
                    if (!Functions.CheckMonthSettlementLimit(pReceiptFind.Receipt.ReceiptDate))
                    {
                        // A receipt whose date fails CheckMonthSettlementLimit loses the listed
                        // editing and workflow buttons, whatever its status.
                        btnSave.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnDelete.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;
                        btnAntireceiving.Visible = false;
                    }
                }
                else
                {
                    // When the id matches no receipt, the title becomes a red not-found message
                    // and the action buttons are hidden; the form keeps its defaults.
                    lblReceiptEditTitle.Text = uiMsg.get(langid, "common.message.DataNotPresent");
                    lblReceiptEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnAudit.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnDelete.Visible = false;
                    btnSaveAsFinal.Visible = false;
                    btnRestoreToDraft.Visible = false;
                    btnAntireceiving.Visible = false;
                }
            }

            //权限范围，0,0,0,0,0,0,0,0，第一位为增加
            if (Session["CRRight2"] != null && int.Parse(Session["CRRight2"].ToString()) != 0)
            {
                //第一位为增加
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    // Reached when the session mask CRRight2 lacks the first bit. Each test ANDs
                    // the parsed mask with a 30-digit binary string whose first digit is the
                    // highest bit, so the first digit is 2^29 = 536870912, covering save, save as
                    // final, restore and delete. For example, a mask of 805306368 (2^29 + 2^28)
                    // keeps these and Audit. These tests only set Visible to false, so they can
                    // hide buttons that the status logic left visible but never reveal one that it
                    // hid. A non-numeric session value makes int.Parse throw.
                    btnSave.Visible = false;
                    btnSaveAsFinal.Visible = false;
                    btnRestoreToDraft.Visible = false;
                    btnDelete.Visible = false;
                }
                //第二位为审核
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    // Second digit, 2^28 = 268435456, controls Audit.
                    btnAudit.Visible = false;
                }
                //第三位为反审核
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    // Third digit, 2^27 = 134217728, controls Anti-audit.
                    btnAntiaudit.Visible = false;
                }

                //第七位为收款
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    // Seventh digit, 2^23 = 8388608, controls Receiving.
                    btnReceiving.Visible = false;
                }
                //第八位为反收款
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    // Eighth digit, 2^22 = 4194304, controls Anti-receiving.
                    btnAntireceiving.Visible = false;
                }
            }
            else
            {
                // A missing or zero mask hides every action button, leaving a read-only view with
                // Close.
                btnSave.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnReceiving.Visible = false;
                btnAntireceiving.Visible = false;
            }
        }
        else
        {
            // On a postback, if no payer name is shown yet, the payer selection popup is opened
            // again from the server.
            if (string.IsNullOrEmpty(txtPayer.Text))
                ModalPopupExtender1.Show();
        }
    }
    /// <summary>
    /// Text boxes are locked with the HTML readonly attribute, so their values still post back,
    /// while the lists and the calendar are disabled. A grey background marks each locked field.
    /// Hiding lnkSelect and pnlCustomerList removes the way to choose a different payer. Only the
    /// FINAL, AUDITED and COMPLETED branches call this method.
    /// </summary>
    private void LockControls()
    {
        txtReceiptDate.BackColor = System.Drawing.Color.LightGray;
        CalendarExtender1.Enabled = false;
        comboAbstract.Enabled = false;
        comboAbstract.BackColor = System.Drawing.Color.LightGray;
        dropIncomeCategory.Enabled = false;
        dropIncomeSubcategory.Enabled = false;
        txtAmount.Attributes.Add("readonly", "true");
        txtAmount.BackColor = System.Drawing.Color.LightGray;
        lnkSelect.Visible = false;
        pnlCustomerList.Visible = false;
        txtPayer.BackColor = System.Drawing.Color.LightGray;
        dropOtherBankAccount.Enabled = false;
        dropAccountReceivable.Enabled = false;
        dropOriginalDocument.Enabled = false;
        txtRemarks.Attributes.Add("readonly", "true");
        txtRemarks.BackColor = System.Drawing.Color.LightGray;
    }
    /// <summary>
    /// Customer search: the keyword is matched against CustomerName, with IsClient set to true and
    /// IsSupplier left null. Matches are bound with CustomerID as the data key, which GridViewClick
    /// reads. When nothing matches, the grid is bound with no data source, which clears the rows of
    /// an earlier search, and the not-found label is shown.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword pCustomerFindByKeyword = new FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword();
            FenlaNor.Common.Customer cCustomer = new FenlaNor.Common.Customer();
            cCustomer.CustomerName = txtKeywords.Text;
            cCustomer.IsClient = true;
            cCustomer.IsSupplier = null;
            pCustomerFindByKeyword.Customer = cCustomer;
            pCustomerFindByKeyword.Invoke();
            if (pCustomerFindByKeyword.IsFound)
            {
                lblCustomerNotFound.Visible = false;
                gridviewCustomer.DataSource = pCustomerFindByKeyword.ResultSet;
                gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
                gridviewCustomer.DataBind();
            }
            else
            {
                gridviewCustomer.DataBind();
                lblCustomerNotFound.Visible = true;
            }

        }
    }
    /// <summary>
    /// Adds the localized customer code, name and abbreviation columns. The DataField names must
    /// match the columns of the search result set.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField boundField0 = new BoundField();
        boundField0.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        boundField0.DataField = "CustomerCode";
        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        boundField1.DataField = "CustomerName";
        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        boundField2.DataField = "NameAbbreviation";

        gridviewCustomer.Columns.Add(boundField0);
        gridviewCustomer.Columns.Add(boundField1);
        gridviewCustomer.Columns.Add(boundField2);
    }
    /// <summary>
    /// Adds the localized department, staff code and employee name columns to the staff grid; the
    /// DataField names must match the staff result set.
    /// </summary>
    private void GridViewInit2(UIMessageManager uiMsg, int lang)
    {
        BoundField boundField0 = new BoundField();
        boundField0.HeaderText = uiMsg.get(lang, "common.administration.Department");
        boundField0.DataField = "DepartmentName";
        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.HR.EmployeeCode");
        boundField1.DataField = "StaffCode";
        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.HR.EmployeeName");
        boundField2.DataField = "EmployeeName";

        gridviewStaff.Columns.Add(boundField0);
        gridviewStaff.Columns.Add(boundField1);
        gridviewStaff.Columns.Add(boundField2);
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
            // Empty hidReceiptID means a new receipt: it gets a new GUID and the next number from
            // ProcessReceiptNoGet. If that number comes back empty, the handler returns without
            // saving and without showing any message.
            if (String.IsNullOrEmpty(hidReceiptID.Value))
            {
                cReceipt.ReceiptID = Guid.NewGuid().ToString();
                FenlaNor.BusinessLogic.ProcessReceiptNoGet pReceiptNoGet = new FenlaNor.BusinessLogic.ProcessReceiptNoGet();
                pReceiptNoGet.Invoke();
                if (!String.IsNullOrEmpty(pReceiptNoGet.ReceiptNo))
                {
                    cReceipt.ReceiptNo = pReceiptNoGet.ReceiptNo;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // An existing receipt keeps its ID and the number shown in the read-only box.
                cReceipt.ReceiptID = hidReceiptID.Value;
                cReceipt.ReceiptNo = txtReceiptNo.Text;
            }
            // Parses the yyyy/MM/dd text with the server's culture.
            cReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
            cReceipt._Abstract = comboAbstract.Text;
            // The payer ID comes from the hidden field that matches the classification. If neither
            // classification matches, Payer stays unset.
            if (dropCustomerClassification.SelectedValue == ((int)CustomerClass.CUSTOMER).ToString())
            {
                cReceipt.Payer = hidCustomerID.Value;
            }
            else if (dropCustomerClassification.SelectedValue == ((int)CustomerClass.STAFF).ToString())
            {
                cReceipt.Payer = hidStaffID.Value;
            }


            // Whether the amount is a number is left to the isNumber validator behind
            // Page.IsValid; text that is not a number would make Decimal.Parse throw.
            cReceipt.Amount = Decimal.Parse(txtAmount.Text);
            cReceipt.IncomeCategory = dropIncomeCategory.SelectedValue;
            cReceipt.IncomeSubcategory = dropIncomeSubcategory.SelectedValue;
            cReceipt.Remark = txtRemarks.Text;
            // The status is written as the number 1 here and as 2 in btnSaveAsFinal_Click.
            // Creator, auditor and cashier are all filled with the current user, with one shared
            // timestamp.
            cReceipt.OrderStatus = 1;
            cReceipt.Creator = Session["oaUserID"].ToString();
            cReceipt.CreateTime = DateTime.Now;
            cReceipt.Audit = Session["oaUserID"].ToString();
            cReceipt.AuditTime = cReceipt.CreateTime;
            cReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
            cReceipt.CustomerClass = int.Parse(dropCustomerClassification.SelectedValue);
            cReceipt.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            // char.Parse needs exactly one character; this is why the original-document values
            // must be single characters.
            cReceipt.OriginalDocument = char.Parse(dropOriginalDocument.SelectedValue);
            cReceipt.Cashier = Session["oaUserID"].ToString();
            cReceipt.TransferTime = cReceipt.CreateTime;
            // The same process, ProcessReceiptModify, handles both new and existing receipts.
            FenlaNor.BusinessLogic.ProcessReceiptModify pReceiptNew = new FenlaNor.BusinessLogic.ProcessReceiptModify();
            pReceiptNew.Receipt = cReceipt;
            pReceiptNew.Invoke();
            // hidReceiptID is still empty after saving a new receipt, because the new GUID exists
            // only in cReceipt. So a new receipt sends the parent window to ReceiptList.aspx,
            // while an edited one closes its own window.
            if (String.IsNullOrEmpty(hidReceiptID.Value))
            {
                Response.Write("<script language='javascript'>parent.location.href='ReceiptList.aspx'</script>");
            }
            else
            {
                Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
            }
        }
    }
    /// <summary>
    /// Same steps as btnSave_Click but writes status 2. An edited receipt then redirects to reload
    /// this page, so the page shows its new status and buttons; a new receipt still sends the
    /// parent window to the list.
    /// </summary>
    protected void btnSaveAsFinal_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
            if (String.IsNullOrEmpty(hidReceiptID.Value))
            {
                cReceipt.ReceiptID = Guid.NewGuid().ToString();
                FenlaNor.BusinessLogic.ProcessReceiptNoGet pReceiptNoGet = new FenlaNor.BusinessLogic.ProcessReceiptNoGet();
                pReceiptNoGet.Invoke();
                if (!String.IsNullOrEmpty(pReceiptNoGet.ReceiptNo))
                {
                    cReceipt.ReceiptNo = pReceiptNoGet.ReceiptNo;
                }
                else
                {
                    return;
                }
            }
            else
            {
                cReceipt.ReceiptID = hidReceiptID.Value;
                cReceipt.ReceiptNo = txtReceiptNo.Text;
            }
            cReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
            cReceipt._Abstract = comboAbstract.Text;
            if (dropCustomerClassification.SelectedValue == ((int)CustomerClass.CUSTOMER).ToString())
            {
                cReceipt.Payer = hidCustomerID.Value;
            }
            else if (dropCustomerClassification.SelectedValue == ((int)CustomerClass.STAFF).ToString())
            {
                cReceipt.Payer = hidStaffID.Value;
            }
            cReceipt.Amount = Decimal.Parse(txtAmount.Text);
            cReceipt.IncomeCategory = dropIncomeCategory.SelectedValue;
            cReceipt.IncomeSubcategory = dropIncomeSubcategory.SelectedValue;
            cReceipt.Remark = txtRemarks.Text;
            cReceipt.OrderStatus = 2;
            cReceipt.Creator = Session["oaUserID"].ToString();
            cReceipt.CreateTime = DateTime.Now;
            cReceipt.Audit = Session["oaUserID"].ToString();
            cReceipt.AuditTime = cReceipt.CreateTime;
            cReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
            cReceipt.CustomerClass = int.Parse(dropCustomerClassification.SelectedValue);
            cReceipt.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            cReceipt.OriginalDocument = char.Parse(dropOriginalDocument.SelectedValue);
            cReceipt.Cashier = Session["oaUserID"].ToString();
            cReceipt.TransferTime = cReceipt.CreateTime;
            FenlaNor.BusinessLogic.ProcessReceiptModify pReceiptNew = new FenlaNor.BusinessLogic.ProcessReceiptModify();
            pReceiptNew.Receipt = cReceipt;
            pReceiptNew.Invoke();
            if (String.IsNullOrEmpty(hidReceiptID.Value))
            {
                Response.Write("<script language='javascript'>parent.location.href='ReceiptList.aspx'</script>");
            }
            else
            {
                Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
            }
        }
    }
    /// <summary>
    /// Server validator for the amount: the amount is valid only when decimal.Parse succeeds in the
    /// server culture. For example, "12.50" passes, while "" and "abc" throw and are marked
    /// invalid.
    /// </summary>
    protected void isNumber(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        try
        {
            decimal.Parse(txtAmount.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Audit sends only the receipt ID, status 3 and the auditor with the current time through
    /// ProcessReceiptModifyAudit, then reloads the page; it reads no form fields.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        {
            FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
            cReceipt.ReceiptID = hidReceiptID.Value;
            cReceipt.OrderStatus = 3;
            cReceipt.Audit = Session["oaUserID"].ToString();
            cReceipt.AuditTime = DateTime.Now;
            FenlaNor.BusinessLogic.ProcessReceiptModifyAudit pReceiptModifyAudit = new FenlaNor.BusinessLogic.ProcessReceiptModifyAudit();
            pReceiptModifyAudit.Receipt = cReceipt;
            pReceiptModifyAudit.Invoke();
            Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
        }
    }
    /// <summary>
    /// Anti-audit uses the same process with status 2, then reloads so the page shows the receipt
    /// with the buttons of that status.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        {
            FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
            cReceipt.ReceiptID = hidReceiptID.Value;
            cReceipt.OrderStatus = 2;
            cReceipt.Audit = Session["oaUserID"].ToString();
            cReceipt.AuditTime = DateTime.Now;
            FenlaNor.BusinessLogic.ProcessReceiptModifyAudit pReceiptModifyAudit = new FenlaNor.BusinessLogic.ProcessReceiptModifyAudit();
            pReceiptModifyAudit.Receipt = cReceipt;
            pReceiptModifyAudit.Invoke();
            Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
        }
    }
    /// <summary>
    /// Receiving writes status 5 with the cashier, the time, and the account, amount, date and bank
    /// statement ID from the form. Payer here is the trimmed name shown in txtPayer, not the ID
    /// held in hidCustomerID or hidStaffID that the save handlers use.
    /// </summary>
    protected void btnReceiving_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
        cReceipt.ReceiptID = hidReceiptID.Value;
        cReceipt.OrderStatus = 5;
        cReceipt.Cashier = Session["oaUserID"].ToString();
        cReceipt.TransferTime = DateTime.Now;
        cReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
        cReceipt.Amount = decimal.Parse(txtAmount.Text);
        cReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
        cReceipt.BankStatementID = hidBankStatementID.Value;
        cReceipt.Payer = txtPayer.Text.Trim();
        FenlaNor.BusinessLogic.ProcessReceiptModifyReceiving pReceiptModifyReceiving = new FenlaNor.BusinessLogic.ProcessReceiptModifyReceiving();
        pReceiptModifyReceiving.Receipt = cReceipt;
        pReceiptModifyReceiving.Invoke();
        Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
    }
    protected void btnAntireceiving_Click(object sender, EventArgs e)
    {
        //校验月结
        try
        {
            // A date that fails the month-settlement limit redirects to the error page. A date
            // that does not parse throws, the empty catch swallows it, and the handler goes on to
            // the statement check.
            if (!Functions.CheckMonthSettlementLimit(DateTime.Parse(txtReceiptDate.Text)))
            {
                Response.Redirect("../ErrorPage.aspx?id=" + ((int)ErrorPages.MNOTH_SETTLEMENT_LIMIT).ToString());
                return;
            }
        }
        catch
        { }
        //获取该账户是否已存在对账单
        FenlaNor.Common.BankStatement CBankStatement = new FenlaNor.Common.BankStatement();
        // Same latest-statement lookup as the COMPLETED branch of Page_Load, on the currently
        // selected receivable account.
        CBankStatement.BankAccountID = dropAccountReceivable.SelectedValue;
        FenlaNor.BusinessLogic.ProcessBankStatementFindLatest PBankStatementFindLatest = new FenlaNor.BusinessLogic.ProcessBankStatementFindLatest();
        PBankStatementFindLatest.BankStatement = CBankStatement;
        PBankStatementFindLatest.Invoke();
        // If the account has no statement, nothing is changed and the page simply re-renders.
        if (PBankStatementFindLatest.IsFound)
        {
            //若是最新的记录，继续判断是否是与当前收款单相同的SpendingID
            if (PBankStatementFindLatest.BankStatement.BankStatementID.ToLower() == hidBankStatementID.Value.ToLower())
            {
                // Reached only when this receipt's statement is the latest one for the account:
                // the receipt goes back to status 3 through the receiving process, with fresh
                // cashier and time and the form's account, amount and date. An empty
                // hidBankStatementID returns without any change.
                FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
                cReceipt.ReceiptID = hidReceiptID.Value;
                cReceipt.OrderStatus = 3;
                cReceipt.Cashier = Session["oaUserID"].ToString();
                cReceipt.TransferTime = DateTime.Now;
                cReceipt.AccountReceivable = dropAccountReceivable.SelectedValue;
                cReceipt.Amount = decimal.Parse(txtAmount.Text);
                cReceipt.ReceiptDate = DateTime.Parse(txtReceiptDate.Text);
                if (String.IsNullOrEmpty(hidBankStatementID.Value))
                {
                    return;
                }
                else
                {
                    cReceipt.BankStatementID = hidBankStatementID.Value;
                }
                cReceipt.Payer = txtPayer.Text.Trim();
                FenlaNor.BusinessLogic.ProcessReceiptModifyReceiving pReceiptModifyReceiving = new FenlaNor.BusinessLogic.ProcessReceiptModifyReceiving();
                pReceiptModifyReceiving.Receipt = cReceipt;
                pReceiptModifyReceiving.Invoke();
                Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
            }
            else
            {
                // Another statement is newer than this receipt's, so the receiving cannot be
                // reversed here and the error page explains why.
                Response.Redirect("../ErrorPage.aspx?id=" + ((int)ErrorPages.NOT_LAST_RECORD).ToString());
            }
        }
        else
        {
            //Do nothing.
        }
    }
    /// <summary>
    /// Clears window.opener and reopens the window as _self before close(), so that browsers
    /// allowing scripts to close only windows they opened will close this one.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    /// <summary>
    /// Staff rows highlight on hover; the previous colour is kept in the client variable c and
    /// restored on mouse out. A click posts back to this page with "GridViewClick2:" and the row
    /// index. Because the page implements IPostBackEventHandler, that argument reaches
    /// RaisePostBackEvent.
    /// </summary>
    protected void gridviewStaff_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", ClientScript.GetPostBackEventReference(this, "GridViewClick2:" + e.Row.RowIndex.ToString()));
        }
    }

    /// <summary>
    /// Same hover and click wiring as the staff grid, but with the "GridViewClick:" prefix, so the
    /// click routes to GridViewClick.
    /// </summary>
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }        
    }

    /// <summary>
    /// Example: "GridViewClick:3" starts with the 14-character prefix, so Substring(14) gives "3".
    /// "GridViewClick2:3" fails the first test because its 14th character is '2', not ':', so the
    /// second test takes it and Substring(15) gives "3". Any other argument is ignored.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            GridViewClick(Int32.Parse(eventArgument.Substring(14)));
        }
        else if (eventArgument.StartsWith("GridViewClick2:"))
        {
            GridViewClick2(Int32.Parse(eventArgument.Substring(15)));
        }
    }

    // Select : CustomerID
    private void GridViewClick(int rowIndex)
    {
        // Reads the key from the DataKeys the grid kept across the postback, so the row index
        // refers to the rows of the last search bind.
        hidCustomerID.Value = gridviewCustomer.DataKeys[rowIndex].Value.ToString();
        int langid;
        try
        {
            // Uses short.Parse, unlike the int.Parse elsewhere, so a language value outside the
            // short range also falls back to English.
            langid = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            langid = (short)FenlaNor.Common.Languages.ENGLISH;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        initCustomer(uiMsg, langid, hidCustomerID.Value);
    }
    // Select : StaffID
    private void GridViewClick2(int rowIndex)
    {
        // Reads the StaffID key of the clicked row from the staff grid bound on the first load.
        hidStaffID.Value = gridviewStaff.DataKeys[rowIndex].Value.ToString();
        int langid;
        try
        {
            langid = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            langid = (short)FenlaNor.Common.Languages.ENGLISH;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        initStaff(uiMsg, langid, hidStaffID.Value);
    }

    /// <summary>
    /// Stores the customer ID in hidCustomerID and looks up the customer. When found, it shows the
    /// name as the payer and refills the other-bank-account list with that customer's accounts. The
    /// classification is switched to Customer whether or not the lookup succeeds, so a later save
    /// takes hidCustomerID as the payer.
    /// </summary>
    private void initCustomer(UIMessageManager uiMsg, int lang, String customerid)
    {
        FenlaNor.BusinessLogic.ProcessCustomerFind pCustomerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
        FenlaNor.Common.Customer cCustomer = new FenlaNor.Common.Customer();
        cCustomer.CustomerID = customerid;
        hidCustomerID.Value = cCustomer.CustomerID;
        pCustomerFind.Customer = cCustomer;
        pCustomerFind.Invoke();
        if (pCustomerFind.IsCustomerFound)
        {
            txtPayer.Text = pCustomerFind.Customer.CustomerName;
            Functions.DropAccountInit(dropOtherBankAccount, cCustomer.CustomerID, true);
        }
        ListItem item = dropCustomerClassification.Items.FindByValue(((int)CustomerClass.CUSTOMER).ToString());
        if (item != null)
        {
            dropCustomerClassification.ClearSelection();
            item.Selected = true;
        }
    }
    /// <summary>
    /// Same as initCustomer for a staff member: stores hidStaffID, shows the employee name, refills
    /// the other-bank-account list with that staff member's accounts, and switches the
    /// classification to Staff.
    /// </summary>
    private void initStaff(UIMessageManager uiMsg, int lang, String staffid)
    {
        FenlaNor.BusinessLogic.ProcessStaffFind pStaffFind = new FenlaNor.BusinessLogic.ProcessStaffFind();
        FenlaNor.Common.Staff cStaff = new FenlaNor.Common.Staff();
        cStaff.StaffID = staffid;
        hidStaffID.Value = cStaff.StaffID;
        pStaffFind.Staff = cStaff;
        pStaffFind.Invoke();
        if (pStaffFind.IsFound)
        {
            txtPayer.Text = pStaffFind.Staff.EmployeeName;
            Functions.DropAccountInit(dropOtherBankAccount, cStaff.StaffID, true);
        }
        ListItem item = dropCustomerClassification.Items.FindByValue(((int)CustomerClass.STAFF).ToString());
        if (item != null)
        {
            dropCustomerClassification.ClearSelection();
            item.Selected = true;
        }
    }

    protected void isOtherBankAccountFind(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        // Fails when the other-bank-account list has no selection or the selected item's value is
        // empty.
        e.IsValid = !String.IsNullOrEmpty(dropOtherBankAccount.SelectedValue);
    }

    protected void isAccountReceivableFind(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        // Fails when no receivable account with a non-empty value is selected.
        e.IsValid = !String.IsNullOrEmpty(dropAccountReceivable.SelectedValue);
    }

    protected void isMonthSettlement(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        // Valid only when the receipt date passes the month-settlement limit. Unlike isNumber, a
        // date that does not parse throws here instead of setting IsValid to false.
        e.IsValid = Functions.CheckMonthSettlementLimit(DateTime.Parse(txtReceiptDate.Text));
    }
    /// <summary>
    /// Sends only the receipt ID; ProcessReceiptModifyToDraft decides the resulting status, and the
    /// redirect reloads the page with that status's buttons.
    /// </summary>
    protected void btnRestoreToDraft_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.Receipt cReceipt = new FenlaNor.Common.Receipt();
        cReceipt.ReceiptID = hidReceiptID.Value;
        FenlaNor.BusinessLogic.ProcessReceiptModifyToDraft pReceiptModifyAudit = new FenlaNor.BusinessLogic.ProcessReceiptModifyToDraft();
        pReceiptModifyAudit.Receipt = cReceipt;
        pReceiptModifyAudit.Invoke();
        Response.Redirect("ReceiptEdit.aspx?id=" + hidReceiptID.Value);
    }
    protected void dropIncomeCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Refills the subcategories for the newly chosen category. An empty category value leaves
        // the subcategory list unchanged.
        if(!String.IsNullOrEmpty(dropIncomeCategory.SelectedValue))
        {
            int langid;
            try
            {
                langid = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langid = (int)FenlaNor.Common.Languages.ENGLISH;
            }
            Functions.DropControlInitWithSubDictionaryID(dropIncomeSubcategory, dropIncomeCategory.SelectedValue, langid);
        }
    }
}
