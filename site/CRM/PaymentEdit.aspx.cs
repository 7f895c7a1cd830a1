/*
 * Drives the page that creates and edits a single payment record. On the first request Page_Load
 * localizes every label, fills the drop-down lists and the staff picker grid, and, when the query
 * string carries an id, loads that payment into the form. It then shows or hides the action
 * buttons by the payment's status, the month-settlement check and the rights bits held in session.
 * Later requests are button handlers that build a Payment from the form or from hidPaymentID, hand
 * it to a business-logic process object and usually redirect back to this page with the id, so
 * Page_Load redraws the buttons for the new status. Row clicks in the customer and staff grids
 * post back through RaisePostBackEvent to set the counterparty. Hidden fields keep the payment,
 * customer, staff and bank statement IDs across postbacks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Configuration;
using System.Web.UI.WebControls;
using FenlaNor;

public partial class CRM_PaymentEdit : System.Web.UI.Page, System.Web.UI.IPostBackEventHandler
{
    /// <summary>
    /// The whole form is built on the first request; postbacks rely on view state for labels, list
    /// items, grid columns and hidden fields. On a postback the picker dialog is shown again while
    /// no counterparty name has been filled in.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            // Reading the session value throws when it is missing (ToString on null) or not
            // numeric (int.Parse), and the catch then falls back to a fixed language number.
            try
            {
                currentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3; //默认为简体中文
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            FenlaNor.Common.Setting tmpSetting = new FenlaNor.Common.Setting();
            // The session user ID is read without a guard; the settings found for that user supply
            // EnablePrivateBankAccount, which the payment account list uses further down.
            tmpSetting.EndUserID = Session["oaUserID"].ToString();

            FenlaNor.BusinessLogic.ProcessSettingFind tmpProcSetting = new FenlaNor.BusinessLogic.ProcessSettingFind();
            tmpProcSetting.Setting = tmpSetting;
            tmpProcSetting.GetValidSetting();

            // These hidden fields carry localized text for the delete confirmation dialog, which
            // runs in the browser.
            hidTitle.Value = uiMsg.get(currentLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(currentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(currentLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(currentLanguage, "common.button.Cancel");

            lblPaymentEditTitle.Text = uiMsg.get(currentLanguage, "common.CRM.Payment");

            lblPaymentNo.Text = uiMsg.get(currentLanguage, "common.CRM.PaymentNumber");
            // readonly is only a browser attribute, so the number is still posted back; in edit
            // mode save reads the payment number from this box.
            txtPaymentNo.Attributes.Add("readonly", "true");

            lblPaymentDate.Text = uiMsg.get(currentLanguage, "common.CRM.PaymentDate") + uiMsg.get(currentLanguage, "common.label.Colon");
            // The date can only be changed through the calendar extender, and both use yyyy/MM/dd
            // so DateTime.Parse can read the text back on save.
            txtPaymentDate.Attributes.Add("readonly", "true");
            txtPaymentDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtender1.Format = "yyyy/MM/dd";

            lblAbstract.Text = uiMsg.get(currentLanguage, "common.CRM.Abstract") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblOtherSide.Text = uiMsg.get(currentLanguage, "common.CRM.OtherSide") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblAmount.Text = uiMsg.get(currentLanguage, "common.CRM.Amount") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblExpenditureCategory.Text = uiMsg.get(currentLanguage, "common.CRM.ExpenditureCategory");
            // Starting at "0" keeps the amount parseable by isNumber and decimal.Parse when the
            // user leaves it untouched.
            txtAmount.Text = "0";

            lblRemarks.Text = uiMsg.get(currentLanguage, "common.administration.Remark") + uiMsg.get(currentLanguage, "common.label.Colon");

            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");

            valrAmount.ErrorMessage = uiMsg.get(currentLanguage, "common.message.AmountNeed");
            valrOtherSide.ErrorMessage = uiMsg.get(currentLanguage, "common.message.OtherSideNeed");
            valxAmount.ErrorMessage = uiMsg.get(currentLanguage, "common.message.NumberNeed");

            btnAudit.Text = uiMsg.get(currentLanguage, "common.button.Audit");
            btnAntiaudit.Text = uiMsg.get(currentLanguage, "common.button.Antiaudit");
            btnClose.Text = uiMsg.get(currentLanguage, "common.button.Close");
            btnDelete.Value = uiMsg.get(currentLanguage, "common.button.Delete");

            lblPaymentAccount.Text = uiMsg.get(currentLanguage, "common.CRM.PaymentAccount") + uiMsg.get(currentLanguage, "common.label.Colon");


            lblCustomerClassification.Text = uiMsg.get(currentLanguage, "common.CRM.CustomerClassification") + uiMsg.get(currentLanguage, "common.label.Colon");
            // Item values are the classification enum members cast to int and turned into strings,
            // so save can compare SelectedValue with the same cast and int.Parse it into
            // CustomerClass.
            dropCustomerClassification.Items.Add(new System.Web.UI.WebControls.ListItem(uiMsg.get(currentLanguage, "common.CRM.Supplier"), ((int)(FenlaNor.Common.Customer.CustomerClassification.Supplier)).ToString()));
            dropCustomerClassification.Items.Add(new System.Web.UI.WebControls.ListItem(uiMsg.get(currentLanguage, "common.HR.Staff"), ((int)(FenlaNor.Common.Customer.CustomerClassification.Staff)).ToString()));
            lblSelect1.Text = uiMsg.get(currentLanguage, "common.button.Select");

            lblOtherBankAccount.Text = uiMsg.get(currentLanguage, "common.CRM.OtherBankAccount") + uiMsg.get(currentLanguage, "common.label.Colon");

            btnOK.Text = uiMsg.get(currentLanguage, "common.button.OK");
            lblKeywords.Text = uiMsg.get(currentLanguage, "common.label.Keyword") + uiMsg.get(currentLanguage, "common.label.Colon");
            btnSearch.Text = uiMsg.get(currentLanguage, "common.button.Search");
            lblSearch.Text = uiMsg.get(currentLanguage, "common.button.Search");

            lblCustomerNotFound.Text = uiMsg.get(currentLanguage, "common.message.NoDataFound");
            lblStaffNotFound.Text = uiMsg.get(currentLanguage, "common.message.NoDataFound");

            lblCustomerList.Text = uiMsg.get(currentLanguage, "common.CRM.CustomerList");

            // The counterparty name is filled in by the picker (initCustomer or initStaff) or from
            // the loaded payment, which also set the hidden ID that save stores as OtherSide.
            txtOtherSide.Attributes.Add("readonly", "true");

            // Disabled because the classification follows the picked counterparty: initCustomer
            // and initStaff select it in code.
            dropCustomerClassification.Enabled = false;

            // The last argument comes from the user's settings looked up above.
            Functions.DropAccountInit(dropPaymentAccount, "00000000-0000-0000-0000-000000000000", tmpProcSetting.Setting.EnablePrivateBankAccount);

            lblStaffList.Text = uiMsg.get(currentLanguage, "common.HR.StaffList");

            valxPaymentAccount.ErrorMessage = uiMsg.get(currentLanguage, "common.message.PaymentAccountNeed");
            valxOtherBankAccount.ErrorMessage = uiMsg.get(currentLanguage, "common.message.OtherBankAccountNeed");

            lblOriginalDocument.Text = uiMsg.get(currentLanguage, "common.CRM.OriginalDocument") + uiMsg.get(currentLanguage, "common.label.Colon");
            Functions.DropOriginalDocumentInit(dropOriginalDocument, currentLanguage);


            btnSaveAsFinal.Text = uiMsg.get(currentLanguage, "common.button.SaveAsFinal");
            btnRestoreToDraft.Text = uiMsg.get(currentLanguage, "common.button.RestoreToDraft");

            valxPaymentDate.ErrorMessage = uiMsg.get(currentLanguage, "common.message.DateError");

            lblExpenditureSubcategory.Text = uiMsg.get(currentLanguage, "common.CRM.ExpenditureSubcategory") + uiMsg.get(currentLanguage, "common.label.Colon");

            btnPayment.Text = uiMsg.get(currentLanguage, "common.button.Payment");
            btnRevocationPayment.Text = uiMsg.get(currentLanguage, "common.button.RevocationPayment");

            // The customer grid is empty until a search runs, so its not-found label starts
            // hidden.
            lblCustomerNotFound.Visible = false;

            // Columns are added in code on the first request; the grid keeps them in its view
            // state, so btnSearch_Click can bind rows on a later postback without adding them
            // again.
            GridViewInit(uiMsg, currentLanguage);

            FenlaNor.Common.Staff tmpStaffSearch = new FenlaNor.Common.Staff();
            // The staff picker lists staff with Formal status.
            tmpStaffSearch.EmployeeStatus = (int)(FenlaNor.Common.Staff.Status.Formal);

            FenlaNor.BusinessLogic.ProcessStaffFindAll tmpStaff = new FenlaNor.BusinessLogic.ProcessStaffFindAll();
            tmpStaff.Staff = tmpStaffSearch;
            tmpStaff.Invoke();

            // When no staff are found, the grid is bound with no data source and renders no rows.
            if (tmpStaff.IsFound)
            {
                GridViewInit2(uiMsg, currentLanguage);
                lblStaffNotFound.Visible = false;
                gridviewStaff.DataSource = tmpStaff.ResultSet;
                // DataKeyNames lets GridViewClick2 read the StaffID of a clicked row by its index
                // on the postback.
                gridviewStaff.DataKeyNames = new String[] { "StaffID" };
                gridviewStaff.DataBind();
            }
            else
            {
                gridviewStaff.DataBind();
                lblCustomerNotFound.DataBind();
            }

            // Categories are filled before subcategories because the subcategory list is built
            // from the category's selected value.
            Functions.DropControlInitWithID(dropExpenditureCategory, 17, currentLanguage);
            Functions.DropControlInitWithSubDictionaryID(dropExpenditureSubcategory, dropExpenditureCategory.SelectedValue, currentLanguage);


            // The abstract combo is filled from a dictionary, but its Text is saved as typed and
            // need not match an item.
            Functions.DropControlInitWithID(comboAbstract, 19, currentLanguage);


            // No id means a new payment: the number shows the localized "automatic" text until
            // btnSave_Click or btnSaveAsFinal_Click asks ProcessPaymentNoGet for a real one, and
            // the workflow buttons are hidden.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //new mode
                txtPaymentNo.Text = uiMsg.get(currentLanguage, "common.label.Automatic");

                btnDelete.Visible = false;
                btnAntiaudit.Visible = false;
                btnAudit.Visible = false;
                btnClose.Visible = false;
                
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;

                btnPayment.Visible = false;
                btnRevocationPayment.Visible = false;
            }
            else
            {
                // Looks the payment up by the id from the query string; if it is not found, the
                // else branch at the end shows a not-present title and hides the change buttons.
                FenlaNor.BusinessLogic.ProcessPaymentFind FindData = new FenlaNor.BusinessLogic.ProcessPaymentFind();
                FenlaNor.Common.Payment Payment = new FenlaNor.Common.Payment();
                Payment.PaymentID = Request.QueryString["id"];
                FindData.Payment = Payment;

                FindData.Invoke();
                if (FindData.IsFound)
                {
                    // hidPaymentID is set once the lookup succeeds; save uses it to tell edit from
                    // new, and the workflow handlers use it as the record key.
                    hidPaymentID.Value = FindData.Payment.PaymentID;
                    txtPaymentNo.Text = FindData.Payment.PaymentNo;
                    txtPaymentDate.Text = FindData.Payment.PaymentDate.ToString("yyyy/MM/dd");


                    System.Web.UI.WebControls.ListItem itemInList;
                    // A saved abstract that is not a dictionary entry is added as an item first,
                    // so setting Text can show it; for example a free-text abstract "Taxi" is
                    // appended to the list and then selected.
                    itemInList = comboAbstract.Items.FindByValue(FindData.Payment._Abstract);
                    if (itemInList == null)
                    {
                        comboAbstract.Items.Add(new System.Web.UI.WebControls.ListItem(FindData.Payment._Abstract, FindData.Payment._Abstract));
                    }
                    comboAbstract.Text = FindData.Payment._Abstract;


                    // Order matters: select the saved category, rebuild the subcategory list for
                    // it, then select the saved subcategory; otherwise the subcategory would be
                    // looked up in the default category's list.
                    itemInList = dropExpenditureCategory.Items.FindByValue(FindData.Payment.ExpenditureCategory);
                    if (itemInList != null)
                    {
                        dropExpenditureCategory.ClearSelection();
                        itemInList.Selected = true;
                    }
                    Functions.DropControlInitWithSubDictionaryID(dropExpenditureSubcategory, dropExpenditureCategory.SelectedValue, currentLanguage);

                    itemInList = dropExpenditureSubcategory.Items.FindByValue(FindData.Payment.ExpenditureSubcategory);
                    if (itemInList != null)
                    {
                        dropExpenditureSubcategory.ClearSelection();
                        itemInList.Selected = true;
                    }
                    else
                    {
                        lblPaymentEditTitle.Text = "error";
                    }



                    itemInList = dropPaymentAccount.Items.FindByValue(FindData.Payment.PaymentAccount);
                    if (itemInList != null)
                    {
                        dropPaymentAccount.ClearSelection();
                        itemInList.Selected = true;
                    }

                    // The decimal amount is written out here and later read back with
                    // decimal.Parse by isNumber, save and modifyPaymentStatus.
                    txtAmount.Text = FindData.Payment.Amount.ToString();
                    txtRemarks.Text = FindData.Payment.Remark;

                    lblCreator.Text = uiMsg.get(currentLanguage, "common.CRM.PreparedBy") + uiMsg.get(currentLanguage, "common.label.Colon");
                    lblCreatorValue.Text = FindData.Payment.Creator + " " + FindData.Payment.CreateTime.ToString();

                    itemInList = dropPaymentAccount.Items.FindByValue(FindData.Payment.PaymentAccount);
                    if (itemInList != null)
                    {
                        dropPaymentAccount.ClearSelection();
                        itemInList.Selected = true;
                    }

                    // The bank statement ID stored with the payment is compared with the latest
                    // statement of the payment account to decide whether the payment can still be
                    // revoked.
                    hidBankStatementID.Value = FindData.Payment.BankStatementID;

                    // Each status branch sets the status text and colour and hides the buttons
                    // that don't apply. A status other than 1, 2, 3 or 6 leaves the buttons as set
                    // so far and the label with its default text. For Draft (1) the fields stay
                    // editable and save, save as final and delete remain, subject to the rights
                    // checks below.
                    if (FindData.Payment.OrderStatus == 1)
                    {
                        //Draft
                        lblPaymentStatus.Text = uiMsg.get(currentLanguage, "common.workflow.Draft");
                        lblPaymentStatus.ForeColor = Color.Gray;

                        btnAntiaudit.Visible = false;
                        btnAudit.Visible = false;
                        btnRestoreToDraft.Visible = false;

                        btnPayment.Visible = false;
                        btnRevocationPayment.Visible = false;

                    }
                    else if (FindData.Payment.OrderStatus == 2)
                    {
                        //Final
                        lblPaymentStatus.Text = uiMsg.get(currentLanguage, "common.workflow.Final");
                        // Final (2): fields are locked and audit, restore to draft and close
                        // remain.
                        lblPaymentStatus.ForeColor = Color.Blue;

                        btnSaveAsFinal.Visible = false;
                        btnSave.Visible = false;

                        btnAntiaudit.Visible = false;

                        btnDelete.Visible = false;

                        btnPayment.Visible = false;
                        btnRevocationPayment.Visible = false;

                        LockControl();

                    }
                    else if (FindData.Payment.OrderStatus == 3)
                    {
                        //Payable
                        lblPaymentStatus.Text = uiMsg.get(currentLanguage, "common.CRM.Audited");
                        // Payable (3): fields are locked, the auditor and audit time are shown,
                        // and anti-audit, payment and close remain.
                        lblPaymentStatus.ForeColor = Color.Green;

                        btnDelete.Visible = false;

                        btnSave.Visible = false;
                        btnAudit.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;

                        lblAudit.Text = uiMsg.get(currentLanguage, "common.CRM.Audit") + uiMsg.get(currentLanguage, "common.label.Colon");
                        lblAuditValue.Text = FindData.Payment.Audit + " " + FindData.Payment.AuditTime.ToString();

                        btnRevocationPayment.Visible = false;

                        LockControl();
                    }
                    else if (FindData.Payment.OrderStatus == 6)
                    {
                        // Status 6: fields are locked, auditor and cashier are shown, and revoking
                        // the payment is the only workflow action kept, and only when the check
                        // below passes.
                        lblPaymentStatus.Text = uiMsg.get(currentLanguage, "common.CRM.HavePaid");
                        btnDelete.Visible = false;
                        btnSave.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;
                        btnPayment.Visible = false;

                        lblAudit.Text = uiMsg.get(currentLanguage, "common.CRM.Audit") + uiMsg.get(currentLanguage, "common.label.Colon");
                        lblAuditValue.Text = FindData.Payment.Audit + " " + FindData.Payment.AuditTime.ToString();

                        lblCashier.Text = uiMsg.get(currentLanguage, "common.CRM.Cashier") + uiMsg.get(currentLanguage, "common.label.Colon");
                        lblCashierValue.Text = FindData.Payment.Cashier + " " + FindData.Payment.TransferTime.ToString();

                        LockControl();

                        FenlaNor.Common.BankStatement session = new FenlaNor.Common.BankStatement();
                        // Uses the payment account selected above from the loaded payment, so this
                        // lookup has to come after that selection.
                        session.BankAccountID = dropPaymentAccount.SelectedValue;

                        FenlaNor.BusinessLogic.ProcessBankStatementFindLatest tmpBSLatest = new FenlaNor.BusinessLogic.ProcessBankStatementFindLatest();
                        tmpBSLatest.BankStatement = session;

                        tmpBSLatest.Invoke();

                        if (tmpBSLatest.IsFound)
                        {
                            // The IDs are compared case-insensitively, so "AB12" matches "ab12".
                            // If the account's latest statement is a different one, revocation is
                            // hidden.
                            if (tmpBSLatest.BankStatement.BankStatementID.ToLower() != hidBankStatementID.Value.ToLower())
                            {
                                btnRevocationPayment.Visible = false;
                            }
                        }

                    }
                    // The status text is wrapped in full-width parentheses; new payments never
                    // reach this line.
                    lblPaymentStatus.Text = "（" + lblPaymentStatus.Text + "）";

                    itemInList = dropCustomerClassification.Items.FindByValue(FindData.Payment.CustomerClass.ToString());
                    if (itemInList != null)
                    {
                        dropCustomerClassification.ClearSelection();
                        itemInList.Selected = true;
                    }

                    // The other bank account list is rebuilt with the accounts of the saved
                    // counterparty before the saved account is selected.
                    Functions.DropAccountInit(dropOtherBankAccount, FindData.Payment.OtherSide, true);
                    itemInList = dropOtherBankAccount.Items.FindByValue(FindData.Payment.OtherBankAccount);
                    if (itemInList != null)
                    {
                        dropOtherBankAccount.ClearSelection();
                        itemInList.Selected = true;
                    }

                    // Class 1 reads the counterparty name from customers and class 2 from staff.
                    // The matching hidden ID is set, so saving again keeps the same counterparty
                    // without using the picker.
                    if (FindData.Payment.CustomerClass == 1)
                    {
                        hidCustomerID.Value = FindData.Payment.OtherSide;

                        FenlaNor.Common.Customer tmpCus = new FenlaNor.Common.Customer();
                        tmpCus.CustomerID = hidCustomerID.Value;

                        FenlaNor.BusinessLogic.ProcessCustomerFind tmpCustomerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
                        tmpCustomerFind.Customer = tmpCus;

                        tmpCustomerFind.Invoke();

                        if (tmpCustomerFind.IsCustomerFound)
                        {
                            txtOtherSide.Text = tmpCustomerFind.Customer.CustomerName;
                        }
                    }
                    else if (FindData.Payment.CustomerClass == 2)
                    {
                        hidStaffID.Value = FindData.Payment.OtherSide;

                        FenlaNor.Common.Staff tmpStaffSearch2 = new FenlaNor.Common.Staff();
                        tmpStaffSearch2.StaffID = hidStaffID.Value;

                        FenlaNor.BusinessLogic.ProcessStaffFind tmpStaffFind = new FenlaNor.BusinessLogic.ProcessStaffFind();
                        tmpStaffFind.Staff = tmpStaffSearch2;

                        tmpStaffFind.Invoke();

                        if (tmpStaffFind.IsFound)
                        {
                            txtOtherSide.Text = tmpStaffFind.Staff.EmployeeName;
                        }
                    }

                    // OriginalDocument is a char, and ToString gives the one-character value the
                    // list is searched for.
                    itemInList = dropOriginalDocument.Items.FindByValue(FindData.Payment.OriginalDocument.ToString());
                    if (itemInList != null)
                    {
                        dropOriginalDocument.ClearSelection();
                        itemInList.Selected = true;
                    }

                    // When the month-settlement check rejects the payment date, the change buttons
                    // are hidden whatever the status.
                    if (!Functions.CheckMonthSettlementLimit(FindData.Payment.PaymentDate))
                    {
                        btnSave.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnDelete.Visible = false;
                        btnSaveAsFinal.Visible = false;
                        btnRestoreToDraft.Visible = false;

                        btnRevocationPayment.Visible = false;

                    }
                }
                else
                {
                    // The id did not match a payment: the title turns into a red not-present
                    // message and the change buttons are hidden.
                    lblPaymentEditTitle.Text = uiMsg.get(currentLanguage, "common.message.DataNotPresent");
                    lblPaymentEditTitle.ForeColor = Color.Red;
                    btnSave.Visible = false;
                    btnAudit.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnDelete.Visible = false;
                    btnSaveAsFinal.Visible = false;
                    btnRestoreToDraft.Visible = false;

                    btnRevocationPayment.Visible = false;

                }
            }

            // A missing right counts as no bits set: each button then follows its own bit below.
            int intCRRight = Session["CRRight"] == null ? 0 : int.Parse(Session["CRRight"].ToString());
            // Both rights values go through int.Parse, so a value that is present but not numeric
            // throws here.
            int intCRRight2 = Session["CRRight2"] == null ? 0 : int.Parse(Session["CRRight2"].ToString());
            // Saving needs both rights values to be non-zero.
            if (intCRRight == 0 || intCRRight2 == 0)
            {
                btnSave.Visible = false;
            }
            // Each mask is a base-2 string turned into an int by Convert.ToInt32(s, 2); ANDing it
            // with the rights value gives zero when that bit is clear. These checks run after the
            // status logic and only hide buttons, so a button stays visible only when both its
            // status and its right allow it. For example, an intCRRight of 0 hides save, save as
            // final, restore, delete, audit and anti-audit.
            if ((intCRRight & Convert.ToInt32(@"000000000000000000000100000000", 2)) == 0)
            {
                btnSave.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnDelete.Visible = false;
            };
            // Audit and anti-audit are tested against the same mask.
            if ((intCRRight & Convert.ToInt32(@"000000000000000000000010000000", 2)) == 0)
            {
                btnAudit.Visible = false;
            };
            if ((intCRRight & Convert.ToInt32(@"000000000000000000000010000000", 2)) == 0)
            {
                btnAntiaudit.Visible = false;
            };
            // Payment and revocation rights are read from the second rights value.
            if ((intCRRight2 & Convert.ToInt32(@"000010000000000000000000000000", 2)) == 0)
            {
                btnPayment.Visible = false;
            }
            if ((intCRRight2 & Convert.ToInt32(@"000001000000000000000000000000", 2)) == 0)
            {
                btnRevocationPayment.Visible = false;
            }

        }
        else
        {
            // While no counterparty name has been filled in, each postback, for example a keyword
            // search in the picker, shows the picker dialog again after the round trip.
            if (string.IsNullOrEmpty(txtOtherSide.Text))
            {
                ModalPopupExtender1.Show();
            }
        }
    }

    /// <summary>
    /// Used for every status past Draft. It greys out and disables the inputs, and hides the picker
    /// link and customer list so the counterparty can't change. The readonly attributes only act in
    /// the browser, while the values are still posted back and read by modifyPaymentStatus.
    /// </summary>
    private void LockControl()
    {
        txtPaymentDate.BackColor = Color.LightGray;
        CalendarExtender1.Enabled = false;
        comboAbstract.Enabled = false;
        dropExpenditureCategory.Enabled = false; 
        dropExpenditureSubcategory.Enabled = false;

        txtAmount.Attributes.Add("readonly", "true");
        txtAmount.BackColor = Color.LightGray;

        lnkSelect1.Visible = false;
        pnlCustomerList.Visible = false;

        txtOtherSide.BackColor = Color.LightGray;
        dropOtherBankAccount.Enabled = false;
        dropPaymentAccount.Enabled = false;
        dropOriginalDocument.Enabled = false;

        txtRemarks.Attributes.Add("readonly", "true");
        txtRemarks.BackColor = Color.LightGray;
    }



    /// <summary>
    /// Columns of the customer search grid: code, name and abbreviation, bound by field name to the
    /// ProcessCustomerFindByKeyword result set.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField col0 = new BoundField();
        col0.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        col0.DataField = "CustomerCode";


        BoundField col1 = new BoundField();
        col1.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        col1.DataField = "CustomerName";

        BoundField col2 = new BoundField();
        col2.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        col2.DataField = "NameAbbreviation";

        gridviewCustomer.Columns.Add(col0);
        gridviewCustomer.Columns.Add(col1);
        gridviewCustomer.Columns.Add(col2);
    }

    /// <summary>
    /// Columns of the staff picker grid: department, code and name, bound by field name to the
    /// ProcessStaffFindAll result set.
    /// </summary>
    private void GridViewInit2(UIMessageManager uiMsg, int lang)
    {
        BoundField col0 = new BoundField();
        col0.HeaderText = uiMsg.get(lang, "common.administration.Department");
        col0.DataField = "DepartmentName";

        BoundField col1 = new BoundField();
        col1.HeaderText = uiMsg.get(lang, "common.HR.EmployeeCode");
        col1.DataField = "StaffCode";

        BoundField col2 = new BoundField();
        col2.HeaderText = uiMsg.get(lang, "common.HR.EmployeeName");
        col2.DataField = "EmployeeName";

        gridviewStaff.Columns.Add(col0);
        gridviewStaff.Columns.Add(col1);
        gridviewStaff.Columns.Add(col2);

    }

    /// <summary>
    /// Saves the form as a Draft. It does nothing unless the page validators passed, so the Parse
    /// calls below get text those validators accepted.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            FenlaNor.Common.Payment tmpPayment = new FenlaNor.Common.Payment();

            // A new record gets a fresh GUID and a number from ProcessPaymentNoGet. When no number
            // comes back, the handler returns without saving and without any message.
            if (string.IsNullOrEmpty(hidPaymentID.Value))
            {
                tmpPayment.PaymentID = Guid.NewGuid().ToString();
                FenlaNor.BusinessLogic.ProcessPaymentNoGet tmpProc = new FenlaNor.BusinessLogic.ProcessPaymentNoGet();

                tmpProc.Invoke();
                if (!string.IsNullOrEmpty(tmpProc.PaymentNo))
                {
                    tmpPayment.PaymentNo = tmpProc.PaymentNo;
                }
                else
                {
                    return;
                }
            }
            else
            {
                tmpPayment.PaymentID = hidPaymentID.Value;
                tmpPayment.PaymentNo = txtPaymentNo.Text;
            }
            tmpPayment.PaymentDate = DateTime.Parse(txtPaymentDate.Text);
            tmpPayment._Abstract = comboAbstract.Text;

            // OtherSide takes the hidden ID that matches the selected classification. If neither
            // matches, it keeps the Payment object's default.
            if (dropCustomerClassification.SelectedValue == ((int)FenlaNor.Common.Customer.CustomerClassification.Supplier).ToString())
            {
                tmpPayment.OtherSide = hidCustomerID.Value;
            }
            else if (dropCustomerClassification.SelectedValue == ((int)FenlaNor.Common.Customer.CustomerClassification.Staff).ToString())
            {
                tmpPayment.OtherSide = hidStaffID.Value;
            }
            tmpPayment.Amount = decimal.Parse(txtAmount.Text);
            tmpPayment.ExpenditureCategory = dropExpenditureCategory.SelectedValue;
            tmpPayment.ExpenditureSubcategory = dropExpenditureSubcategory.SelectedValue;
            tmpPayment.Remark = txtRemarks.Text;
            // Creator, auditor and cashier are all set to the current user with one timestamp, so
            // ProcessPaymentModify receives a fully filled record.
            tmpPayment.OrderStatus = (int)FenlaNor.Common.Payment.Status.Draft;
            tmpPayment.Creator = Session["oaUserID"].ToString();
            tmpPayment.CreateTime = DateTime.Now;
            tmpPayment.Audit = Session["oaUserID"].ToString();
            tmpPayment.AuditTime = tmpPayment.CreateTime;
            tmpPayment.PaymentAccount = dropPaymentAccount.SelectedValue;
            tmpPayment.CustomerClass = int.Parse(dropCustomerClassification.SelectedValue);
            tmpPayment.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            // char.Parse accepts only a one-character string, so original document list values
            // must be single characters.
            tmpPayment.OriginalDocument = char.Parse(dropOriginalDocument.SelectedValue);

            tmpPayment.Cashier = tmpPayment.Audit;
            tmpPayment.TransferTime = tmpPayment.AuditTime;

            FenlaNor.BusinessLogic.ProcessPaymentModify tmpProPaymentModify = new FenlaNor.BusinessLogic.ProcessPaymentModify();
            tmpProPaymentModify.Payment = tmpPayment;

            tmpProPaymentModify.Invoke();

            // After adding a record the parent frame goes to the payment list; after editing one
            // the window closes. Both are done with script written into the response.
            if (string.IsNullOrEmpty(hidPaymentID.Value))
                Response.Write("<script language='javascript'>parent.location.href='PaymentList.aspx'</script>");
            else
                Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
        }
    }
    /// <summary>
    /// Same steps as btnSave_Click, but the status is Final and AuditTime is taken from a second
    /// DateTime.Now. After an edit the page reloads by id, so the Final branch of Page_Load locks
    /// the fields.
    /// </summary>
    protected void btnSaveAsFinal_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            FenlaNor.Common.Payment tmpPayment = new FenlaNor.Common.Payment();

            if (string.IsNullOrEmpty(hidPaymentID.Value))
            {
                tmpPayment.PaymentID = Guid.NewGuid().ToString();
                FenlaNor.BusinessLogic.ProcessPaymentNoGet tmpProc = new FenlaNor.BusinessLogic.ProcessPaymentNoGet();

                tmpProc.Invoke();
                if (!string.IsNullOrEmpty(tmpProc.PaymentNo))
                {
                    tmpPayment.PaymentNo = tmpProc.PaymentNo;
                }
                else
                {
                    return;
                }
            }
            else
            {
                tmpPayment.PaymentID = hidPaymentID.Value;
                tmpPayment.PaymentNo = txtPaymentNo.Text;
            }
            tmpPayment.PaymentDate = DateTime.Parse(txtPaymentDate.Text);
            tmpPayment._Abstract = comboAbstract.Text;
            if (dropCustomerClassification.SelectedValue == ((int)FenlaNor.Common.Customer.CustomerClassification.Supplier).ToString())
            {
                tmpPayment.OtherSide = hidCustomerID.Value;
            }
            else if (dropCustomerClassification.SelectedValue == ((int)FenlaNor.Common.Customer.CustomerClassification.Staff).ToString())
            {
                tmpPayment.OtherSide = hidStaffID.Value;
            }
            tmpPayment.Amount = decimal.Parse(txtAmount.Text);
            tmpPayment.ExpenditureCategory = dropExpenditureCategory.SelectedValue;
            tmpPayment.ExpenditureSubcategory = dropExpenditureSubcategory.SelectedValue;
            tmpPayment.Remark = txtRemarks.Text;
            tmpPayment.OrderStatus = (int)FenlaNor.Common.Payment.Status.Final;
            tmpPayment.Creator = Session["oaUserID"].ToString();
            tmpPayment.CreateTime = DateTime.Now;
            tmpPayment.Audit = Session["oaUserID"].ToString();
            tmpPayment.AuditTime = DateTime.Now;
            tmpPayment.PaymentAccount = dropPaymentAccount.SelectedValue;
            tmpPayment.CustomerClass = int.Parse(dropCustomerClassification.SelectedValue);
            tmpPayment.OtherBankAccount = dropOtherBankAccount.SelectedValue;
            tmpPayment.OriginalDocument = char.Parse(dropOriginalDocument.SelectedValue);

            tmpPayment.Cashier = tmpPayment.Audit;
            tmpPayment.TransferTime = tmpPayment.AuditTime;

            FenlaNor.BusinessLogic.ProcessPaymentModify tmpProPaymentModify = new FenlaNor.BusinessLogic.ProcessPaymentModify();
            tmpProPaymentModify.Payment = tmpPayment;

            tmpProPaymentModify.Invoke();

            if (string.IsNullOrEmpty(hidPaymentID.Value))
                Response.Write("<script language='javascript'>parent.location.href='PaymentList.aspx'</script>");
            else
                Response.Redirect("PaymentEdit.aspx?id=" + hidPaymentID.Value);
        }
    }

    /// <summary>
    /// Sends just the ID to ProcessPaymentModifyToDraft without running validation, then reloads
    /// the page so the buttons match the new status.
    /// </summary>
    protected void btnRestoreToDraft_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.Payment tmpPayment = new FenlaNor.Common.Payment();
        tmpPayment.PaymentID = hidPaymentID.Value;

        FenlaNor.BusinessLogic.ProcessPaymentModifyToDraft tmpProcRestore = new FenlaNor.BusinessLogic.ProcessPaymentModifyToDraft();
        tmpProcRestore.Payment = tmpPayment;

        tmpProcRestore.Invoke();

        Response.Redirect("PaymentEdit.aspx?id=" + hidPaymentID.Value);
    }

    /// <summary>
    /// Custom validator: the amount is valid when decimal.Parse succeeds, so "12.50" passes and
    /// "abc" fails.
    /// </summary>
    protected void isNumber(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        try
        {
            decimal x = decimal.Parse(txtAmount.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Rejects a date in a period the month-settlement check refuses. DateTime.Parse throws on text
    /// that is not a date, and the calendar-driven box fills that text.
    /// </summary>
    protected void isMonthSettlement(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.CheckMonthSettlementLimit(DateTime.Parse(txtPaymentDate.Text));
    }

    /// <summary>
    /// Fails when no bank account is selected for the counterparty, for example when the picked
    /// counterparty has no accounts in the list.
    /// </summary>
    protected void isOtherBankAccountFind(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropOtherBankAccount.SelectedValue);
    }

    /// <summary>
    /// Fails when the payment account list has no selected value.
    /// </summary>
    protected void isPaymentAccountFind(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropPaymentAccount.SelectedValue);
    }

    /// <summary>
    /// Sets status 3 with the current user and time as auditor, then reloads by id so the Payable
    /// branch of Page_Load draws the buttons.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {

        FenlaNor.Common.Payment Payment = new FenlaNor.Common.Payment();

        Payment.PaymentID = hidPaymentID.Value;

        Payment.OrderStatus = 3;
        Payment.Audit = Session["oaUserID"].ToString();
        Payment.AuditTime = DateTime.Now;

        FenlaNor.BusinessLogic.ProcessPaymentModifyAudit ModifyData = new FenlaNor.BusinessLogic.ProcessPaymentModifyAudit();
        ModifyData.Payment = Payment;
        ModifyData.Invoke();

        Response.Redirect("PaymentEdit.aspx?id=" + hidPaymentID.Value);
    }
    /// <summary>
    /// Sets the status back to 2 and records the user and time in the audit fields, then reloads by
    /// id.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.Payment Payment = new FenlaNor.Common.Payment();

        Payment.PaymentID = hidPaymentID.Value;

        Payment.OrderStatus = 2;
        Payment.Audit = Session["oaUserID"].ToString();
        Payment.AuditTime = DateTime.Now;

        FenlaNor.BusinessLogic.ProcessPaymentModifyAudit ModifyData = new FenlaNor.BusinessLogic.ProcessPaymentModifyAudit();
        ModifyData.Payment = Payment;
        ModifyData.Invoke();

        Response.Redirect("PaymentEdit.aspx?id=" + hidPaymentID.Value);
    }

    /// <summary>
    /// Shared by payment and revocation. It sends the new status, cashier, time, account, amount,
    /// date, bank statement ID and counterparty text from the locked form to
    /// ProcessPaymentModifyPayment, then reloads the page by id.
    /// </summary>
    private void modifyPaymentStatus(int orderStatus)
    {
        FenlaNor.Common.Payment Payment = new FenlaNor.Common.Payment();

        Payment.PaymentID = hidPaymentID.Value;

        Payment.OrderStatus = orderStatus;
        Payment.Cashier = Session["oaUserID"].ToString();
        Payment.TransferTime = DateTime.Now;
        Payment.PaymentAccount = dropPaymentAccount.SelectedValue;

        Payment.Amount = decimal.Parse(txtAmount.Text);

        Payment.PaymentDate = DateTime.Parse(txtPaymentDate.Text);

        Payment.BankStatementID = hidBankStatementID.Value;

        Payment.OtherSide = txtOtherSide.Text;

        FenlaNor.BusinessLogic.ProcessPaymentModifyPayment ModifyData = new FenlaNor.BusinessLogic.ProcessPaymentModifyPayment();
        ModifyData.Payment = Payment;

        ModifyData.Invoke();

        Response.Redirect("PaymentEdit.aspx?id=" + hidPaymentID.Value);
    }

    protected void btnPayment_Click(object sender, EventArgs e)
    {
        // Marks the payment as paid; the bank statement ID recorded here is the one revocation
        // later checks against.
        modifyPaymentStatus((int)FenlaNor.Common.Payment.Status.Paid);
    }
    protected void btnRevocationPayment_Click(object sender, EventArgs e)
    {
        //如果该期已关帐，则无法撤销支付
        try
        {
            // If the date text can't be parsed, the empty catch skips this check and revocation
            // goes on to the bank statement test.
            if (!Functions.CheckMonthSettlementLimit(DateTime.Parse(txtPaymentDate.Text)))
            {
                Response.Redirect("../ErrorPage.aspx?id=" + ((int)FenlaNor.ErrorNotificationManagement.BeforeMonthSettlement).ToString());
                return;
            }
        }
        catch
        { }
        // Revocation is allowed when this payment's bank statement is still the latest for the
        // payment account. It then returns to Payable; otherwise an error page is shown. If no
        // statement is found at all, nothing changes.
        FenlaNor.Common.BankStatement session = new FenlaNor.Common.BankStatement();
        session.BankAccountID = dropPaymentAccount.SelectedValue;

        FenlaNor.BusinessLogic.ProcessBankStatementFindLatest tmpBSLatest = new FenlaNor.BusinessLogic.ProcessBankStatementFindLatest();
        tmpBSLatest.BankStatement = session;

        tmpBSLatest.Invoke();

        if (tmpBSLatest.IsFound)
        {
            if (tmpBSLatest.BankStatement.BankStatementID.ToLower() == hidBankStatementID.Value.ToLower())
            {
                modifyPaymentStatus((int)FenlaNor.Common.Payment.Status.Payable);
            }
            else
            {
                Response.Redirect("../ErrorPage.aspx?id=" + ((int)FenlaNor.ErrorNotificationManagement.PaymentCannotRevocation).ToString());
            }
        }
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Closes the browser window with script; clearing window.opener first lets window.close
        // work on a window the script did not open.
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    /// <summary>
    /// Searches suppliers whose name matches the keyword; IsClient is null, so client status
    /// doesn't filter. Result rows are keyed by CustomerID for GridViewClick.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword tmpProc = new FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword();

            FenlaNor.Common.Customer tmpCustomer = new FenlaNor.Common.Customer();
            tmpCustomer.CustomerName = txtKeywords.Text;
            tmpCustomer.IsClient = null;
            tmpCustomer.IsSupplier = true;

            tmpProc.Customer = tmpCustomer;

            tmpProc.Invoke();

            if (tmpProc.IsFound)
            {
                lblCustomerNotFound.Visible = false;
                gridviewCustomer.DataSource = tmpProc.ResultSet;
                gridviewCustomer.DataKeyNames = new String[] { "CustomerID" };
                gridviewCustomer.DataBind();
            }
            else
            {
                gridviewCustomer.DataBind();
                lblCustomerNotFound.Visible = true;
            }
        }
    }
    protected void gridviewStaff_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Hover highlighting keeps the previous colour in the page-level script variable c and
            // restores it on mouse-out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Each row posts back to this page with the argument "GridViewClick2:" plus its index,
            // for example "GridViewClick2:3", which RaisePostBackEvent decodes.
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick2:" + e.Row.RowIndex.ToString()));
        }
    }
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Same scheme as the staff grid, with the prefix "GridViewClick:", for example
            // "GridViewClick:0" for the first row.
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }

    /// <summary>
    /// "GridViewClick:" is 14 characters, so Substring(14) of "GridViewClick:3" gives "3";
    /// "GridViewClick2:" is 15. "GridViewClick2:3" doesn't start with "GridViewClick:" because its
    /// 14th character is '2', so at most one branch runs.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument.StartsWith("GridViewClick:"))
            GridViewClick(int.Parse(eventArgument.Substring(14)));
        if (eventArgument.StartsWith("GridViewClick2:"))
            GridViewClick2(int.Parse(eventArgument.Substring(15)));
    }

    /// <summary>
    /// The row index refers to the grid's last binding, and DataKeys come back from view state, so
    /// the customer ID is read without rebinding.
    /// </summary>
    private void GridViewClick(int rowIndex)
    {
        hidCustomerID.Value = gridviewCustomer.DataKeys[rowIndex].Value.ToString();

        int currentLanguage;
        try
        {
            currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            currentLanguage = 3; //默认为简体中文
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        initCustomer(uiMsg, currentLanguage, hidCustomerID.Value);
    }

    private void GridViewClick2(int rowIndex)
    {
        hidStaffID.Value = gridviewStaff.DataKeys[rowIndex].Value.ToString();

        int currentLanguage;
        try
        {
            currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            currentLanguage = 3; //默认为简体中文
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        initStaff(uiMsg, currentLanguage, hidStaffID.Value);

    }

    /// <summary>
    /// Loads the picked customer. When found, it fills the name and rebuilds the other bank account
    /// list with that customer's accounts. The classification is set to Supplier even when the
    /// customer is not found.
    /// </summary>
    private void initCustomer(UIMessageManager uiMsg, int lang, string customerid)
    {
        FenlaNor.BusinessLogic.ProcessCustomerFind CustomerFind;
        FenlaNor.Common.Customer Customer;

        CustomerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();

        Customer = new FenlaNor.Common.Customer();

        Customer.CustomerID = customerid;

        hidCustomerID.Value = Customer.CustomerID;

        CustomerFind.Customer = Customer;

        CustomerFind.Invoke();

        if (CustomerFind.IsCustomerFound)
        {
            txtOtherSide.Text = CustomerFind.Customer.CustomerName;
            Functions.DropAccountInit(dropOtherBankAccount, Customer.CustomerID, true);
        }

        System.Web.UI.WebControls.ListItem itemInList;
        itemInList = dropCustomerClassification.Items.FindByValue(((int)FenlaNor.Common.Customer.CustomerClassification.Supplier).ToString());
        if (itemInList != null)
        {
            dropCustomerClassification.ClearSelection();
            itemInList.Selected = true;
        }

    }

    /// <summary>
    /// Same as initCustomer for staff: fills the name and the staff member's accounts when found,
    /// and sets the classification to Staff.
    /// </summary>
    private void initStaff(UIMessageManager uiMsg, int lang, string staffid)
    {
        FenlaNor.BusinessLogic.ProcessStaffFind tmpStaffFind;
        FenlaNor.Common.Staff Staff;

        tmpStaffFind = new FenlaNor.BusinessLogic.ProcessStaffFind();

        Staff = new FenlaNor.Common.Staff();

        Staff.StaffID = staffid;

        tmpStaffFind.Staff = Staff;

        hidStaffID.Value = Staff.StaffID;

        tmpStaffFind.Invoke();

        if (tmpStaffFind.IsFound)
        {
            txtOtherSide.Text = tmpStaffFind.Staff.EmployeeName;
            Functions.DropAccountInit(dropOtherBankAccount, Staff.StaffID, true);
        }

        System.Web.UI.WebControls.ListItem itemInList;
        itemInList = dropCustomerClassification.Items.FindByValue(((int)FenlaNor.Common.Customer.CustomerClassification.Staff).ToString());
        if (itemInList != null)
        {
            dropCustomerClassification.ClearSelection();
            itemInList.Selected = true;
        }
    }
    /// <summary>
    /// Rebuilds the subcategory list for the newly chosen category; an empty selection leaves the
    /// previous list in place.
    /// </summary>
    protected void dropExpenditureCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropExpenditureCategory.SelectedValue))
        {
            int currentLanguage;
            try
            {
                currentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3; //默认为简体中文
            }
            Functions.DropControlInitWithSubDictionaryID(dropExpenditureSubcategory, dropExpenditureCategory.SelectedValue, currentLanguage);
        }
    }
}
