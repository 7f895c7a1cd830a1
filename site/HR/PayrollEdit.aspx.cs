/*
 * Runs a web page that creates, edits, audits, pays and reverses payment of one monthly pay record
 * made of 25 SI and 25 CI amounts plus a remark. On the first request, Page_Load localizes every
 * caption from the session language index. It then labels and zeroes the item boxes and branches
 * on the "id" query value: missing, equal to Guid.Empty.ToString() (a new record for the "staffid"
 * staff member), or an existing record id. Hidden fields set during that load (hidSalaryID,
 * hidStaffID, hidRealWages, hidBankStatementID) carry values into the button handlers on postback.
 * Button visibility is narrowed in stages by record state, the month settlement limit and then
 * HRRight bit tests. The server validators gate btnSave and btnPay through IsValid.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class HR_PayrollEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the first request. On postbacks nothing here executes, so the button
    /// handlers work only from control and hidden-field values posted back from this first render.
    /// btnAudit and btnAntiaudit redirect back to this page so that this branch runs again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Int16 languageIndex;
            // A missing session entry makes ToString throw NullReferenceException, non-numeric
            // text throws FormatException, and a value outside Int16 throws OverflowException.
            // Every such failure falls back to index 3. The index picks both the uiManager message
            // text and which SalaryItemName property fills each item label below.
            try
            {
                languageIndex = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageIndex = 3;
            }
            // Every caption below is looked up through this one instance by languageIndex and a
            // dotted key. Labels that need a trailing colon fetch "common.label.Colon" separately,
            // so the punctuation is localized too.
            UIMessageManager uiManager = UIMessageManager.getInstance();

            // Only the current user's settings matter here. GetValidSetting fills the Setting
            // object, and its EnablePrivateBankAccount flag is later passed to the payment account
            // dropdown. Unlike the language index, a missing oaUserID entry is not caught:
            // ToString on null throws and the page load fails.
            FenlaNor.Common.Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();

            FenlaNor.BusinessLogic.ProcessSettingFind myProcessSettingFind = new ProcessSettingFind();
            myProcessSettingFind.Setting = setting;
            myProcessSettingFind.GetValidSetting();

            // These hidden fields hand the delete confirmation title, message and button texts to
            // the page markup, which reads them on the client.
            this.hidTitle.Value = uiManager.get(languageIndex, "common.label.DeleteConfirmation");
            this.hidMessage.Value = uiManager.get(languageIndex, "common.message.DeleteWarning");
            this.hidYes.Value = uiManager.get(languageIndex, "common.button.OK");
            this.hidNo.Value = uiManager.get(languageIndex, "common.button.Cancel");
            this.lblStaffName.Text = uiManager.get(languageIndex, "common.HR.Staff") + uiManager.get(languageIndex, "common.label.Colon");
            this.lblMonth.Text = uiManager.get(languageIndex, "common.HR.Month");
            this.btnSave.Text = uiManager.get(languageIndex, "common.button.Save");
            // btnDelete exposes Value rather than Text, so its caption is set as an HTML input
            // value. No server-side delete handler exists in this class.
            this.btnDelete.Value = uiManager.get(languageIndex, "common.button.Delete");
            this.lblSalaryItems.Text = uiManager.get(languageIndex, "common.HR.SalaryItems");
            this.lblChargebackItems.Text = uiManager.get(languageIndex, "common.HR.ChargebackItems");
            this.valxSalary1.ErrorMessage = uiManager.get(languageIndex, "common.message.ContentNeed");
            this.valxSalary2.ErrorMessage = uiManager.get(languageIndex, "common.message.NumberNeed");
            this.lblRemark.Text = uiManager.get(languageIndex, "common.administration.Remark") + uiManager.get(languageIndex, "common.label.Colon");
            this.btnAudit.Text = uiManager.get(languageIndex, "common.CRM.Audit");
            this.btnAntiaudit.Text = uiManager.get(languageIndex, "common.button.Antiaudit");
            this.btnPay.Text = uiManager.get(languageIndex, "common.button.Pay");
            this.btnRevocationPayment.Text = uiManager.get(languageIndex, "common.button.RevocationPayment");
            this.lblPaymentAccount.Text = uiManager.get(languageIndex, "common.CRM.PaymentAccount") + uiManager.get(languageIndex, "common.label.Colon");
            this.lblPaymentDate.Text = uiManager.get(languageIndex, "common.CRM.PaymentDate") + uiManager.get(languageIndex, "common.label.Colon");
            // The readonly attribute stops typing in the browser, so the date can only come from
            // CalendarExtender1. The extender's format must match the "yyyy/MM/dd" default written
            // here, because isMonthSettlement, btnSave and btnRevocationPayment all read this text
            // back with DateTime.Parse. The edit branch later overwrites today's date with the
            // stored payment date.
            this.txtPaymentDate.Attributes.Add("readonly", "true");
            txtPaymentDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtender1.Format = "yyyy/MM/dd";
            this.valxPaymentDate.ErrorMessage = uiManager.get(languageIndex, "common.message.DateError");
            // Fills dropPaymentAccount before the edit branch tries to select the record's stored
            // account in it. Selection needs the items to exist first, so this call must stay
            // ahead of that branch.
            Functions.DropAccountInit(this.dropPaymentAccount, "00000000-0000-0000-0000-000000000000", myProcessSettingFind.Setting.EnablePrivateBankAccount);
            this.valeRemark.ErrorMessage = uiManager.get(languageIndex, "common.message.MaxLength500");
            this.valxPaymentAccount.ErrorMessage = uiManager.get(languageIndex, "common.message.PaymentAccountNeed");

            //初始化所有文本框
            FenlaNor.BusinessLogic.ProcessSalaryItemsFind myProcessSalaryItemsFind = new ProcessSalaryItemsFind();
            // Each item's SalaryItemCode is joined to a "lbl" or "txt" prefix to find its
            // controls. A code of SI03 would resolve lblSI03 and txtSI03, for example. Codes with
            // no matching control are skipped by the null checks.
            myProcessSalaryItemsFind.Invoke();
            foreach (SalaryItem item in myProcessSalaryItemsFind.SalaryItemList)
            {
                //标签设置
                string lblName = "lbl" + item.SalaryItemCode;
                // FindControl on lblSI01 searches lblSI01's naming container, so it reaches the
                // sibling item controls. The direct cast throws InvalidCastException if the ID
                // belongs to a control that is not a Label.
                Control lblMatch = lblSI01.FindControl(lblName);
                if (lblMatch != null)
                {
                    Label lblObject = (Label)lblMatch;
                    // Only indexes 1 to 5 set text; any other index leaves the label as written in
                    // the markup. The suffixes differ by case: 1, 2 and 4 append a full-width
                    // colon, 3 an ASCII colon, and 5 a space and then a colon.
                    switch (languageIndex)
                    {
                        case 1:
                            lblObject.Text = item.SalaryItemName1 + "：";
                            break;
                        case 2:
                            lblObject.Text = item.SalaryItemName2 + "：";
                            break;
                        case 3:
                            lblObject.Text = item.SalaryItemName3 + ":";
                            break;
                        case 4:
                            lblObject.Text = item.SalaryItemName4 + "：";
                            break;
                        case 5:
                            lblObject.Text = item.SalaryItemName5 + " :";
                            break;
                    }
                }
                //文本框设置
                string txtName = "txt" + item.SalaryItemCode;
                Control txtMatch = lblSI01.FindControl(txtName);
                if (txtMatch != null)
                {
                    TextBox txtObject = (TextBox)txtMatch;
                    // Starting every found box at "0" gives parseable text to isEmpty, isNumber
                    // and btnSave's decimal.Parse calls when no record or standard supplies a
                    // value.
                    txtObject.Text = "0";
                }
            }

            // Three cases follow. With no id, the page only shows a not-present message. With an
            // id equal to Guid.Empty.ToString(), it prepares a new record. Any other id loads that
            // record for editing.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))//没有工资编号
            {
                lblSalaryEditTitle.Text = uiManager.get(languageIndex, "common.message.DataNotPresent");
                lblSalaryEditTitle.ForeColor = Color.Red;
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnPay.Visible = false;
                btnRevocationPayment.Visible = false;
                lblPaymentAccount.Visible = false;
                dropPaymentAccount.Visible = false;
                lblStar.Visible = false;
                // Hides every item label and box and the remark, because there is no record to
                // show.
                hidAllSalaryItems();
            }
            else//已有工资编号
            {
                if (Request.QueryString["id"] == Guid.Empty.ToString())//工资编号的情况下，判断是否是新增工资
                {
                    lblSalaryEditTitle.Text = uiManager.get(languageIndex, "common.HR.NewSalary");
                    // The month comes straight from the query string, so it is HTML-encoded before
                    // display. btnSave later stores lblMonthValue.Text as SalaryMonth, so the
                    // encoded form is what gets saved.
                    lblMonthValue.Text = Server.HtmlEncode(Request.QueryString["month"]);
                    // A new record has nothing to delete, audit or pay yet, so only Save stays
                    // visible, subject to the HRRight checks at the end.
                    btnDelete.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnAudit.Visible = false;
                    btnPay.Visible = false;
                    btnRevocationPayment.Visible = false;
                    lblPaymentAccount.Visible = false;
                    dropPaymentAccount.Visible = false;
                    lblStar.Visible = false;
                    // Without a staffid, hidStaffID stays empty, and btnSave then returns without
                    // saving.
                    if (!string.IsNullOrEmpty(Request.QueryString["staffid"]))//新增工资相对应的加载员工信息
                    {
                        // hidStaffID carries the staff id across the postback to btnSave, which
                        // writes it into the new record.
                        hidStaffID.Value = Request.QueryString["staffid"];
                        Staff mStaff = new Staff();
                        mStaff.StaffID = hidStaffID.Value;
                        ProcessStaffFind myProcessStaffFind = new ProcessStaffFind();
                        myProcessStaffFind.Staff = mStaff;
                        myProcessStaffFind.Invoke();
                        // If the staff member is not found, no scheme filtering happens and all
                        // item boxes stay visible. The salary standard lookup below runs
                        // regardless.
                        if (myProcessStaffFind.IsFound)
                        {
                            // A staff member whose SalarySchemeID equals Guid.Empty.ToString() is
                            // blocked: the title shows the scheme-needed message in red, and every
                            // action, the payment fields and all item inputs are hidden.
                            if (myProcessStaffFind.Staff.SalarySchemeID == Guid.Empty.ToString())
                            {
                                lblSalaryEditTitle.Text = uiManager.get(languageIndex, "common.message.SalarySchemeNeed");
                                lblSalaryEditTitle.ForeColor = Color.Red;
                                btnSave.Visible = false;
                                btnDelete.Visible = false;
                                btnAudit.Visible = false;
                                btnAntiaudit.Visible = false;
                                btnPay.Visible = false;
                                btnRevocationPayment.Visible = false;
                                lblPaymentAccount.Visible = false;
                                dropPaymentAccount.Visible = false;
                                lblStar.Visible = false;
                                lblPaymentDate.Visible = false;
                                txtPaymentDate.Visible = false;
                                hidAllSalaryItems();
                            }
                            else
                            {
                                lblStaffNameValue.Text = myProcessStaffFind.Staff.EmployeeName;
                                hidSalarySchemeID.Value = myProcessStaffFind.Staff.SalarySchemeID;
                                FenlaNor.Common.SalaryScheme myScheme = new SalaryScheme();
                                myScheme.SalarySchemeID = hidSalarySchemeID.Value;
                                FenlaNor.BusinessLogic.ProcessSalarySchemeFind myProcessSalarySchemeFind = new ProcessSalarySchemeFind();
                                myProcessSalarySchemeFind.SalaryScheme = myScheme;
                                myProcessSalarySchemeFind.Invoke();
                                if (myProcessSalarySchemeFind.IsFound)
                                {
                                    // Hides the label and box of every item the staff member's
                                    // scheme does not enable.
                                    initSalaryItems(myProcessSalarySchemeFind.SalaryScheme);
                                }
                            }
                        }

                        // This lookup sits outside the staff checks, so it runs even when the
                        // staff member was not found or has no scheme. In those cases it can still
                        // fill boxes or set lblCheckMessage.
                        FenlaNor.Common.SalaryStandard mStandard = new SalaryStandard();
                        mStandard.StaffID = hidStaffID.Value;
                        FenlaNor.BusinessLogic.ProcessSalaryStandardFind myProcessStandardFind = new ProcessSalaryStandardFind();
                        myProcessStandardFind.SalaryStandard = mStandard;
                        myProcessStandardFind.Invoke();
                        if (myProcessStandardFind.IsFound)
                        {
                            // The check is given a fresh SalaryStandard holding only StaffID, not
                            // the record just found. Only when it passes are the found standard's
                            // amounts copied into the boxes. Otherwise the boxes keep "0" and
                            // lblCheckMessage shows the reset message.
                            FenlaNor.Common.SalaryStandard inputStandard = new SalaryStandard();
                            inputStandard.StaffID = hidStaffID.Value;
                            FenlaNor.BusinessLogic.ProcessSalaryStandardCheck myProcessStandardCheck = new ProcessSalaryStandardCheck();
                            myProcessStandardCheck.SalaryStandard = inputStandard;
                            myProcessStandardCheck.Invoke();
                            if (myProcessStandardCheck.IsPass)
                            {
                                initSalaryStandard(myProcessStandardFind.SalaryStandard);
                            }
                            else
                            {
                                lblCheckMessage.Text = uiManager.get(languageIndex, "common.message.SalaryStdReset");
                            }
                        }
                        else
                        {
                            lblCheckMessage.Text = uiManager.get(languageIndex, "common.message.NoSalaryStd");
                        }
                    }
                }
                else
                {
                    // Edit mode: the record id goes into hidSalaryID, which Pay, revocation, Save,
                    // Audit and Antiaudit all read on postback.
                    lblSalaryEditTitle.Text = uiManager.get(languageIndex, "common.HR.EditSalary");
                    FenlaNor.Common.Salary mSalary = new Salary();
                    mSalary.SalaryID = Request.QueryString["id"];
                    hidSalaryID.Value = Request.QueryString["id"];
                    FenlaNor.BusinessLogic.ProcessSalaryFind myProcessSalaryFind = new ProcessSalaryFind();
                    myProcessSalaryFind.Salary = mSalary;
                    myProcessSalaryFind.Invoke();
                    if (myProcessSalaryFind.IsFound)
                    {
                        lblStaffNameValue.Text = myProcessSalaryFind.EmployeeName;
                        lblMonthValue.Text = myProcessSalaryFind.Salary.SalaryMonth;
                        // Stored amounts are written with the default ToString and read back by
                        // decimal.Parse in btnSave. Both use the current culture, so the round
                        // trip keeps the same decimal separator.
                        txtSI01.Text = myProcessSalaryFind.Salary.SI01.ToString();
                        txtSI02.Text = myProcessSalaryFind.Salary.SI02.ToString();
                        txtSI03.Text = myProcessSalaryFind.Salary.SI03.ToString();
                        txtSI04.Text = myProcessSalaryFind.Salary.SI04.ToString();
                        txtSI05.Text = myProcessSalaryFind.Salary.SI05.ToString();
                        txtSI06.Text = myProcessSalaryFind.Salary.SI06.ToString();
                        txtSI07.Text = myProcessSalaryFind.Salary.SI07.ToString();
                        txtSI08.Text = myProcessSalaryFind.Salary.SI08.ToString();
                        txtSI09.Text = myProcessSalaryFind.Salary.SI09.ToString();
                        txtSI10.Text = myProcessSalaryFind.Salary.SI10.ToString();
                        txtSI11.Text = myProcessSalaryFind.Salary.SI11.ToString();
                        txtSI12.Text = myProcessSalaryFind.Salary.SI12.ToString();
                        txtSI13.Text = myProcessSalaryFind.Salary.SI13.ToString();
                        txtSI14.Text = myProcessSalaryFind.Salary.SI14.ToString();
                        txtSI15.Text = myProcessSalaryFind.Salary.SI15.ToString();
                        txtSI16.Text = myProcessSalaryFind.Salary.SI16.ToString();
                        txtSI17.Text = myProcessSalaryFind.Salary.SI17.ToString();
                        txtSI18.Text = myProcessSalaryFind.Salary.SI18.ToString();
                        txtSI19.Text = myProcessSalaryFind.Salary.SI19.ToString();
                        txtSI20.Text = myProcessSalaryFind.Salary.SI20.ToString();
                        txtSI21.Text = myProcessSalaryFind.Salary.SI21.ToString();
                        txtSI22.Text = myProcessSalaryFind.Salary.SI22.ToString();
                        txtSI23.Text = myProcessSalaryFind.Salary.SI23.ToString();
                        txtSI24.Text = myProcessSalaryFind.Salary.SI24.ToString();
                        txtSI25.Text = myProcessSalaryFind.Salary.SI25.ToString();
                        txtCI01.Text = myProcessSalaryFind.Salary.CI01.ToString();
                        txtCI02.Text = myProcessSalaryFind.Salary.CI02.ToString();
                        txtCI03.Text = myProcessSalaryFind.Salary.CI03.ToString();
                        txtCI04.Text = myProcessSalaryFind.Salary.CI04.ToString();
                        txtCI05.Text = myProcessSalaryFind.Salary.CI05.ToString();
                        txtCI06.Text = myProcessSalaryFind.Salary.CI06.ToString();
                        txtCI07.Text = myProcessSalaryFind.Salary.CI07.ToString();
                        txtCI08.Text = myProcessSalaryFind.Salary.CI08.ToString();
                        txtCI09.Text = myProcessSalaryFind.Salary.CI09.ToString();
                        txtCI10.Text = myProcessSalaryFind.Salary.CI10.ToString();
                        txtCI11.Text = myProcessSalaryFind.Salary.CI11.ToString();
                        txtCI12.Text = myProcessSalaryFind.Salary.CI12.ToString();
                        txtCI13.Text = myProcessSalaryFind.Salary.CI13.ToString();
                        txtCI14.Text = myProcessSalaryFind.Salary.CI14.ToString();
                        txtCI15.Text = myProcessSalaryFind.Salary.CI15.ToString();
                        txtCI16.Text = myProcessSalaryFind.Salary.CI16.ToString();
                        txtCI17.Text = myProcessSalaryFind.Salary.CI17.ToString();
                        txtCI18.Text = myProcessSalaryFind.Salary.CI18.ToString();
                        txtCI19.Text = myProcessSalaryFind.Salary.CI19.ToString();
                        txtCI20.Text = myProcessSalaryFind.Salary.CI20.ToString();
                        txtCI21.Text = myProcessSalaryFind.Salary.CI21.ToString();
                        txtCI22.Text = myProcessSalaryFind.Salary.CI22.ToString();
                        txtCI23.Text = myProcessSalaryFind.Salary.CI23.ToString();
                        txtCI24.Text = myProcessSalaryFind.Salary.CI24.ToString();
                        txtCI25.Text = myProcessSalaryFind.Salary.CI25.ToString();
                        txtRemarks.Text = myProcessSalaryFind.Salary.Remark.ToString();
                        // Replaces today's default with the stored payment date, so saves and
                        // settlement checks use the record's own date.
                        txtPaymentDate.Text = myProcessSalaryFind.Salary.PaymentDate.ToString("yyyy/MM/dd");
                        lblCreator.Text = uiManager.get(languageIndex, "common.CRM.PreparedBy") + uiManager.get(languageIndex, "common.label.Colon");
                        // Creator and creation time are shown together, joined by a single space.
                        lblCreatorValue.Text = myProcessSalaryFind.Salary.Creator + " " + myProcessSalaryFind.Salary.CreateTime.ToString();
                        lblRealWages.Text = uiManager.get(languageIndex, "common.HR.RealWage") + uiManager.get(languageIndex, "common.label.Colon");
                        lblRealWagesValue.Text = myProcessSalaryFind.Salary.RealWages.ToString();
                        // The displayed real wage is copied into hidRealWages, and Pay and
                        // revocation parse that text back. Neither handler recomputes it from the
                        // item boxes.
                        hidRealWages.Value = lblRealWagesValue.Text;
                        // hidBankStatementID is later compared with the latest statement of the
                        // selected account to decide whether payment can be revoked.
                        hidBankStatementID.Value = myProcessSalaryFind.Salary.BankStatementID;
                        // FindByValue returns null when the stored account is not among the
                        // dropdown items; the default selection then stays. ClearSelection comes
                        // first because a DropDownList throws when more than one item is marked
                        // selected.
                        ListItem selectedAccount = dropPaymentAccount.Items.FindByValue(myProcessSalaryFind.Salary.PaymentAccount);
                        if (selectedAccount != null)
                        {
                            dropPaymentAccount.ClearSelection();
                            selectedAccount.Selected = true;
                        }

                        // An audited record can no longer be saved, deleted or re-audited, and its
                        // inputs are locked. What remains depends on whether it has been paid.
                        if (myProcessSalaryFind.Salary.AuditStatus)
                        {
                            lblAudit.Text = uiManager.get(languageIndex, "common.CRM.Audit") + uiManager.get(languageIndex, "common.label.Colon");
                            lblAuditValue.Text = myProcessSalaryFind.Salary.Audit + " " + myProcessSalaryFind.Salary.AuditTime.ToString();
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            btnAudit.Visible = false;
                            LockControls();
                            if (myProcessSalaryFind.Salary.PaymentStatus)
                            {
                                lblAuditTitle.Text = " (" + uiManager.get(languageIndex, "common.HR.HasPaid") + ")";
                                btnPay.Visible = false;
                                btnAntiaudit.Visible = false;
                                dropPaymentAccount.Enabled = false;
                                txtPaymentDate.BackColor = Color.LightGray;
                                CalendarExtender1.Enabled = false;
                                // For a paid record, revocation stays available only while the
                                // record's bank statement is still the latest one for the selected
                                // account. IDs are compared with ToLower, so "ABC" and "abc"
                                // match. If no statement is found, the revoke button stays
                                // visible.
                                BankStatement bankStatement = new FenlaNor.Common.BankStatement();
                                bankStatement.BankAccountID = dropPaymentAccount.SelectedValue;
                                FenlaNor.BusinessLogic.ProcessBankStatementFindLatest myProcessBankStatementFindLatest = new ProcessBankStatementFindLatest();
                                myProcessBankStatementFindLatest.BankStatement = bankStatement;
                                myProcessBankStatementFindLatest.Invoke();
                                if (myProcessBankStatementFindLatest.IsFound && myProcessBankStatementFindLatest.BankStatement.BankStatementID.ToLower() != hidBankStatementID.Value.ToLower())
                                {
                                    btnRevocationPayment.Visible = false;
                                }
                            }
                            else
                            {
                                // Audited but unpaid: it can be paid or anti-audited, but there is
                                // no payment to revoke.
                                lblAuditTitle.Text = " (" + uiManager.get(languageIndex, "common.CRM.Audited") + ")";
                                btnRevocationPayment.Visible = false;
                            }
                        }
                        else
                        {
                            // An unaudited record cannot be paid, so Antiaudit, Pay, revocation
                            // and the payment account fields are hidden.
                            btnAntiaudit.Visible = false;
                            btnPay.Visible = false;
                            btnRevocationPayment.Visible = false;
                            lblPaymentAccount.Visible = false;
                            dropPaymentAccount.Visible = false;
                            lblStar.Visible = false;
                        }

                        // The scheme id comes from the ProcessSalaryFind result, not from a staff
                        // lookup, so the item layout follows what that find returns for this
                        // record.
                        FenlaNor.Common.SalaryScheme currentSalaryScheme = new SalaryScheme();
                        currentSalaryScheme.SalarySchemeID = myProcessSalaryFind.SalarySchemeID;
                        FenlaNor.BusinessLogic.ProcessSalarySchemeFind myProcessCurrentSalarySchemeFind = new ProcessSalarySchemeFind();
                        myProcessCurrentSalarySchemeFind.SalaryScheme = currentSalaryScheme;
                        myProcessCurrentSalarySchemeFind.Invoke();
                        if (myProcessCurrentSalarySchemeFind.IsFound)
                        {
                            initSalaryItems(myProcessCurrentSalarySchemeFind.SalaryScheme);
                        }

                        // When CheckMonthSettlementLimit rejects the stored payment date, Save,
                        // Audit, Antiaudit, Delete and revocation are hidden. btnPay is not
                        // changed by this check.
                        if (!Functions.CheckMonthSettlementLimit(myProcessSalaryFind.Salary.PaymentDate))
                        {
                            btnSave.Visible = false;
                            btnAudit.Visible = false;
                            btnAntiaudit.Visible = false;
                            btnDelete.Visible = false;
                            btnRevocationPayment.Visible = false;
                        }
                    }
                    else//没有找到相应编号的工资数据
                    {
                        lblSalaryEditTitle.Text = uiManager.get(languageIndex, "common.message.DataNotPresent");
                        lblSalaryEditTitle.ForeColor = Color.Red;
                        hidAllSalaryItems();
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnPay.Visible = false;
                        btnRevocationPayment.Visible = false;
                        lblPaymentAccount.Visible = false;
                        dropPaymentAccount.Visible = false;
                        lblStar.Visible = false;
                    }
                }
            }

            #region 判断员工薪资权限
            // A missing or zero HRRight hides all six action buttons and returns, skipping the bit
            // tests below. A non-numeric value makes int.Parse throw.
            if (Session["HRRight"] == null || (int.Parse(Session["HRRight"].ToString())) == 0)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnPay.Visible = false;
                btnRevocationPayment.Visible = false;
                return;
            }
            // Convert.ToInt32 parses each string in base 2. The result is ANDed with HRRight, and
            // a zero result hides that pair of buttons. These tests only ever set Visible to
            // false, so buttons already hidden by record state stay hidden.
            string binUpdate = "000000010000000000000000000000";
            string binAudit = "000000001000000000000000000000";
            string binPay = "000000000100000000000000000000";
            if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32(binUpdate, 2)) == 0)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
            if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32(binAudit, 2)) == 0)
            {
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
            }
            if (
                (int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32(binPay, 2)) == 0)
            {
                btnPay.Visible = false;
                btnRevocationPayment.Visible = false;
            }
            #endregion
        }
    }

    ///<summary>
    ///当工资已审核后，将平台面板都锁定
    ///</summary> 
    private void LockControls()
    {
        // Builds two-digit IDs: i = 7 gives "txtSI07" and "txtCI07", while i = 12 gives "txtSI12"
        // and "txtCI12". The readonly attribute blocks browser editing, and the grey background
        // marks the lock. Each box's text still posts back with the form.
        for (int i = 1; i <= 25; i++)
        {
            string lblSalaryItemName = "txtSI";
            string lblChargeItemName = "txtCI";
            if (i < 10)
            {
                lblSalaryItemName = lblSalaryItemName + "0" + i.ToString();
                lblChargeItemName = lblChargeItemName + "0" + i.ToString();
            }
            else
            {
                lblSalaryItemName = lblSalaryItemName + i.ToString();
                lblChargeItemName = lblChargeItemName + i.ToString();
            }
            // Direct casts return null when no control has that ID, which the checks below handle.
            // A control of another type with that ID would throw InvalidCastException.
            TextBox txtSalaryItemObject = (TextBox)lblSI01.FindControl(lblSalaryItemName);
            TextBox txtChargeItemObject = (TextBox)lblSI01.FindControl(lblChargeItemName);
            if (txtSalaryItemObject != null)
            {
                txtSalaryItemObject.Attributes.Add("readonly", "true");
                txtSalaryItemObject.BackColor = Color.LightGray;
            }
            if (txtChargeItemObject != null)
            {
                txtChargeItemObject.Attributes.Add("readonly", "true");
                txtChargeItemObject.BackColor = Color.LightGray;
            }
        }
        // The remark is locked along with the amounts once the record is audited.
        this.txtRemarks.Attributes.Add("readonly", "true");
        this.txtRemarks.BackColor = Color.LightGray;
    }

    ///<summary>
    ///隐藏所有工资项目的文本框和标签
    ///</summary> 
    protected void hidAllSalaryItems()
    {
        // Uses the same two-digit ID scheme as LockControls across four prefixes, hiding the label
        // and box of each SI and CI item. Hiding lblSI01 at i = 1 does not stop later lookups,
        // because a control with Visible set to false stays in the control tree.
        for (int i = 1; i <= 25; i++)
        {
            string txtSalaryItemName = "txtSI";
            string lblSalaryItemName = "lblSI";
            string txtChargeItemName = "txtCI";
            string lblChargeItemName = "lblCI";
            if (i < 10)
            {
                txtSalaryItemName = txtSalaryItemName + "0" + i.ToString();
                lblSalaryItemName = lblSalaryItemName + "0" + i.ToString();
                txtChargeItemName = txtChargeItemName + "0" + i.ToString();
                lblChargeItemName = lblChargeItemName + "0" + i.ToString();
            }
            else
            {
                txtSalaryItemName = txtSalaryItemName + i.ToString();
                lblSalaryItemName = lblSalaryItemName + i.ToString();
                txtChargeItemName = txtChargeItemName + i.ToString();
                lblChargeItemName = lblChargeItemName + i.ToString();
            }
            TextBox txtSalaryItemObject = (TextBox)lblSI01.FindControl(txtSalaryItemName);
            TextBox txtChargeItemObject = (TextBox)lblSI01.FindControl(txtChargeItemName);
            Label lblSalaryItemObject = (Label)lblSI01.FindControl(lblSalaryItemName);
            Label lblChargeItemObject = (Label)lblSI01.FindControl(lblChargeItemName);
            if (txtSalaryItemObject != null)
            {
                txtSalaryItemObject.Visible = false;
            }
            if (txtChargeItemObject != null)
            {
                txtChargeItemObject.Visible = false;
            }
            if (lblSalaryItemObject != null)
            {
                lblSalaryItemObject.Visible = false;
            }
            if (lblChargeItemObject != null)
            {
                lblChargeItemObject.Visible = false;
            }
        }
        // The remark is hidden too, so no editable field remains when there is no record.
        this.lblRemark.Visible = false;
        this.txtRemarks.Visible = false;
    }

    ///<summary>
    ///判断模板文本框是否为数字
    ///</summary> 
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        // Checks every found SI and then CI box, visible or not. Empty text is skipped here and
        // left to isEmpty. decimal.Parse uses the current culture with number style, so "12.5" or
        // "1,000" pass and "abc" fails. The break only ends the current loop; the CI loop still
        // runs, but the flag cannot return to true.
        bool isSIOK = true;
        for (int i = 1; i <= 25; i++)//薪资数值检查
        {
            string lblItemName = "txtSI";
            if (i < 10)
            {
                lblItemName = lblItemName + "0" + i.ToString();
            }
            else
            {
                lblItemName = lblItemName + i.ToString();
            }
            Control matchControl = lblSI01.FindControl(lblItemName);
            if (matchControl != null)
            {
                TextBox txtMatchControl = (TextBox)matchControl;
                if (!string.IsNullOrEmpty(txtMatchControl.Text))
                {
                    try
                    {
                        decimal.Parse(txtMatchControl.Text);
                    }
                    catch
                    {
                        isSIOK = false;
                        break;
                    }
                }
            }
        }
        for (int i = 1; i <= 25; i++)//工资扣减检查
        {
            string lblItemName = "txtCI";
            if (i < 10)
            {
                lblItemName = lblItemName + "0" + i.ToString();
            }
            else
            {
                lblItemName = lblItemName + i.ToString();
            }
            Control matchControl = lblSI01.FindControl(lblItemName);
            if (matchControl != null)
            {
                TextBox txtMatchControl = (TextBox)matchControl;
                if (!string.IsNullOrEmpty(txtMatchControl.Text))
                {
                    try
                    {
                        decimal.Parse(txtMatchControl.Text);
                    }
                    catch
                    {
                        isSIOK = false;
                        break;
                    }
                }
            }
        }
        // Any single unparseable box makes the whole validator fail. There is no per-field
        // message.
        if (isSIOK)
        {
            e.IsValid = true;
            return;
        }
        e.IsValid = false;
    }

    ///<summary>
    ///检查文本框是否为空
    ///</summary> 
    protected void isEmpty(object sender, ServerValidateEventArgs e)
    {
        // Any found SI or CI box with empty text fails the check, including boxes hidden by
        // initSalaryItems, since FindControl still finds them.
        bool isISOK = true;
        for (int i = 1; i <= 25; i++)//薪资数值检查
        {
            string lblItemName = "txtSI";
            if (i < 10)
            {
                lblItemName = lblItemName + "0" + i.ToString();
            }
            else
            {
                lblItemName = lblItemName + i.ToString();
            }
            Control matchControl = lblSI01.FindControl(lblItemName);
            if (matchControl != null)
            {
                TextBox txtMatchControl = (TextBox)matchControl;
                if (string.IsNullOrEmpty(txtMatchControl.Text))
                {
                    isISOK = false;
                    break;
                }
            }
        }
        for (int i = 1; i <= 25; i++)//工资扣减检查
        {
            string lblItemName = "txtCI";
            if (i < 10)
            {
                lblItemName = lblItemName + "0" + i.ToString();
            }
            else
            {
                lblItemName = lblItemName + i.ToString();
            }
            Control matchControl = lblSI01.FindControl(lblItemName);
            if (matchControl != null)
            {
                TextBox txtMatchControl = (TextBox)matchControl;
                if (string.IsNullOrEmpty(txtMatchControl.Text))
                {
                    isISOK = false;
                    break;
                }
            }
        }
        // Sets IsValid from the flag, so the page-level IsValid tested by btnSave and btnPay
        // becomes false when any box is empty.
        if (isISOK)
        {
            e.IsValid = true;
            return;
        }
        e.IsValid = false;
    }

    ///<summary>
    ///以员工的工资标准初始化输入界面
    ///</summary> 
    private void initSalaryStandard(FenlaNor.Common.SalaryStandard standard)
    {
        // Copies all 50 standard amounts into the boxes, including boxes the scheme hides. It runs
        // only after ProcessSalaryStandardCheck passes on a new record.
        txtSI01.Text = standard.SI01.ToString();
        txtSI02.Text = standard.SI02.ToString();
        txtSI03.Text = standard.SI03.ToString();
        txtSI04.Text = standard.SI04.ToString();
        txtSI05.Text = standard.SI05.ToString();
        txtSI06.Text = standard.SI06.ToString();
        txtSI07.Text = standard.SI07.ToString();
        txtSI08.Text = standard.SI08.ToString();
        txtSI09.Text = standard.SI09.ToString();
        txtSI10.Text = standard.SI10.ToString();
        txtSI11.Text = standard.SI11.ToString();
        txtSI12.Text = standard.SI12.ToString();
        txtSI13.Text = standard.SI13.ToString();
        txtSI14.Text = standard.SI14.ToString();
        txtSI15.Text = standard.SI15.ToString();
        txtSI16.Text = standard.SI16.ToString();
        txtSI17.Text = standard.SI17.ToString();
        txtSI18.Text = standard.SI18.ToString();
        txtSI19.Text = standard.SI19.ToString();
        txtSI20.Text = standard.SI20.ToString();
        txtSI21.Text = standard.SI21.ToString();
        txtSI22.Text = standard.SI22.ToString();
        txtSI23.Text = standard.SI23.ToString();
        txtSI24.Text = standard.SI24.ToString();
        txtSI25.Text = standard.SI25.ToString();
        txtCI01.Text = standard.CI01.ToString();
        txtCI02.Text = standard.CI02.ToString();
        txtCI03.Text = standard.CI03.ToString();
        txtCI04.Text = standard.CI04.ToString();
        txtCI05.Text = standard.CI05.ToString();
        txtCI06.Text = standard.CI06.ToString();
        txtCI07.Text = standard.CI07.ToString();
        txtCI08.Text = standard.CI08.ToString();
        txtCI09.Text = standard.CI09.ToString();
        txtCI10.Text = standard.CI10.ToString();
        txtCI11.Text = standard.CI11.ToString();
        txtCI12.Text = standard.CI12.ToString();
        txtCI13.Text = standard.CI13.ToString();
        txtCI14.Text = standard.CI14.ToString();
        txtCI15.Text = standard.CI15.ToString();
        txtCI16.Text = standard.CI16.ToString();
        txtCI17.Text = standard.CI17.ToString();
        txtCI18.Text = standard.CI18.ToString();
        txtCI19.Text = standard.CI19.ToString();
        txtCI20.Text = standard.CI20.ToString();
        txtCI21.Text = standard.CI21.ToString();
        txtCI22.Text = standard.CI22.ToString();
        txtCI23.Text = standard.CI23.ToString();
        txtCI24.Text = standard.CI24.ToString();
        txtCI25.Text = standard.CI25.ToString();

    }

    ///<summary>
    ///按员工的薪资方案设置工资项目的显示
    ///</summary> 
    private void initSalaryItems(SalaryScheme scheme)
    {
        // Each false scheme flag hides that item's label and box. Nothing here sets Visible back
        // to true, and values in hidden boxes are still kept and saved.
        if (!scheme.SI01)
        {
            lblSI01.Visible = false;
            txtSI01.Visible = false;
        }
        if (!scheme.SI02)
        {
            lblSI02.Visible = false;
            txtSI02.Visible = false;
        }
        if (!scheme.SI03)
        {
            lblSI03.Visible = false;
            txtSI03.Visible = false;
        }
        if (!scheme.SI04)
        {
            lblSI04.Visible = false;
            txtSI04.Visible = false;
        }
        if (!scheme.SI05)
        {
            lblSI05.Visible = false;
            txtSI05.Visible = false;
        }
        if (!scheme.SI06)
        {
            lblSI06.Visible = false;
            txtSI06.Visible = false;
        }
        if (!scheme.SI07)
        {
            lblSI07.Visible = false;
            txtSI07.Visible = false;
        }
        if (!scheme.SI08)
        {
            lblSI08.Visible = false;
            txtSI08.Visible = false;
        }
        if (!scheme.SI09)
        {
            lblSI09.Visible = false;
            txtSI09.Visible = false;
        }
        if (!scheme.SI10)
        {
            lblSI10.Visible = false;
            txtSI10.Visible = false;
        }
        if (!scheme.SI11)
        {
            lblSI11.Visible = false;
            txtSI11.Visible = false;
        }
        if (!scheme.SI12)
        {
            lblSI12.Visible = false;
            txtSI12.Visible = false;
        }
        if (!scheme.SI13)
        {
            lblSI13.Visible = false;
            txtSI13.Visible = false;
        }
        if (!scheme.SI14)
        {
            lblSI14.Visible = false;
            txtSI14.Visible = false;
        }
        if (!scheme.SI15)
        {
            lblSI15.Visible = false;
            txtSI15.Visible = false;
        }
        if (!scheme.SI16)
        {
            lblSI16.Visible = false;
            txtSI16.Visible = false;
        }
        if (!scheme.SI17)
        {
            lblSI17.Visible = false;
            txtSI17.Visible = false;
        }
        if (!scheme.SI18)
        {
            lblSI18.Visible = false;
            txtSI18.Visible = false;
        }
        if (!scheme.SI19)
        {
            lblSI19.Visible = false;
            txtSI19.Visible = false;
        }
        if (!scheme.SI20)
        {
            lblSI20.Visible = false;
            txtSI20.Visible = false;
        }
        if (!scheme.SI21)
        {
            lblSI21.Visible = false;
            txtSI21.Visible = false;
        }
        if (!scheme.SI22)
        {
            lblSI22.Visible = false;
            txtSI22.Visible = false;
        }
        if (!scheme.SI23)
        {
            lblSI23.Visible = false;
            txtSI23.Visible = false;
        }
        if (!scheme.SI24)
        {
            lblSI24.Visible = false;
            txtSI24.Visible = false;
        }
        if (!scheme.SI25)
        {
            lblSI25.Visible = false;
            txtSI25.Visible = false;
        }
        if (!scheme.CI01)
        {
            lblCI01.Visible = false;
            txtCI01.Visible = false;
        }
        if (!scheme.CI02)
        {
            lblCI02.Visible = false;
            txtCI02.Visible = false;
        }
        if (!scheme.CI03)
        {
            lblCI03.Visible = false;
            txtCI03.Visible = false;
        }
        if (!scheme.CI04)
        {
            lblCI04.Visible = false;
            txtCI04.Visible = false;
        }
        if (!scheme.CI05)
        {
            lblCI05.Visible = false;
            txtCI05.Visible = false;
        }
        if (!scheme.CI06)
        {
            lblCI06.Visible = false;
            txtCI06.Visible = false;
        }
        if (!scheme.CI07)
        {
            lblCI07.Visible = false;
            txtCI07.Visible = false;
        }
        if (!scheme.CI08)
        {
            lblCI08.Visible = false;
            txtCI08.Visible = false;
        }
        if (!scheme.CI09)
        {
            lblCI09.Visible = false;
            txtCI09.Visible = false;
        }
        if (!scheme.CI10)
        {
            lblCI10.Visible = false;
            txtCI10.Visible = false;
        }
        if (!scheme.CI11)
        {
            lblCI11.Visible = false;
            txtCI11.Visible = false;
        }
        if (!scheme.CI12)
        {
            lblCI12.Visible = false;
            txtCI12.Visible = false;
        }
        if (!scheme.CI13)
        {
            lblCI13.Visible = false;
            txtCI13.Visible = false;
        }
        if (!scheme.CI14)
        {
            lblCI14.Visible = false;
            txtCI14.Visible = false;
        }
        if (!scheme.CI15)
        {
            lblCI15.Visible = false;
            txtCI15.Visible = false;
        }
        if (!scheme.CI16)
        {
            lblCI16.Visible = false;
            txtCI16.Visible = false;
        }
        if (!scheme.CI17)
        {
            lblCI17.Visible = false;
            txtCI17.Visible = false;
        }
        if (!scheme.CI18)
        {
            lblCI18.Visible = false;
            txtCI18.Visible = false;
        }
        if (!scheme.CI19)
        {
            lblCI19.Visible = false;
            txtCI19.Visible = false;
        }
        if (!scheme.CI20)
        {
            lblCI20.Visible = false;
            txtCI20.Visible = false;
        }
        if (!scheme.CI21)
        {
            lblCI21.Visible = false;
            txtCI21.Visible = false;
        }
        if (!scheme.CI22)
        {
            lblCI22.Visible = false;
            txtCI22.Visible = false;
        }
        if (!scheme.CI23)
        {
            lblCI23.Visible = false;
            txtCI23.Visible = false;
        }
        if (!scheme.CI24)
        {
            lblCI24.Visible = false;
            txtCI24.Visible = false;
        }
        if (!scheme.CI25)
        {
            lblCI25.Visible = false;
            txtCI25.Visible = false;
        }
    }

    /// <summary>
    /// Runs only when every validator passed, and returns silently if hidRealWages or hidSalaryID
    /// is empty, as on a new record. The record is marked paid with the stored real wage, the
    /// current user and time, the selected account and the held bank statement id. The employee
    /// name from the label travels in a separate Staff object.
    /// </summary>
    protected void btnPay_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            if (string.IsNullOrEmpty(hidRealWages.Value) || string.IsNullOrEmpty(hidSalaryID.Value))
            {
                return;
            }
            else
            {
                Salary mSalary = new Salary();
                mSalary.SalaryID = hidSalaryID.Value;
                mSalary.PaymentStatus = true;
                mSalary.RealWages = decimal.Parse(hidRealWages.Value);
                mSalary.Payer = Session["oaUserID"].ToString();
                mSalary.PayTime = DateTime.Now;
                mSalary.PaymentAccount = dropPaymentAccount.SelectedValue;
                mSalary.BankStatementID = hidBankStatementID.Value;
                Staff emp = new Staff();
                emp.EmployeeName = lblStaffNameValue.Text;
                FenlaNor.BusinessLogic.ProcessSalaryModifyPayment myProcessSalaryModifyPayment = new ProcessSalaryModifyPayment();
                myProcessSalaryModifyPayment.Salary = mSalary;
                myProcessSalaryModifyPayment.Staff = emp;
                myProcessSalaryModifyPayment.Invoke();
                // The script written into the response sends the parent window to Payroll.aspx, so
                // the edit page closes back to the list after the update.
                Response.Write("<script language='javascript'>parent.location.href='Payroll.aspx'</script>");
            }
        }
    }

    /// <summary>
    /// Reverses a payment by calling the same payment update with PaymentStatus false. It acts only
    /// after the settlement limit and the latest-statement match both pass.
    /// </summary>
    protected void btnRevocationPayment_Click(object sender, EventArgs e)
    {
        // Response.Redirect ends the response by raising ThreadAbortException. The empty catch
        // catches it, but the runtime raises it again at the end of the catch block, so the
        // redirect still stops the handler. A date that DateTime.Parse rejects is swallowed
        // instead, and processing continues.
        try
        {
            if (!Functions.CheckMonthSettlementLimit(DateTime.Parse(this.txtPaymentDate.Text)))
            {
                Response.Redirect("../ErrorPage.aspx?id=" + 2.ToString());
                return;
            }
        }
        catch
        {
        }

        // The latest-statement test is repeated here, at click time, rather than trusting the
        // button visibility decided when the page was loaded.
        if (!string.IsNullOrEmpty(hidRealWages.Value) && !string.IsNullOrEmpty(hidSalaryID.Value))
        {
            FenlaNor.Common.BankStatement bankStatement = new FenlaNor.Common.BankStatement();
            bankStatement.BankAccountID = dropPaymentAccount.SelectedValue;
            FenlaNor.BusinessLogic.ProcessBankStatementFindLatest myProcessBankStatementFindLatest = new ProcessBankStatementFindLatest();
            myProcessBankStatementFindLatest.BankStatement = bankStatement;
            myProcessBankStatementFindLatest.Invoke();
            if (myProcessBankStatementFindLatest.IsFound)
            {
                // Payer and PayTime are set to the current user and time even for the reversal.
                // RealWages comes from the hidden field exactly as for payment.
                if (myProcessBankStatementFindLatest.BankStatement.BankStatementID.ToLower() == hidBankStatementID.Value.ToLower())
                {
                    Salary mSalary = new Salary();
                    mSalary.SalaryID = hidSalaryID.Value;
                    mSalary.PaymentStatus = false;
                    mSalary.RealWages = decimal.Parse(hidRealWages.Value);
                    mSalary.Payer = Session["oaUserID"].ToString();
                    mSalary.PayTime = DateTime.Now;
                    mSalary.PaymentAccount = dropPaymentAccount.SelectedValue;
                    mSalary.BankStatementID = hidBankStatementID.Value;
                    Staff emp = new Staff();
                    emp.EmployeeName = lblStaffNameValue.Text;
                    FenlaNor.BusinessLogic.ProcessSalaryModifyPayment myProcessSalaryModifyPayment = new ProcessSalaryModifyPayment();
                    myProcessSalaryModifyPayment.Salary = mSalary;
                    myProcessSalaryModifyPayment.Staff = emp;
                    myProcessSalaryModifyPayment.Invoke();
                    Response.Write("<script language='javascript'>parent.location.href='Payroll.aspx'</script>");
                    return;
                }
                else
                {
                    // When a newer statement exists for the account, the user is sent to the error
                    // page with id 1. When no statement is found at all, nothing is written, and
                    // the page simply posts back.
                    Response.Redirect("../ErrorPage.aspx?id=" + 1.ToString());
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Runs only when validators passed. An empty hidSalaryID means a new record, which gets a new
    /// GUID and needs both the month and hidStaffID, or the method returns without saving.
    /// Otherwise the held id is reused.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Salary mSalary = new Salary();
            if (string.IsNullOrEmpty(hidSalaryID.Value))
            {
                mSalary.SalaryID = Guid.NewGuid().ToString();
                if (string.IsNullOrEmpty(lblMonthValue.Text) || string.IsNullOrEmpty(hidStaffID.Value))
                {
                    return;
                }
            }
            else
            {
                mSalary.SalaryID = hidSalaryID.Value;
            }
            mSalary.SalaryMonth = lblMonthValue.Text;
            mSalary.StaffID = hidStaffID.Value;
            // Every box is parsed, visible or hidden. Text that decimal.Parse rejects throws
            // FormatException here, so this relies on the numeric and non-empty validators having
            // passed.
            mSalary.CI01 = decimal.Parse(txtCI01.Text);
            mSalary.CI02 = decimal.Parse(txtCI02.Text);
            mSalary.CI03 = decimal.Parse(txtCI03.Text);
            mSalary.CI04 = decimal.Parse(txtCI04.Text);
            mSalary.CI05 = decimal.Parse(txtCI05.Text);
            mSalary.CI06 = decimal.Parse(txtCI06.Text);
            mSalary.CI07 = decimal.Parse(txtCI07.Text);
            mSalary.CI08 = decimal.Parse(txtCI08.Text);
            mSalary.CI09 = decimal.Parse(txtCI09.Text);
            mSalary.CI10 = decimal.Parse(txtCI10.Text);
            mSalary.CI11 = decimal.Parse(txtCI11.Text);
            mSalary.CI12 = decimal.Parse(txtCI12.Text);
            mSalary.CI13 = decimal.Parse(txtCI13.Text);
            mSalary.CI14 = decimal.Parse(txtCI14.Text);
            mSalary.CI15 = decimal.Parse(txtCI15.Text);
            mSalary.CI16 = decimal.Parse(txtCI16.Text);
            mSalary.CI17 = decimal.Parse(txtCI17.Text);
            mSalary.CI18 = decimal.Parse(txtCI18.Text);
            mSalary.CI19 = decimal.Parse(txtCI19.Text);
            mSalary.CI20 = decimal.Parse(txtCI20.Text);
            mSalary.CI21 = decimal.Parse(txtCI21.Text);
            mSalary.CI22 = decimal.Parse(txtCI22.Text);
            mSalary.CI23 = decimal.Parse(txtCI23.Text);
            mSalary.CI24 = decimal.Parse(txtCI24.Text);
            mSalary.CI25 = decimal.Parse(txtCI25.Text);
            mSalary.SI01 = decimal.Parse(txtSI01.Text);
            mSalary.SI02 = decimal.Parse(txtSI02.Text);
            mSalary.SI03 = decimal.Parse(txtSI03.Text);
            mSalary.SI04 = decimal.Parse(txtSI04.Text);
            mSalary.SI05 = decimal.Parse(txtSI05.Text);
            mSalary.SI06 = decimal.Parse(txtSI06.Text);
            mSalary.SI07 = decimal.Parse(txtSI07.Text);
            mSalary.SI08 = decimal.Parse(txtSI08.Text);
            mSalary.SI09 = decimal.Parse(txtSI09.Text);
            mSalary.SI10 = decimal.Parse(txtSI10.Text);
            mSalary.SI11 = decimal.Parse(txtSI11.Text);
            mSalary.SI12 = decimal.Parse(txtSI12.Text);
            mSalary.SI13 = decimal.Parse(txtSI13.Text);
            mSalary.SI14 = decimal.Parse(txtSI14.Text);
            mSalary.SI15 = decimal.Parse(txtSI15.Text);
            mSalary.SI16 = decimal.Parse(txtSI16.Text);
            mSalary.SI17 = decimal.Parse(txtSI17.Text);
            mSalary.SI18 = decimal.Parse(txtSI18.Text);
            mSalary.SI19 = decimal.Parse(txtSI19.Text);
            mSalary.SI20 = decimal.Parse(txtSI20.Text);
            mSalary.SI21 = decimal.Parse(txtSI21.Text);
            mSalary.SI22 = decimal.Parse(txtSI22.Text);
            mSalary.SI23 = decimal.Parse(txtSI23.Text);
            mSalary.SI24 = decimal.Parse(txtSI24.Text);
            mSalary.SI25 = decimal.Parse(txtSI25.Text);
            mSalary.Remark = txtRemarks.Text;
            // Creator and Audit both get the current user, and AuditTime is given the same
            // DateTime value as CreateTime.
            mSalary.Creator = Session["oaUserID"].ToString();
            mSalary.CreateTime = DateTime.Now;
            mSalary.Audit = Session["oaUserID"].ToString();
            mSalary.AuditTime = mSalary.CreateTime;
            // Expenditure category and subcategory are looked up by fixed system codes. When a
            // lookup finds nothing, the matching field is left unset on mSalary.
            FenlaNor.Common.DataDictionary mAccount = new DataDictionary();
            mAccount.SystemCode = "REV";
            FenlaNor.BusinessLogic.ProcessDataDictionaryFind myProcessProcessDataDictionaryFind = new ProcessDataDictionaryFind();
            myProcessProcessDataDictionaryFind.DataDictionary = mAccount;
            myProcessProcessDataDictionaryFind.Invoke();
            if (myProcessProcessDataDictionaryFind.IsFound)
            {
                mSalary.ExpenditureCategory = myProcessProcessDataDictionaryFind.DataDictionary.ID;
            }
            FenlaNor.Common.SubDictionary mSub = new SubDictionary();
            mSub.SystemCode = "SAL";
            FenlaNor.BusinessLogic.ProcessSubDictionaryFind myProcesssSubDictionaryFind = new ProcessSubDictionaryFind();
            myProcesssSubDictionaryFind.SubDictionary = mSub;
            myProcesssSubDictionaryFind.Invoke();
            if (myProcesssSubDictionaryFind.IsFound)
            {
                mSalary.ExpenditureSubcategory = myProcesssSubDictionaryFind.SubDictionary.ID;
            }
            // Parses the "yyyy/MM/dd" text under the current culture and throws FormatException if
            // it cannot.
            mSalary.PaymentDate = DateTime.Parse(txtPaymentDate.Text);
            FenlaNor.BusinessLogic.ProcessSalaryModify myProcessSalaryModify = new ProcessSalaryModify();
            myProcessSalaryModify.Salary = mSalary;
            myProcessSalaryModify.Invoke();
            Response.Write("<script language='javascript'>parent.location.href='Payroll.aspx'</script>");
        }
    }

    /// <summary>
    /// Marks the record audited with the current user and time. The redirect back to this page with
    /// the id makes a fresh non-postback request, so Page_Load re-evaluates locking and button
    /// visibility from the new status.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        Salary mSalary = new Salary();
        mSalary.SalaryID = hidSalaryID.Value;
        mSalary.AuditStatus = true;
        mSalary.Audit = Session["oaUserID"].ToString();
        mSalary.AuditTime = DateTime.Now;
        FenlaNor.BusinessLogic.ProcessSalaryModifyStatus myProcessSalaryModifyStatus = new ProcessSalaryModifyStatus();
        myProcessSalaryModifyStatus.Salary = mSalary;
        myProcessSalaryModifyStatus.Invoke();
        Response.Redirect("PayrollEdit.aspx?id=" + hidSalaryID.Value);
    }

    /// <summary>
    /// Clears the audit status. After the redirect, Page_Load takes its unaudited path, which
    /// leaves the inputs unlocked and hides the payment controls.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        Salary mSalary = new Salary();
        mSalary.SalaryID = this.hidSalaryID.Value;
        mSalary.AuditStatus = false;
        mSalary.Audit = Session["oaUserID"].ToString();
        mSalary.AuditTime = DateTime.Now;
        FenlaNor.BusinessLogic.ProcessSalaryModifyStatus myProcessSalaryModifyStatus = new ProcessSalaryModifyStatus();
        myProcessSalaryModifyStatus.Salary = mSalary;
        myProcessSalaryModifyStatus.Invoke();
        Response.Redirect("PayrollEdit.aspx?id=" + hidSalaryID.Value);
    }

    /// <summary>
    /// Valid only when CheckMonthSettlementLimit accepts the payment date text. Text that
    /// DateTime.Parse rejects throws rather than marking the field invalid.
    /// </summary>
    protected void isMonthSettlement(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.CheckMonthSettlementLimit(DateTime.Parse(this.txtPaymentDate.Text));
    }

    /// <summary>
    /// SelectedValue is an empty string when the dropdown has no selected item, or when the
    /// selected item's value is empty. Either case fails the validator.
    /// </summary>
    protected void isPaymentAccountFound(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(this.dropPaymentAccount.SelectedValue))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }
}
