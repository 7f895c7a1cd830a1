using System;
using System.Collections.Generic;
using Xunit;

namespace SiteTests
{
    /// <summary>The finance pages under CRM/: bank accounts, receipts, payments, month-end and reports.</summary>
    public class FinanceTests
    {
        private const string Company = "00000000-0000-0000-0000-000000000000";

        /// <summary>A currency of the data dictionary (type 15) for the account pages' list, made by the test.</summary>
        private static string Currency()
        {
            string id = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"DataDictionary\" (\"ID\", \"DataType\", \"DataValue1\", \"DataValue2\", \"DataValue3\", \"DataValue4\", \"DataValue5\", \"Sequence\") VALUES ($1, 15, $2, $2, $2, $2, $2, 1)", id, "CUR" + id.Substring(0, 4));
            return id;
        }

        private static WebSession Admin()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            return web;
        }

        private static Dictionary<string, string> AccountFields(string number, string currency, bool corporate)
        {
            var fields = new Dictionary<string, string>
            {
                { "txtAccountNumber", number }, { "txtDepositBank", "Test Bank" }, { "txtCustomerName", "Test Company" },
                { "dropCurrency", currency }, { "txtAccountBalance", "1500.50" }, { "dropAccountStatus", "1" }, { "txtRemark", "made by a test" }
            };
            if (corporate) fields["chkCorporateAccount"] = "on";
            return fields;
        }

        [Fact]
        public void BankAccountIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            string currency = Currency();
            string number = "ACC" + Guid.NewGuid().ToString("N").Substring(0, 10);

            web.Get("CRM/BankAccountEdit.aspx");
            Assert.Equal("New bank account", web.Text("lblBankAccountEditTitle"));
            web.Post(AccountFields(number, currency, true), "btnSave");
            Assert.Contains("BankAccountManagement.aspx", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number);
            Assert.NotNull(id);
            Assert.Equal(1500.50m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            Assert.Equal(Company, (string)WebSession.Scalar("SELECT \"ParentID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));

            web.Get("CRM/BankAccountManagement.aspx");
            Assert.Contains(number, web.Html);
            Assert.Contains("BankAccountEdit(&#39;" + id + "&#39;)", web.Html);

            web.Get("CRM/BankAccountEdit.aspx?id=" + id);
            Assert.Equal("Bank account information", web.Text("lblBankAccountEditTitle"));
            Assert.Contains("value=\"" + number + "\"", web.Html);
            var fields = AccountFields(number, currency, true);
            fields["txtDepositBank"] = "Other Bank";
            fields["dropAccountStatus"] = "3";
            web.Post(fields, "btnSave");
            Assert.Equal("Other Bank", (string)WebSession.Scalar("SELECT \"DepositBank\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            Assert.Equal(3, (int)WebSession.Scalar("SELECT \"AccountStatus\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));

            web.Get("CRM/BankAccountEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
        }

        [Fact]
        public void BankAccountSaveChecksItsFieldsAndPrivateAccountsFollowTheSetting()
        {
            var web = Admin();
            string currency = Currency();
            string number = "ACC" + Guid.NewGuid().ToString("N").Substring(0, 10);

            // A balance that is not a number, or a missing bank, is refused; nothing is saved.
            web.Get("CRM/BankAccountEdit.aspx");
            var fields = AccountFields(number, currency, true);
            fields["txtAccountBalance"] = "abc";
            web.Post(fields, "btnSave");
            Assert.Contains("Please enter a number.", web.Html);
            fields = AccountFields(number, currency, true);
            fields["txtDepositBank"] = "";
            web.Post(fields, "btnSave");
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number));

            // A private (non-corporate) account is saved but left out of the company's list while the
            // public setting does not enable private accounts.
            web.Get("CRM/BankAccountEdit.aspx");
            web.Post(AccountFields(number, currency, false), "btnSave");
            Assert.NotNull(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number));
            web.Get("CRM/BankAccountManagement.aspx");
            Assert.DoesNotContain(number, web.Html);
        }

        /// <summary>A staff member with a bank account of their own (the payer), made by the test.</summary>
        private static string[] StaffWithAccount(string currency)
        {
            string staff = Guid.NewGuid().ToString();
            string name = "Payer " + staff.Substring(0, 8);
            WebSession.Scalar("INSERT INTO \"Staff\" (\"StaffID\", \"StaffCode\", \"EmployeeName\", \"Gender\", \"EmployeeStatus\", \"Birthday\", \"EntryDate\", \"RegularizedDate\", \"DepartureDate\", \"CreateTime\", \"ModifyTime\") VALUES ($1, $2, $3, 1, 1, now(), now(), now(), now(), now(), now())", staff, "F" + staff.Substring(0, 8), name);
            return new[] { staff, name, Account(staff, currency, 0m) };
        }

        /// <summary>A bank account of an owner (the company: the empty GUID) with a starting balance.</summary>
        private static string Account(string owner, string currency, decimal balance)
        {
            string id = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"BankAccount\" (\"BankAccountID\", \"AccountNumber\", \"DepositBank\", \"CustomerName\", \"Currency\", \"AccountBalance\", \"AccountStatus\", \"ParentID\", \"CorporateAccount\", \"CreateTime\", \"ModifyTime\") VALUES ($1, $2, 'Test Bank', 'Holder', $3, $4, 1, $5, true, now(), now())", id, "ACC" + id.Substring(0, 8), currency, balance, owner);
            return id;
        }

        private static object Receipt(string column, string id)
        {
            return WebSession.Scalar("SELECT \"" + column + "\" FROM \"Receipt\" WHERE \"ReceiptID\" = $1", id);
        }

        /// <summary>Opens a new receipt, picks the staff payer in the picker and saves it as a draft.</summary>
        private static string NewDraftReceipt(WebSession web, string[] payer, string account, string amount, string remark)
        {
            web.Get("CRM/ReceiptEdit.aspx");
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payer[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.True(row.Success, "the payer is in the staff picker");
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            Assert.Contains("value=\"" + payer[1] + "\"", web.Html);
            web.Post(new Dictionary<string, string>
            {
                { "txtReceiptDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Refund" }, { "txtAmount", amount },
                { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark }
            }, "btnSave");
            Assert.Contains("ReceiptList.aspx", web.Html);
            return (string)WebSession.Scalar("SELECT \"ReceiptID\" FROM \"Receipt\" WHERE \"Remark\" = $1", remark);
        }

        [Fact]
        public void ReceiptGoesFromDraftToFinalAuditedAndReceivedAndIsListed()
        {
            var web = Admin();
            string currency = Currency();
            string[] payer = StaffWithAccount(currency);
            string account = Account(Company, currency, 100m);
            string remark = "receipt " + Guid.NewGuid();

            string id = NewDraftReceipt(web, payer, account, "250.75", remark);
            Assert.NotNull(id);
            Assert.Equal(1, (int)Receipt("OrderStatus", id));
            Assert.StartsWith("RE-" + DateTime.Now.ToString("yyMMdd") + "-", (string)Receipt("ReceiptNo", id));
            Assert.Equal(payer[0], (string)Receipt("Payer", id));
            Assert.Equal(2, (int)Receipt("CustomerClass", id));

            // The list finds it among the drafts, with the payer's name; it opens from its row.
            web.Get("CRM/ReceiptList.aspx");
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "1" }, { "dropIncomeCategory", "" } }, "btnOK");
            Assert.Contains((string)Receipt("ReceiptNo", id), web.Html);
            Assert.Contains(payer[1], web.Html);
            Assert.Contains("ReceiptEdit(&#39;" + id + "&#39;)", web.Html);

            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.Contains("Draft", web.Text("lblReceiptStatus"));
            Assert.Contains("value=\"" + payer[1] + "\"", web.Html);
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "250.75" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            Assert.Equal(2, (int)Receipt("OrderStatus", id));
            Assert.Contains("Final", web.Text("lblReceiptStatus"));

            web.Post(new Dictionary<string, string>(), "btnAudit");
            Assert.Equal(3, (int)Receipt("OrderStatus", id));
            Assert.Contains("Audited", web.Text("lblReceiptStatus"));

            web.Post(new Dictionary<string, string>(), "btnReceiving");
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            string line = (string)Receipt("BankStatementID", id);
            Assert.NotNull(line);
            Assert.Equal(350.75m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.Equal(250.75m, (decimal)WebSession.Scalar("SELECT \"Amount\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1 AND \"BankStatementType\" AND \"BusinessType\" = 'REC' AND \"BusinessID\" = $2", line, id));
            Assert.Null(web.Text("btnReceiving"));
        }

        [Fact]
        public void ReceiptStepsFollowItsStatusAndUndoingTheReceivingTakesTheMoneyBack()
        {
            var web = Admin();
            string currency = Currency();
            string[] payer = StaffWithAccount(currency);
            string account = Account(Company, currency, 0m);
            string remark = "receipt " + Guid.NewGuid();
            string id = NewDraftReceipt(web, payer, account, "40", remark);

            // From a draft only "final" goes: auditing, receiving or a step back to draft change nothing.
            WebSession.Scalar("SELECT \"Receipt_UpdateAudit\"($1, 3, 'x', now()::timestamp)", id);
            WebSession.Scalar("SELECT \"Receipt_UpdateReceiving\"($1, 5, 'x', now()::timestamp, $2, 40, now()::timestamp, '', 'x')", id, account);
            Assert.Equal(1, (int)Receipt("OrderStatus", id));
            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.DoesNotContain("name=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("name=\"btnReceiving\"", web.Html);

            // A final receipt goes back to draft; it is no longer rewritten by a save once final.
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "40" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            WebSession.Scalar("SELECT \"Receipt_Update\"($1, 'X', now()::timestamp, '', '', 999, '', '', $2, 1, '', now()::timestamp, '', now()::timestamp, '', 2, '', 'N', '', now()::timestamp)", id, remark);
            Assert.Equal(40m, (decimal)Receipt("Amount", id));
            web.Post(new Dictionary<string, string>(), "btnRestoreToDraft");
            Assert.Equal(1, (int)Receipt("OrderStatus", id));

            // Final, audited, back to final by the undo of the audit, audited again and received.
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "40" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            web.Post(new Dictionary<string, string>(), "btnAudit");
            web.Post(new Dictionary<string, string>(), "btnAntiaudit");
            Assert.Equal(2, (int)Receipt("OrderStatus", id));
            web.Post(new Dictionary<string, string>(), "btnAudit");
            web.Post(new Dictionary<string, string>(), "btnReceiving");
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            string line = (string)Receipt("BankStatementID", id);
            Assert.Equal(40m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));

            // Undoing the receiving revokes the account's latest line and takes the amount back out.
            web.Post(new Dictionary<string, string>(), "btnAntireceiving");
            Assert.Equal(3, (int)Receipt("OrderStatus", id));
            Assert.Equal(0m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementStatus\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1", line));

            // Received again, then another line on the account: the undo is refused (not the last record).
            web.Post(new Dictionary<string, string>(), "btnReceiving");
            WebSession.Scalar("SELECT finance_post_statement($1, 5, true, 'REC', 'other', now()::timestamp, 'x', 'x')", account);
            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.DoesNotContain("name=\"btnAntireceiving\"", web.Html);
            WebSession.Scalar("SELECT \"Receipt_UpdateReceiving\"($1, 3, 'x', now()::timestamp, $2, 40, now()::timestamp, '', 'x')", id, account);
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            Assert.Equal(45m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
        }

        private static object Payment(string column, string id)
        {
            return WebSession.Scalar("SELECT \"" + column + "\" FROM \"Payment\" WHERE \"PaymentID\" = $1", id);
        }

        [Fact]
        public void PaymentGoesFromDraftToFinalAuditedPaidAndRevoked()
        {
            var web = Admin();
            string currency = Currency();
            string[] payee = StaffWithAccount(currency);
            string account = Account(Company, currency, 1000m);
            string remark = "payment " + Guid.NewGuid();
            var fields = new Dictionary<string, string>
            {
                { "txtPaymentDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Travel" }, { "txtAmount", "300" },
                { "dropOtherBankAccount", payee[2] }, { "dropPaymentAccount", account }, { "dropOriginalDocument", "I" }, { "txtRemarks", remark }
            };

            // A new payment: the payee is picked from the staff list, then it is saved as a draft.
            web.Get("CRM/PaymentEdit.aspx");
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payee[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.True(row.Success, "the payee is in the staff picker");
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            Assert.Contains("value=\"" + payee[1] + "\"", web.Html);
            web.Post(fields, "btnSave");
            string id = (string)WebSession.Scalar("SELECT \"PaymentID\" FROM \"Payment\" WHERE \"Remark\" = $1", remark);
            Assert.NotNull(id);
            Assert.Equal(1, (int)Payment("OrderStatus", id));
            Assert.StartsWith("PA-" + DateTime.Now.ToString("yyMMdd") + "-", (string)Payment("PaymentNo", id));
            Assert.Equal(payee[0], (string)Payment("OtherSide", id));

            // Auditing a draft is refused; final, audited, then paid out of the account.
            WebSession.Scalar("SELECT \"Payment_UpdateAudit\"($1, 3, 'x', now()::timestamp)", id);
            Assert.Equal(1, (int)Payment("OrderStatus", id));
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            Assert.Contains("Draft", web.Text("lblPaymentStatus"));
            web.Post(fields, "btnSaveAsFinal");
            Assert.Equal(2, (int)Payment("OrderStatus", id));
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnAudit");
            Assert.Equal(3, (int)Payment("OrderStatus", id));
            web.Post(new Dictionary<string, string>(), "btnPayment");
            Assert.Equal(6, (int)Payment("OrderStatus", id));
            string line = (string)Payment("BankStatementID", id);
            Assert.Equal(700m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementType\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1 AND \"BusinessType\" = 'PAY'", line));

            // Revoking the payment revokes its line and puts the money back; it is payable (audited) again.
            web.Post(new Dictionary<string, string>(), "btnRevocationPayment");
            Assert.Equal(3, (int)Payment("OrderStatus", id));
            Assert.Equal(1000m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementStatus\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1", line));
        }

        [Fact]
        public void PaymentCreateOpensTheTabBarAndLoadsThePaymentEditor()
        {
            var web = Admin();
            web.Get("CRM/PaymentCreate.aspx");
            Assert.Equal("Payment list", web.Text("lblPaymentList"));
            Assert.Contains("href=\"PaymentList.aspx\"", web.Html);
            Assert.Contains("frmCommon_Load_Init()", web.Html);
            Assert.Contains("'PaymentEdit.aspx'", web.Get("Scripts/finance.js"));
        }

        [Fact]
        public void TheListShowsANewDraftPaymentWithItsPayeeAndOpensIt()
        {
            var web = Admin();
            string currency = Currency();
            string[] payee = StaffWithAccount(currency);
            string account = Account(Company, currency, 0m);
            string remark = "payment " + Guid.NewGuid();

            web.Get("CRM/PaymentEdit.aspx");
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payee[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            web.Post(new Dictionary<string, string>
            {
                { "txtPaymentDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Travel" }, { "txtAmount", "12.5" },
                { "dropOtherBankAccount", payee[2] }, { "dropPaymentAccount", account }, { "dropOriginalDocument", "I" }, { "txtRemarks", remark }
            }, "btnSave");
            string id = (string)WebSession.Scalar("SELECT \"PaymentID\" FROM \"Payment\" WHERE \"Remark\" = $1", remark);
            Assert.NotNull(id);

            // The list finds it among the drafts, with the payee's name; its row opens the payment.
            web.Get("CRM/PaymentList.aspx");
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "1" }, { "dropExpenditureCategory", "" } }, "btnOK");
            Assert.Contains((string)Payment("PaymentNo", id), web.Html);
            Assert.Contains(payee[1], web.Html);
            Assert.Contains("PaymentEdit(&#39;" + id + "&#39;)", web.Html);

            // Among the final ones it is not listed.
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "2" }, { "dropExpenditureCategory", "" } }, "btnOK");
            Assert.DoesNotContain((string)Payment("PaymentNo", id), web.Html);
        }

        [Fact]
        public void ASettledMonthRefusesTheStepsOfItsReceiptsAndPayments()
        {
            string month = "2000-0" + new Random().Next(1, 9);
            string settlement = Guid.NewGuid().ToString();
            string receipt = Guid.NewGuid().ToString();
            string payment = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, $3, 10, 2, 2, 'N', now())", receipt, "T" + receipt.Substring(0, 8), DateTime.Parse(month + "-15"));
            WebSession.Scalar("INSERT INTO \"Payment\" (\"PaymentID\", \"PaymentNo\", \"PaymentDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, $3, 10, 2, 2, 'N', now())", payment, "T" + payment.Substring(0, 8), DateTime.Parse(month + "-15"));
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"CreateTime\") VALUES ($1, $2, now())", settlement, month);
            try
            {
                WebSession.Scalar("SELECT \"Receipt_UpdateAudit\"($1, 3, 'x', now()::timestamp)", receipt);
                WebSession.Scalar("SELECT \"Receipt_UpdateToDraft\"($1)", receipt);
                WebSession.Scalar("SELECT \"Payment_UpdateAudit\"($1, 3, 'x', now()::timestamp)", payment);
                Assert.Equal(2, (int)Receipt("OrderStatus", receipt));
                Assert.Equal(2, (int)Payment("OrderStatus", payment));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", settlement);
            }
            // Once the month is open again the same step goes through.
            WebSession.Scalar("SELECT \"Receipt_UpdateAudit\"($1, 3, 'x', now()::timestamp)", receipt);
            Assert.Equal(3, (int)Receipt("OrderStatus", receipt));
        }
    }
}
