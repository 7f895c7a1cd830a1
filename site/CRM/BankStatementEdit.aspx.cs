/*
 * Shows one bank statement transaction read-only, and does all its work on the first request. It
 * picks a UI language number from the session and fills the hidden dialog texts and every field
 * caption from UIMessageManager. When the query string has an id, ProcessBankStatementFind loads
 * the transaction. The value labels are then filled from it, from its bank account through
 * ProcessBankAccountFind, and from the payment, receipt or salary record that its business type
 * points to. Postbacks run nothing here, so the labels keep whatever view state restores.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;

public partial class CRM_BankStatementEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 获取UI语言信息
            Int16 intCurLang;
            // A missing session value (ToString on null throws) or a non-numeric one is caught,
            // and language 3 is used instead.
            try
            {
                intCurLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intCurLang = 3;
            }
            UIMessageManager uiMisc = UIMessageManager.getInstance();
            // The four hidden fields hold localized texts for a delete confirmation dialog: its
            // title, message and the captions of its two buttons.
            hidTitle.Value = uiMisc.get(intCurLang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMisc.get(intCurLang, "common.message.DeleteWarning");
            hidYes.Value = uiMisc.get(intCurLang, "common.button.OK");
            hidNo.Value = uiMisc.get(intCurLang, "common.button.Cancel");
            lblBankStatementEditTitle.Text = uiMisc.get(intCurLang, "common.CRM.TransactionDetail");
            // Each caption is the localized field name followed by the localized colon text.
            lblBankAccount.Text = uiMisc.get(intCurLang, "common.menu.BankAccount") + uiMisc.get(intCurLang, "common.label.Colon");
            lblOtherSide.Text = uiMisc.get(intCurLang, "common.CRM.OtherSide") + uiMisc.get(intCurLang, "common.label.Colon");
            lblBusinessTime.Text = uiMisc.get(intCurLang, "common.CRM.TransactionDate") + uiMisc.get(intCurLang, "common.label.Colon");
            lblBusinessType.Text = uiMisc.get(intCurLang, "common.CRM.TransactionType") + uiMisc.get(intCurLang, "common.label.Colon");
            lblDocumentNo.Text = uiMisc.get(intCurLang, "common.administrative.DocumentNo") + uiMisc.get(intCurLang, "common.label.Colon");
            lblAccountAmount.Text = uiMisc.get(intCurLang, "common.CRM.Balance") + uiMisc.get(intCurLang, "common.label.Colon");
            lblRevenueAmount.Text = uiMisc.get(intCurLang, "common.CRM.RevenueAmount") + uiMisc.get(intCurLang, "common.label.Colon");
            lblExpenditureAmount.Text = uiMisc.get(intCurLang, "common.CRM.ExpenditureAmount") + uiMisc.get(intCurLang, "common.label.Colon");
            lblCurrency.Text = uiMisc.get(intCurLang, "common.CRM.Currency") + uiMisc.get(intCurLang, "common.label.Colon");
            lblBankStatementStatus.Text = uiMisc.get(intCurLang, "common.CRM.TransactionStatus") + uiMisc.get(intCurLang, "common.label.Colon");
            lblCreator.Text = uiMisc.get(intCurLang, "common.CRM.PreparedBy") + uiMisc.get(intCurLang, "common.label.Colon");
            #endregion

            // 判断是不是取到数据  
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // The id is kept in a hidden field, which the browser posts back with the form.
                hidBankStatementID.Value = Request.QueryString["id"];
                FenlaNor.Common.BankStatement BankStatement = new FenlaNor.Common.BankStatement();
                BankStatement.BankStatementID = hidBankStatementID.Value;
                ProcessBankStatementFind findBankStatement = new ProcessBankStatementFind();
                findBankStatement.BankStatement = BankStatement;
                findBankStatement.Invoke();
                // When no record is found, no value label is filled and the title is not changed,
                // unlike the empty-id branch below.
                if (findBankStatement.IsFound)
                {
                    lblOtherSideValue.Text = HttpUtility.HtmlEncode(findBankStatement.BankStatement.OtherSide);
                    // In a custom format string, '/' is replaced by the current culture's date
                    // separator.
                    lblBusinessTimeValue.Text = findBankStatement.BankStatement.BusinessTime.ToString("yyyy/MM/dd");
                    // 业务类型
                    if (findBankStatement.BankStatement.BusinessType == "PAY")
                    {
                        lblBusinessTypeValue.Text = uiMisc.get(intCurLang, "common.CRM.Payment");
                    }
                    else if (findBankStatement.BankStatement.BusinessType == "REC")
                    {
                        lblBusinessTypeValue.Text = uiMisc.get(intCurLang, "common.CRM.Receipt");
                    }
                    else if (findBankStatement.BankStatement.BusinessType == "SAL")
                    {
                        lblBusinessTypeValue.Text = uiMisc.get(intCurLang, "common.HR.Salary");
                    }

                    // The default ToString uses the current culture's number format.
                    lblAccountAmountValue.Text = findBankStatement.BankStatement.AccountAmount.ToString();
                    // 收入支出
                    if (findBankStatement.BankStatement.BankStatementType)
                    {
                        lblRevenueAmountValue.Text = findBankStatement.BankStatement.Amount.ToString();
                        lblExpenditureAmountValue.Text = "-";
                    }
                    else
                    {
                        lblRevenueAmountValue.Text = "-";
                        lblExpenditureAmountValue.Text = findBankStatement.BankStatement.Amount.ToString();
                    }

                    // 交易状态
                    if (findBankStatement.BankStatement.BankStatementStatus)
                    {
                        lblBankStatementStatusValue.Text = uiMisc.get(intCurLang, "common.label.Normal");
                    }
                    else
                    {
                        lblBankStatementStatusValue.Text = uiMisc.get(intCurLang, "common.label.Revoked");
                        lblBankStatementStatusValue.ForeColor = Color.Red;
                        lblRevoker.Text = uiMisc.get(intCurLang, "common.label.Revoker") + uiMisc.get(intCurLang, "common.label.Colon");
                        // The revoker and the revoke time are joined with a space and then
                        // HTML-encoded as one string.
                        lblRevokerValue.Text = HttpUtility.HtmlEncode(findBankStatement.BankStatement.Revoker + " " + findBankStatement.BankStatement.RevokeTime.ToString());
                    }
                    // 制单
                    lblCreatorValue.Text = HttpUtility.HtmlEncode(findBankStatement.BankStatement.Creator + " " + findBankStatement.BankStatement.CreateTime.ToString());

                    // 查询银行账户
                    FenlaNor.Common.BankAccount ba = new FenlaNor.Common.BankAccount();
                    // The account is looked up by the statement's BankAccountID. When it is not
                    // found, both the account and the currency labels stay unfilled.
                    ba.BankAccountID = findBankStatement.BankStatement.BankAccountID;
                    ProcessBankAccountFind findBankAccount = new ProcessBankAccountFind();
                    findBankAccount.BankAccount = ba;
                    findBankAccount.Invoke();
                    if (findBankAccount.IsFound)
                    {
                        // The account text is the deposit bank, the account number and the
                        // customer name, separated by spaces.
                        lblBankAccountValue.Text = HttpUtility.HtmlEncode(findBankAccount.BankAccount.DepositBank + " " + findBankAccount.BankAccount.AccountNumber + " " + findBankAccount.BankAccount.CustomerName);
                        // 币种按当前语言显示
                        switch (intCurLang)
                        {
                            case 1:
                                lblCurrencyValue.Text = findBankAccount.DataDictionary.DataValue1;
                                break;
                            case 2:
                                lblCurrencyValue.Text = findBankAccount.DataDictionary.DataValue2;
                                break;
                            case 3:
                                lblCurrencyValue.Text = findBankAccount.DataDictionary.DataValue3;
                                break;
                            case 4:
                                lblCurrencyValue.Text = findBankAccount.DataDictionary.DataValue4;
                                break;
                            case 5:
                                lblCurrencyValue.Text = findBankAccount.DataDictionary.DataValue5;
                                break;
                        }
                    }

                    // 单据号
                    if (findBankStatement.BankStatement.BusinessType == "PAY") // 付款单
                    {
                        // The linked document is looked up only when BusinessID is non-empty and
                        // the record is found. Otherwise the document link keeps no text or URL
                        // from this code.
                        FenlaNor.Common.Payment payment = new Payment();
                        payment.PaymentID = findBankStatement.BankStatement.BusinessID;
                        if (!string.IsNullOrEmpty(payment.PaymentID))
                        {
                            ProcessPaymentFind findPayment = new ProcessPaymentFind();
                            findPayment.Payment = payment;
                            findPayment.Invoke();
                            if (findPayment.IsFound)
                            {
                                aDocumentNo.Text = HttpUtility.HtmlEncode(findPayment.Payment.PaymentNo);
                                // The link opens the payment edit page with the payment's id in a
                                // new window.
                                aDocumentNo.NavigateUrl = "PaymentEdit.aspx?id=" + findPayment.Payment.PaymentID;
                                aDocumentNo.Target = "_blank";
                            }
                        }
                    }
                    else if (findBankStatement.BankStatement.BusinessType == "REC") // 收款单
                    {
                        FenlaNor.Common.Receipt receipt = new Receipt();
                        receipt.ReceiptID = findBankStatement.BankStatement.BusinessID;
                        if (!string.IsNullOrEmpty(receipt.ReceiptID))
                        {
                            ProcessReceiptFind findReceipt = new ProcessReceiptFind();
                            findReceipt.Receipt = receipt;
                            findReceipt.Invoke();
                            if (findReceipt.IsFound)
                            {
                                aDocumentNo.Text = HttpUtility.HtmlEncode(findReceipt.Receipt.ReceiptNo);
                                // A receipt links to the receipt edit page in the same way.
                                aDocumentNo.NavigateUrl = "ReceiptEdit.aspx?id=" + findReceipt.Receipt.ReceiptID;
                                aDocumentNo.Target = "_blank";
                            }
                        }
                    }
                    else if (findBankStatement.BankStatement.BusinessType == "SAL") // 工资单
                    {
                        FenlaNor.Common.Salary salary = new Salary();
                        salary.SalaryID = findBankStatement.BankStatement.BusinessID;
                        if (!string.IsNullOrEmpty(salary.SalaryID))
                        {
                            ProcessSalaryFind findSalary = new ProcessSalaryFind();
                            findSalary.Salary = salary;
                            findSalary.Invoke();
                            if (findSalary.IsFound)
                            {
                                // A salary has no document number, so the link text is the salary
                                // month and the employee name, and it points to the HR payroll
                                // page.
                                aDocumentNo.Text = HttpUtility.HtmlEncode(findSalary.Salary.SalaryMonth + " " + findSalary.EmployeeName);
                                aDocumentNo.NavigateUrl = "../HR/PayrollEdit.aspx?id=" + findSalary.Salary.SalaryID;
                                aDocumentNo.Target = "_blank";
                            }
                        }
                    }
                }// if (findBankStatement.IsFound)
            }//if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            else    // 错误的id
            {
                // An empty or missing id replaces the page title with the localized
                // data-not-present message in red. None of the value labels are filled.
                lblBankStatementEditTitle.Text = uiMisc.get(intCurLang, "common.message.DataNotPresent");
                lblBankStatementEditTitle.ForeColor = Color.Red;
            }
        }//if (!IsPostBack)
    }
}
