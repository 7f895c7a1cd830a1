/*
 * Drives the finance pages under CRM/ through a signed-in WebSession and checks what they did by
 * reading and writing the database directly with WebSession.Scalar. Helpers build what a test
 * needs through the pages themselves: a currency or category in the data dictionary, a company
 * account, a staff member with an account of their own, a supplier's account, and draft receipts
 * and payments. Documents already in a given state, settlements and statement lines are inserted
 * by SQL or posted with finance_post_statement when only their effect matters. Receipt and payment
 * tests walk the status codes seen here (1 draft, 2 final, 3 audited, 5 received, 6 paid) and
 * check balances and statement lines after each step. Staff made by StaffWithAccount are collected
 * in staffMade and removed in Dispose, while hand-inserted settlements and documents are removed
 * in each test's finally block.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The finance pages under CRM/: bank accounts, receipts, payments, month-end and reports.</summary>
    public class FinanceTests : IDisposable
    {
        /// <summary>The staff members a test made (they fill the payer and payee pickers of every page).</summary>
        private readonly List<string> staffMade = new List<string>();

        /// <summary>Removes the staff members the test made, with their accounts; their documents stay.</summary>
        public void Dispose()
        {
            // xUnit creates a new instance of the class for each test and calls Dispose after it,
            // so this list only holds the staff members of the test that just ran. An empty list
            // deletes nothing.
            foreach (string staff in staffMade)
            {
                // The staff member's own accounts, whose ParentID is the staff id, are deleted
                // before the staff row itself. Receipts and payments that name the staff member
                // stay in the database.
                WebSession.Scalar("DELETE FROM \"BankAccount\" WHERE \"ParentID\" = $1", staff);
                WebSession.Scalar("DELETE FROM \"Staff\" WHERE \"StaffID\" = $1", staff);
            }
        }

        /// <summary>
        /// The ParentID an account saved on the company's BankAccountEdit page is expected to
        /// carry, as the first test checks. The staff helper also looks up a department under this
        /// parent.
        /// </summary>
        private const string Company = "00000000-0000-0000-0000-000000000000";

        /// <summary>The five language texts of a dictionary value as the basic-info pages take them: the text
        /// of language n (DataValue n) is marked "Ln".</summary>
        private static Dictionary<string, string> LanguageTexts(string text)
        {
            // Sequence 1 goes with every value. The five texts are keyed txtDataValue1 to
            // txtDataValue5, so for the text "X" language 3 gets "L3 X" and language 1 gets "L1
            // X".
            var fields = new Dictionary<string, string> { { "txtSequence", "1" } };
            for (int n = 1; n <= 5; n++) fields["txtDataValue" + n] = "L" + n + " " + text;
            return fields;
        }

        /// <summary>Adds a value of a data dictionary type (15 currency, 16 income category, 17 expenditure
        /// category) through the basic-info page; returns its id.</summary>
        private static string DictionaryValue(WebSession web, int type, string text)
        {
            // The type goes in the query string of the blank edit page, and the save post then
            // carries only the texts.
            web.Get("Administration/BasicInfoEdit.aspx?datatype=" + type);
            web.Post(LanguageTexts(text), "btnSave");
            // The new row is found again by its type and its language-3 text, so that text must be
            // unique within the type. Every caller adds a random part to make it so.
            return (string)WebSession.Scalar("SELECT \"ID\" FROM \"DataDictionary\" WHERE \"DataType\" = $1 AND \"DataValue3\" = $2", type, "L3 " + text);
        }

        /// <summary>A currency (type 15) for the account pages' list, made by the test.</summary>
        private static string Currency(WebSession web)
        {
            // Six hex digits of a new GUID follow "CUR", which keeps each test's currency text
            // apart, as the lookup by text in DictionaryValue requires.
            return DictionaryValue(web, 15, "CUR" + Guid.NewGuid().ToString("N").Substring(0, 6));
        }

        /// <summary>
        /// Builds the form of the company's account page: the given number and currency, the bank
        /// "Test Bank", a balance of 1500.50 and status 1. Tests change single entries of the
        /// returned dictionary before posting it.
        /// </summary>
        private static Dictionary<string, string> AccountFields(string number, string currency, bool corporate)
        {
            var fields = new Dictionary<string, string>
            {
                { "txtAccountNumber", number }, { "txtDepositBank", "Test Bank" }, { "txtCustomerName", "Test Company" },
                { "dropCurrency", currency }, { "txtAccountBalance", "1500.50" }, { "dropAccountStatus", "1" }, { "txtRemark", "made by a test" }
            };
            // The checkbox is sent only when ticked, as a browser does. Leaving the key out saves
            // a private (non-corporate) account.
            if (corporate) fields["chkCorporateAccount"] = "on";
            return fields;
        }

        [Fact]
        public void BankAccountIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            string currency = Currency(web);
            // Ten hex digits of a GUID make the account number unique, so the later queries by
            // number find only this account.
            string number = "ACC" + Guid.NewGuid().ToString("N").Substring(0, 10);

            web.Get("CRM/BankAccountEdit.aspx");
            // Opened without an id, the editor is in new mode, which shows in its title.
            Assert.Equal("New bank account", web.Text("lblBankAccountEditTitle"));
            web.Post(AccountFields(number, currency, true), "btnSave");
            // A successful save answers with a page that points back to the management list. The
            // stored row is then checked in the database.
            Assert.Contains("BankAccountManagement.aspx", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number);
            Assert.NotNull(id);
            // The posted text "1500.50" is stored as the decimal 1500.50, and the account is
            // placed under Company.
            Assert.Equal(1500.50m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            Assert.Equal(Company, (string)WebSession.Scalar("SELECT \"ParentID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));

            web.Get("CRM/BankAccountManagement.aspx");
            Assert.Contains(number, web.Html);
            // The row's edit link is HTML-encoded: &#39; is the apostrophe around the id in the
            // BankAccountEdit call.
            Assert.Contains("BankAccountEdit(&#39;" + id + "&#39;)", web.Html);

            web.Get("CRM/BankAccountEdit.aspx?id=" + id);
            // Opened with an id, the editor shows the stored record under a different title, with
            // the number field filled in.
            Assert.Equal("Bank account information", web.Text("lblBankAccountEditTitle"));
            Assert.Contains("value=\"" + number + "\"", web.Html);
            // The whole form is posted again with two entries changed, the bank and status 3. Both
            // changes are then read back from the row.
            var fields = AccountFields(number, currency, true);
            fields["txtDepositBank"] = "Other Bank";
            fields["dropAccountStatus"] = "3";
            web.Post(fields, "btnSave");
            Assert.Equal("Other Bank", (string)WebSession.Scalar("SELECT \"DepositBank\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            Assert.Equal(3, (int)WebSession.Scalar("SELECT \"AccountStatus\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));

            web.Get("CRM/BankAccountEdit.aspx?id=" + id);
            // The delete's confirm button is posted with no fields, and the row must be gone
            // afterwards.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
        }

        [Fact]
        public void BankAccountSaveChecksItsFieldsAndPrivateAccountsFollowTheSetting()
        {
            var web = Admin();
            string currency = Currency(web);
            string number = "ACC" + Guid.NewGuid().ToString("N").Substring(0, 10);

            // A balance that is not a number, or a missing bank, is refused; nothing is saved.
            web.Get("CRM/BankAccountEdit.aspx");
            // First refusal: every field is valid except the balance "abc", which brings up the
            // number message.
            var fields = AccountFields(number, currency, true);
            fields["txtAccountBalance"] = "abc";
            web.Post(fields, "btnSave");
            Assert.Contains("Please enter a number.", web.Html);
            // Second refusal: a fresh set of fields with an empty bank. After both posts, no
            // account carries the number.
            fields = AccountFields(number, currency, true);
            fields["txtDepositBank"] = "";
            web.Post(fields, "btnSave");
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number));

            // A private (non-corporate) account is saved but left out of the company's list while the
            // public setting does not enable private accounts.
            web.Get("CRM/BankAccountEdit.aspx");
            // The same number is posted again, now without the corporate box. Since the refused
            // posts left nothing behind, this is the only row with that number.
            web.Post(AccountFields(number, currency, false), "btnSave");
            Assert.NotNull(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number));
            web.Get("CRM/BankAccountManagement.aspx");
            // This holds only while the shared setting has EnablePrivateBankAccount off. The
            // profit chart test switches that setting and restores its earlier value in a finally
            // block.
            Assert.DoesNotContain(number, web.Html);
        }

        /// <summary>A staff member, added on the department's staff page, with a bank account of their own
        /// (the payer): { id, name, account }.</summary>
        private string[] StaffWithAccount(WebSession web, string currency)
        {
            // The name comes from Unique because the new staff id is found again by EmployeeName.
            string name = Unique("Payer");
            // The staff member is added to the first department (LIMIT 1) whose ParentID is
            // Company. Every field and button name on this page goes through Name with the session
            // instead of being written out.
            web.Get("HR/StaffEdit.aspx?depid=" + WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"ParentID\" = $1 LIMIT 1", Company));
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtStaffCode"), "F" + Guid.NewGuid().ToString("N").Substring(0, 8) }, { Name(web, "txtEmployeeName"), name },
                { Name(web, "dropGender"), "1" }, { Name(web, "txtEntryDate"), "2020/03/15" }, { Name(web, "dropEmployeeStatus"), "1" } }, Name(web, "btnSave"));
            string staff = (string)WebSession.Scalar("SELECT \"StaffID\" FROM \"Staff\" WHERE \"EmployeeName\" = $1", name);
            // The id is recorded before the account is added, so Dispose removes the staff member
            // even if a later step fails.
            staffMade.Add(staff);
            // Callers index the array: [0] is the staff id, [1] is the name the pickers and lists
            // show, and [2] is the id of the staff member's own account.
            return new[] { staff, name, OwnerAccount(web, staff, name, currency) };
        }

        private static string AccountNumbered(string number)
        {
            // Returns null when no account has the number, for instance after a refused save.
            return (string)WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number);
        }

        /// <summary>A company account with a starting balance, added on the bank account page.</summary>
        private static string Account(WebSession web, string currency, decimal balance)
        {
            string number = "ACC" + Guid.NewGuid().ToString("N").Substring(0, 10);
            web.Get("CRM/BankAccountEdit.aspx");
            var fields = AccountFields(number, currency, true);
            // The balance is written with the invariant culture, so 100m posts "100" and 1500.5m
            // posts "1500.5" with a point, whatever the machine's culture.
            fields["txtAccountBalance"] = balance.ToString(System.Globalization.CultureInfo.InvariantCulture);
            web.Post(fields, "btnSave");
            return AccountNumbered(number);
        }

        /// <summary>An account of a staff member or a supplier, added on its owner's account page.</summary>
        private static string OwnerAccount(WebSession web, string owner, string holder, string currency)
        {
            // An "OWN" prefix sets these owner accounts apart from the company's "ACC" ones. Ten
            // GUID hex digits keep the number unique for AccountNumbered.
            string number = "OWN" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The owner's id goes in pid. The page saves the account under that owner, as the
            // staff account test confirms through ParentID.
            web.Get("CRM/BankAccountEdit2.aspx?pid=" + owner);
            web.Post(new Dictionary<string, string> { { "txtAccountNumber", number }, { "txtDepositBank", "Test Bank" }, { "txtCustomerName", holder }, { "dropCurrency", currency } }, "btnSave");
            return AccountNumbered(number);
        }

        /// <summary>The number of an account.</summary>
        private static string NumberOf(string account)
        {
            return (string)WebSession.Scalar("SELECT \"AccountNumber\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account);
        }

        private static object Receipt(string column, string id)
        {
            // The column name goes inside the quoted identifier and the id goes in as a parameter.
            // The raw value comes back, null when no receipt has the id, and callers cast it to
            // int, string or decimal.
            return WebSession.Scalar("SELECT \"" + column + "\" FROM \"Receipt\" WHERE \"ReceiptID\" = $1", id);
        }

        /// <summary>Chooses the category of a sub-category in the page's category list (which refills the
        /// sub-category list) and adds both to the fields.</summary>
        private static void ChooseCategory(WebSession web, string list, string sub, Dictionary<string, string> fields)
        {
            // The sub-category's row in SubDictionary names its parent category in
            // DataDictionaryID.
            string category = (string)WebSession.Scalar("SELECT \"DataDictionaryID\" FROM \"SubDictionary\" WHERE \"ID\" = $1", sub);
            // A postback from the category list with the category chosen makes the page fill the
            // sub-category list for it. Only then is the save posted with both ids.
            web.PostBack(list + "Category", "", new Dictionary<string, string> { { list + "Category", category } });
            fields[list + "Category"] = category;
            fields[list + "Subcategory"] = sub;
        }

        /// <summary>Opens a new receipt, picks the staff payer in the picker (and the sub-category, if given)
        /// and saves it as a draft.</summary>
        private static string NewDraftReceipt(WebSession web, string[] payer, string account, string amount, string remark, string sub = null)
        {
            web.Get("CRM/ReceiptEdit.aspx");
            // Finds the payer's row in the staff picker: "GridViewClick2:" with the row number,
            // then anything up to the payer's name without crossing a </tr>, so the number belongs
            // to that name's row. Singleline lets the match span lines.
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payer[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.True(row.Success, "the payer is in the staff picker");
            // Posting the grid's click event for that row makes the page fill in the payer, whose
            // name then appears as a field value.
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            Assert.Contains("value=\"" + payer[1] + "\"", web.Html);
            // Today's date goes in as yyyy/MM/dd. The payer's own account is the other side, and
            // the company account is the one that receives.
            var fields = new Dictionary<string, string>
            {
                { "txtReceiptDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Refund" }, { "txtAmount", amount },
                { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark }
            };
            // A category is chosen only when a sub-category is given. Its postback comes after the
            // payer is picked and before the save.
            if (sub != null) ChooseCategory(web, "dropIncome", sub, fields);
            web.Post(fields, "btnSave");
            Assert.Contains("ReceiptList.aspx", web.Html);
            // Every caller puts a new GUID or tag in the remark, so it finds this receipt alone.
            return (string)WebSession.Scalar("SELECT \"ReceiptID\" FROM \"Receipt\" WHERE \"Remark\" = $1", remark);
        }

        [Fact]
        public void ReceiptGoesFromDraftToFinalAuditedAndReceivedAndIsListed()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] payer = StaffWithAccount(web, currency);
            // The account starts at 100, so the receiving below must leave 100 + 250.75 = 350.75.
            string account = Account(web, currency, 100m);
            string remark = "receipt " + Guid.NewGuid();

            string id = NewDraftReceipt(web, payer, account, "250.75", remark);
            Assert.NotNull(id);
            // A new save is a draft (status 1), numbered "RE-", today's yyMMdd and a dash. A staff
            // payer is stored with CustomerClass 2.
            Assert.Equal(1, (int)Receipt("OrderStatus", id));
            Assert.StartsWith("RE-" + DateTime.Now.ToString("yyMMdd") + "-", (string)Receipt("ReceiptNo", id));
            Assert.Equal(payer[0], (string)Receipt("Payer", id));
            Assert.Equal(2, (int)Receipt("CustomerClass", id));

            // The list finds it among the drafts, with the payer's name; it opens from its row.
            web.Get("CRM/ReceiptList.aspx");
            // Searches from yesterday to today among drafts (status 1), with no income category
            // chosen.
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "1" }, { "dropIncomeCategory", "" } }, "btnOK");
            Assert.Contains((string)Receipt("ReceiptNo", id), web.Html);
            Assert.Contains(payer[1], web.Html);
            Assert.Contains("ReceiptEdit(&#39;" + id + "&#39;)", web.Html);

            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.Contains("Draft", web.Text("lblReceiptStatus"));
            Assert.Contains("value=\"" + payer[1] + "\"", web.Html);
            // Saving as final posts the form again with the same values, and the status becomes 2.
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "250.75" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            Assert.Equal(2, (int)Receipt("OrderStatus", id));
            Assert.Contains("Final", web.Text("lblReceiptStatus"));

            // The audit needs no fields and moves the status from 2 to 3.
            web.Post(new Dictionary<string, string>(), "btnAudit");
            Assert.Equal(3, (int)Receipt("OrderStatus", id));
            Assert.Contains("Audited", web.Text("lblReceiptStatus"));

            // Receiving moves the status to 5 and writes a statement line, whose id the receipt
            // keeps in BankStatementID.
            web.Post(new Dictionary<string, string>(), "btnReceiving");
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            string line = (string)Receipt("BankStatementID", id);
            Assert.NotNull(line);
            Assert.Equal(350.75m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            // The line is found only if it has this amount, the income type (BankStatementType
            // true), business type REC and this receipt as its business.
            Assert.Equal(250.75m, (decimal)WebSession.Scalar("SELECT \"Amount\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1 AND \"BankStatementType\" AND \"BusinessType\" = 'REC' AND \"BusinessID\" = $2", line, id));
            // Once the receipt is received, its page no longer has the receiving button.
            Assert.Null(web.Text("btnReceiving"));
        }

        [Fact]
        public void ReceiptStepsFollowItsStatusAndUndoingTheReceivingTakesTheMoneyBack()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] payer = StaffWithAccount(web, currency);
            // The account starts at 0 so that each receiving and undo can be read straight off the
            // balance.
            string account = Account(web, currency, 0m);
            string remark = "receipt " + Guid.NewGuid();
            string id = NewDraftReceipt(web, payer, account, "40", remark);

            // From a draft only "final" goes: auditing, receiving or a step back to draft change nothing.
            WebSession.Scalar("SELECT \"Receipt_UpdateAudit\"($1, 3, 'x', now()::timestamp)", id);
            // The stored functions are called directly with steps that cannot follow a draft: an
            // audit to 3, and a receiving to 5 with 40 on the account. The status stays 1, and the
            // page offers neither button.
            WebSession.Scalar("SELECT \"Receipt_UpdateReceiving\"($1, 5, 'x', now()::timestamp, $2, 40, now()::timestamp, '', 'x')", id, account);
            Assert.Equal(1, (int)Receipt("OrderStatus", id));
            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.DoesNotContain("name=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("name=\"btnReceiving\"", web.Html);

            // A final receipt goes back to draft; it is no longer rewritten by a save once final.
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "40" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            // A direct update of the final receipt with amount 999 does not take effect: the
            // amount read back is still 40.
            WebSession.Scalar("SELECT \"Receipt_Update\"($1, 'X', now()::timestamp, '', '', 999, '', '', $2, 1, '', now()::timestamp, '', now()::timestamp, '', 2, '', 'N', '', now()::timestamp)", id, remark);
            Assert.Equal(40m, (decimal)Receipt("Amount", id));
            // Going back to draft takes the final receipt from 2 to 1.
            web.Post(new Dictionary<string, string>(), "btnRestoreToDraft");
            Assert.Equal(1, (int)Receipt("OrderStatus", id));

            // Final, audited, back to final by the undo of the audit, audited again and received.
            web.Post(new Dictionary<string, string> { { "comboAbstract", "Refund" }, { "txtAmount", "40" }, { "dropOtherBankAccount", payer[2] }, { "dropAccountReceivable", account }, { "dropOriginalDocument", "R" }, { "txtRemarks", remark } }, "btnSaveAsFinal");
            // The audit moves 2 to 3, and its undo brings the receipt back to 2.
            web.Post(new Dictionary<string, string>(), "btnAudit");
            web.Post(new Dictionary<string, string>(), "btnAntiaudit");
            Assert.Equal(2, (int)Receipt("OrderStatus", id));
            web.Post(new Dictionary<string, string>(), "btnAudit");
            // Received again after a second audit, which leaves the balance at 0 + 40 = 40.
            web.Post(new Dictionary<string, string>(), "btnReceiving");
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            string line = (string)Receipt("BankStatementID", id);
            Assert.Equal(40m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));

            // Undoing the receiving revokes the account's latest line and takes the amount back out.
            web.Post(new Dictionary<string, string>(), "btnAntireceiving");
            // Undoing the receiving returns the status to 3 (audited), brings the balance to 40 -
            // 40 = 0, and marks the line revoked (BankStatementStatus false).
            Assert.Equal(3, (int)Receipt("OrderStatus", id));
            Assert.Equal(0m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementStatus\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1", line));

            // Received again, then another line on the account: the undo is refused (not the last record).
            web.Post(new Dictionary<string, string>(), "btnReceiving");
            // After the receipt is received again at 40, a 5 income line is posted straight onto
            // the account. The receipt's line is then no longer the account's latest.
            WebSession.Scalar("SELECT finance_post_statement($1, 5, true, 'REC', 'other', now()::timestamp, 'x', 'x')", account);
            web.Get("CRM/ReceiptEdit.aspx?id=" + id);
            Assert.DoesNotContain("name=\"btnAntireceiving\"", web.Html);
            // A direct undo with status 3 is refused as well: the receipt stays received (5), and
            // the balance is 40 + 5 = 45.
            WebSession.Scalar("SELECT \"Receipt_UpdateReceiving\"($1, 3, 'x', now()::timestamp, $2, 40, now()::timestamp, '', 'x')", id, account);
            Assert.Equal(5, (int)Receipt("OrderStatus", id));
            Assert.Equal(45m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
        }

        private static object Payment(string column, string id)
        {
            // Follows the same pattern as Receipt, for the Payment table and its PaymentID.
            return WebSession.Scalar("SELECT \"" + column + "\" FROM \"Payment\" WHERE \"PaymentID\" = $1", id);
        }

        [Fact]
        public void PaymentGoesFromDraftToFinalAuditedPaidAndRevoked()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] payee = StaffWithAccount(web, currency);
            // The account starts at 1000, so paying 300 leaves 700 and revoking the payment brings
            // it back to 1000.
            string account = Account(web, currency, 1000m);
            string remark = "payment " + Guid.NewGuid();
            // The same fields serve both the draft save and the final save below.
            var fields = new Dictionary<string, string>
            {
                { "txtPaymentDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Travel" }, { "txtAmount", "300" },
                { "dropOtherBankAccount", payee[2] }, { "dropPaymentAccount", account }, { "dropOriginalDocument", "I" }, { "txtRemarks", remark }
            };

            // A new payment: the payee is picked from the staff list, then it is saved as a draft.
            web.Get("CRM/PaymentEdit.aspx");
            // Finds the payee's row in the staff picker the same way NewDraftReceipt finds the
            // payer's.
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payee[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.True(row.Success, "the payee is in the staff picker");
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            Assert.Contains("value=\"" + payee[1] + "\"", web.Html);
            web.Post(fields, "btnSave");
            string id = (string)WebSession.Scalar("SELECT \"PaymentID\" FROM \"Payment\" WHERE \"Remark\" = $1", remark);
            Assert.NotNull(id);
            Assert.Equal(1, (int)Payment("OrderStatus", id));
            // Payments are numbered "PA-" with today's yyMMdd, and the picked staff member is
            // stored in OtherSide.
            Assert.StartsWith("PA-" + DateTime.Now.ToString("yyMMdd") + "-", (string)Payment("PaymentNo", id));
            Assert.Equal(payee[0], (string)Payment("OtherSide", id));

            // Auditing a draft is refused; final, audited, then paid out of the account.
            WebSession.Scalar("SELECT \"Payment_UpdateAudit\"($1, 3, 'x', now()::timestamp)", id);
            // The direct audit call just before leaves the draft at status 1.
            Assert.Equal(1, (int)Payment("OrderStatus", id));
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            Assert.Contains("Draft", web.Text("lblPaymentStatus"));
            // The final save gives status 2, and the page is opened again before the audit is
            // posted.
            web.Post(fields, "btnSaveAsFinal");
            Assert.Equal(2, (int)Payment("OrderStatus", id));
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnAudit");
            Assert.Equal(3, (int)Payment("OrderStatus", id));
            // Paying moves the status from 3 to 6 and writes an expense line: BankStatementType
            // false, business type PAY.
            web.Post(new Dictionary<string, string>(), "btnPayment");
            Assert.Equal(6, (int)Payment("OrderStatus", id));
            string line = (string)Payment("BankStatementID", id);
            Assert.Equal(700m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementType\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1 AND \"BusinessType\" = 'PAY'", line));

            // Revoking the payment revokes its line and puts the money back; it is payable (audited) again.
            web.Post(new Dictionary<string, string>(), "btnRevocationPayment");
            // The revocation takes the payment back to 3, returns the balance to 1000 and marks
            // its line revoked.
            Assert.Equal(3, (int)Payment("OrderStatus", id));
            Assert.Equal(1000m, (decimal)WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
            Assert.False((bool)WebSession.Scalar("SELECT \"BankStatementStatus\" FROM \"BankStatement\" WHERE \"BankStatementID\" = $1", line));
        }

        [Fact]
        public void PaymentCreateOpensTheTabBarAndLoadsThePaymentEditor()
        {
            var web = Admin();
            // PaymentCreate is a frame page with a tab linking to the list and an init script. The
            // finance.js script names PaymentEdit.aspx.
            web.Get("CRM/PaymentCreate.aspx");
            Assert.Equal("Payment list", web.Text("lblPaymentList"));
            Assert.Contains("href=\"PaymentList.aspx\"", web.Html);
            Assert.Contains("frmCommon_Load_Init()", web.Html);
            // web.Get returns the response body, here the script's text.
            Assert.Contains("'PaymentEdit.aspx'", web.Get("Scripts/finance.js"));
        }

        [Fact]
        public void TheListShowsANewDraftPaymentWithItsPayeeAndOpensIt()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] payee = StaffWithAccount(web, currency);
            string account = Account(web, currency, 0m);
            string remark = "payment " + Guid.NewGuid();

            web.Get("CRM/PaymentEdit.aspx");
            // The staff picker row is found and clicked the same way as in NewDraftReceipt.
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, "GridViewClick2:(\\d+)[^>]*>(?:(?!</tr>).)*" + payee[1], System.Text.RegularExpressions.RegexOptions.Singleline);
            web.PostBack("__Page", "GridViewClick2:" + row.Groups[1].Value);
            // An amount of 12.5 with today's date. The GUID remark finds the row again.
            web.Post(new Dictionary<string, string>
            {
                { "txtPaymentDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Travel" }, { "txtAmount", "12.5" },
                { "dropOtherBankAccount", payee[2] }, { "dropPaymentAccount", account }, { "dropOriginalDocument", "I" }, { "txtRemarks", remark }
            }, "btnSave");
            string id = (string)WebSession.Scalar("SELECT \"PaymentID\" FROM \"Payment\" WHERE \"Remark\" = $1", remark);
            Assert.NotNull(id);

            // The list finds it among the drafts, with the payee's name; its row opens the payment.
            web.Get("CRM/PaymentList.aspx");
            // Searches drafts (status 1) from yesterday to today, with no expenditure category.
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "1" }, { "dropExpenditureCategory", "" } }, "btnOK");
            Assert.Contains((string)Payment("PaymentNo", id), web.Html);
            Assert.Contains(payee[1], web.Html);
            Assert.Contains("PaymentEdit(&#39;" + id + "&#39;)", web.Html);

            // Among the final ones it is not listed.
            web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "2" }, { "dropExpenditureCategory", "" } }, "btnOK");
            // The same range with status 2 (final) leaves the draft out.
            Assert.DoesNotContain((string)Payment("PaymentNo", id), web.Html);
        }

        /// <summary>The fields of a new payment of today to the payee's account out of the company's.</summary>
        private static Dictionary<string, string> PaymentFields(string payee, string payeeAccount, string account, string amount, string remark)
        {
            // Unlike the form of the first payment test, this one also fills txtOtherSide with the
            // payee's name.
            return new Dictionary<string, string>
            {
                { "txtPaymentDate", DateTime.Now.ToString("yyyy/MM/dd") }, { "comboAbstract", "Goods" }, { "txtAmount", amount }, { "txtOtherSide", payee },
                { "dropOtherBankAccount", payeeAccount }, { "dropPaymentAccount", account }, { "dropOriginalDocument", "I" }, { "txtRemarks", remark }
            };
        }

        /// <summary>Opens a new payment, picks the payee in the picker (a supplier found by its name, or a
        /// staff member) and the sub-category, and saves it as a draft with the fields; returns its id.</summary>
        private static string NewDraftPayment(WebSession web, string payee, bool supplier, string sub, Dictionary<string, string> fields)
        {
            web.Get("CRM/PaymentEdit.aspx");
            // A supplier must first be searched by name, which fills the supplier grid
            // (GridViewClick). Staff members are in the other grid (GridViewClick2) from the
            // start.
            if (supplier) web.Post(new Dictionary<string, string> { { "txtKeywords", payee } }, "btnSearch");
            string click = supplier ? "GridViewClick:" : "GridViewClick2:";
            // The row number is taken from the picker row that contains the payee's name, as in
            // NewDraftReceipt.
            var row = System.Text.RegularExpressions.Regex.Match(web.Html, click + "(\\d+)[^>]*>(?:(?!</tr>).)*" + payee, System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.True(row.Success, "the payee is in the picker");
            web.PostBack("__Page", click + row.Groups[1].Value);
            // The expenditure category postback comes after the payee is chosen and before the
            // save.
            ChooseCategory(web, "dropExpenditure", sub, fields);
            web.Post(fields, "btnSave");
            // The payment is found by its remark, which callers make unique.
            return (string)WebSession.Scalar("SELECT \"PaymentID\" FROM \"Payment\" WHERE \"Remark\" = $1", fields["txtRemarks"]);
        }

        /// <summary>Searches a receipt or payment list for this week's documents of any status.</summary>
        private static string SearchList(WebSession web, string list, string categoryList)
        {
            web.Get(list);
            // Status 0 and an empty category mean any status and any category. Post returns the
            // result page's HTML.
            return web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") }, { "dropOrderStatus", "0" }, { categoryList, "" } }, "btnOK");
        }

        [Fact]
        public void TheReceiptAndPaymentListsShowTheCategoriesInTheSessionsLanguage()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] staff = StaffWithAccount(web, currency);
            string account = Account(web, currency, 100m);
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // One draft receipt in a new income sub-category and one draft payment in a new
            // expenditure sub-category, both named with the same tag.
            NewDraftReceipt(web, staff, account, "10", "receipt " + tag, Subcategory(web, 16, "in " + tag));
            Assert.NotNull(NewDraftPayment(web, staff[1], false, Subcategory(web, 17, "out " + tag), PaymentFields(staff[1], staff[2], account, "10", "payment " + tag)));

            // Each sign-in language reads its own text: English (3) DataValue3, Simplified Chinese (1) DataValue1.
            foreach (string language in new[] { "3", "1" })
            {
                // Each language gets a fresh session signed in as admin with ddlLanguage set, so
                // the lists read that language's texts.
                var session = new WebSession();
                session.Get("Login.aspx");
                session.Post(new Dictionary<string, string> { { "txtUserCode", "admin" }, { "txtPassword", "admin" }, { "ddlLanguage", language } }, "btnSignin");
                // The list cell holds the category text of the sign-in language: for "3" it is "L3
                // Cat in " and the tag, for "1" it is "L1 Cat in " and the tag.
                Assert.Contains("<td>L" + language + " Cat in " + tag + "</td>", SearchList(session, "CRM/ReceiptList.aspx", "dropIncomeCategory"));
                Assert.Contains("<td>L" + language + " Cat out " + tag + "</td>", SearchList(session, "CRM/PaymentList.aspx", "dropExpenditureCategory"));
            }
        }

        [Fact]
        public void APaymentToASupplierNamesTheSupplierInTheListAndTheExpenditureDetail()
        {
            var web = Admin();
            string currency = Currency(web);
            // The account holds 1000, and the 75 payment is paid out of it.
            string account = Account(web, currency, 1000m);
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string sub = Subcategory(web, 17, "goods " + tag);

            // The supplier is added on the customer page, its account on the supplier's account page.
            string name = Unique("Supplier");
            web.Get("CRM/CustomerSupplierEdit.aspx?type=2");
            // type=2 goes in the query and the supplier box is ticked. The customer is found again
            // by its code, "S" plus the tag.
            web.Post(new Dictionary<string, string> { { Name(web, "txtCustomerCode"), "S" + tag }, { Name(web, "txtCustomerName"), name }, { Name(web, "chkSupplier"), "on" } }, Name(web, "btnSave"));
            string supplier = (string)WebSession.Scalar("SELECT \"CustomerID\" FROM \"Customer\" WHERE \"CustomerCode\" = $1", "S" + tag);
            // The supplier's own account is added on its account page and becomes the payment's
            // other-side account.
            var fields = PaymentFields(name, OwnerAccount(web, supplier, name, currency), account, "75", "payment " + tag);
            string id = NewDraftPayment(web, name, true, sub, fields);
            // A supplier payee is stored with its customer id in OtherSide and CustomerClass 1,
            // where a staff payee gets 2.
            Assert.Equal(supplier, (string)Payment("OtherSide", id));
            Assert.Equal(1, (int)Payment("CustomerClass", id));

            // Paid, it is listed, and detailed under its sub-category, with the supplier's name.
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            web.Post(fields, "btnSaveAsFinal");
            web.Get("CRM/PaymentEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnAudit");
            web.Post(new Dictionary<string, string>(), "btnPayment");
            Assert.Equal(6, (int)Payment("OrderStatus", id));
            // The list of any status shows the supplier's name in a cell of its own.
            Assert.Contains("<td>" + name + "</td>", SearchList(web, "CRM/PaymentList.aspx", "dropExpenditureCategory"));
            DateTime next = DateTime.Now.AddMonths(1);
            // The sub-category's detail, covering this month to next month, lists the payment
            // number and the supplier's name.
            web.Get("CRM/IncomeExpenditureList.aspx?id=" + sub + "&year1=" + DateTime.Now.Year + "&month1=" + DateTime.Now.Month + "&year2=" + next.Year + "&month2=" + next.Month);
            Assert.Contains((string)Payment("PaymentNo", id), web.Html);
            Assert.Contains(name, web.Html);
        }

        [Fact]
        public void ASettledMonthRefusesTheStepsOfItsReceiptsAndPayments()
        {
            // Next(1, 9) gives 1 to 8, so the month is one of months 01 to 08 of 2000. Each
            // document is dated the 15th of it.
            string month = "2000-0" + new Random().Next(1, 9);
            string settlement = Guid.NewGuid().ToString();
            string receipt = Guid.NewGuid().ToString();
            string payment = Guid.NewGuid().ToString();
            // Both documents go in as final (status 2), so an audit would be allowed if their
            // month were open.
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, $3, 10, 2, 2, 'N', now())", receipt, "T" + receipt.Substring(0, 8), DateTime.Parse(month + "-15"));
            WebSession.Scalar("INSERT INTO \"Payment\" (\"PaymentID\", \"PaymentNo\", \"PaymentDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, $3, 10, 2, 2, 'N', now())", payment, "T" + payment.Substring(0, 8), DateTime.Parse(month + "-15"));
            // The settlement of the month is just this MonthlySettlement row with the target
            // month.
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"CreateTime\") VALUES ($1, $2, now())", settlement, month);
            // The finally block removes the settlement even when an assertion fails, so the month
            // does not stay settled.
            try
            {
                // The receipt's audit and step back to draft, and the payment's audit, are each
                // refused: both documents stay at 2.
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
            // With the settlement gone, the same audit call moves the receipt to 3.
            Assert.Equal(3, (int)Receipt("OrderStatus", receipt));
        }
            [Fact]
        public void TheCashJournalListsAnAccountsLinesAndALineJumpsToItsDocument()
        {
            // The journal's controls sit in a tab of TabContainer1, so their posted names carry
            // this prefix.
            const string J = "TabContainer1$tpTransactionRecord$";
            var web = Admin();
            string currency = Currency(web);
            // The account starts at 100.
            string account = Account(web, currency, 100m);
            string receipt = Guid.NewGuid().ToString();
            string receiptNo = "T" + receipt.Substring(0, 8);
            // The receipt is inserted already received (5) at 25.5, so the line can link to it.
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, now(), 25.5, 5, 2, 'N', now())", receipt, receiptNo);
            // Posts a 25.5 income line of type REC, with this receipt as its business and "Journal
            // payer" as the name shown. The call returns the line's id.
            string line = (string)WebSession.Scalar("SELECT finance_post_statement($1, 25.5, true, 'REC', $2, now()::timestamp, 'Journal payer', $3)", account, receipt, "93b35c21-cbbe-465f-84fe-a06db03d0143");
            // A 7 expense line with no business, which is revoked by the next call.
            string revoked = (string)WebSession.Scalar("SELECT finance_post_statement($1, 7, false, 'PAY', '', now()::timestamp, 'Journal payee', 'x')", account);
            WebSession.Scalar("SELECT finance_revoke_statement($1, 'x', now()::timestamp)", revoked);

            // The journal of the account for today: both lines, the income and the revoked expense.
            web.Get("CRM/BankStatementsManagement.aspx");
            // The account appears among the journal's account choices.
            Assert.Contains("value=\"" + account + "\"", web.Html);
            web.Post(new Dictionary<string, string> { { J + "dropAccount", account }, { J + "txtStartTime", DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") }, { J + "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") } }, J + "btnOK");
            Assert.Contains("Journal payer", web.Html);
            Assert.Contains("Journal payee", web.Html);
            // 125.5 is 100 + 25.5: the revoked 7 does not count against the account.
            Assert.Contains("125.5", web.Html);
            Assert.Contains("Revoked", web.Html);
            Assert.Contains("BankStatementEdit(&#39;" + line + "&#39;)", web.Html);

            // A day with no lines shows the no-data note.
            web.Post(new Dictionary<string, string> { { J + "dropAccount", account }, { J + "txtStartTime", "2001/01/01" }, { J + "txtEndTime", "2001/01/02" } }, J + "btnOK");
            // A range of days in 2001 holds none of today's lines.
            Assert.DoesNotContain("Journal payer", web.Html);

            // The line's page names the account, the amount and links the receipt it came from.
            web.Get("CRM/BankStatementEdit.aspx?id=" + line);
            // The line's page shows the account's number, 25.5 under revenue, and the status
            // Normal.
            Assert.Contains(NumberOf(account), web.Text("lblBankAccountValue"));
            Assert.Equal("25.5", web.Text("lblRevenueAmountValue"));
            Assert.Equal("Normal", web.Text("lblBankStatementStatusValue"));
            // The line links to the receipt named as its business, which is shown by its number.
            Assert.Contains("href=\"ReceiptEdit.aspx?id=" + receipt + "\"", web.Html);
            Assert.Contains(receiptNo, web.Html);
            web.Get("CRM/BankStatementEdit.aspx?id=" + revoked);
            Assert.Equal("Revoked", web.Text("lblBankStatementStatusValue"));

            // A salary's line links its payroll sheet, named by month and employee.
            string[] staff = StaffWithAccount(web, currency);
            // The salary is inserted paid and audited, out of the account, for the staff member
            // just made.
            string salary = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"Salary\" (\"SalaryID\", \"SalaryMonth\", \"StaffID\", \"RealWages\", \"PaymentStatus\", \"PaymentDate\", \"PaymentAccount\", \"AuditStatus\", \"CreateTime\") VALUES ($1, '2001-02', $2, 9, true, now(), $3, true, now())", salary, staff[0], account);
            // A 9 expense line of type SAL, with the salary as its business and the staff member's
            // name as the name shown.
            string wages = (string)WebSession.Scalar("SELECT finance_post_statement($1, 9, false, 'SAL', $2, now()::timestamp, $3, 'x')", account, salary, staff[1]);
            web.Get("CRM/BankStatementEdit.aspx?id=" + wages);
            Assert.Equal("9", web.Text("lblExpenditureAmountValue"));
            // A SAL line links to the payroll page under HR and is labelled by salary month and
            // employee name.
            Assert.Contains("href=\"../HR/PayrollEdit.aspx?id=" + salary + "\"", web.Html);
            Assert.Contains("2001-02 " + staff[1], web.Html);
        }
            /// <summary>A month long before any other test's documents ("yyyy-MM"), with no settlement yet.</summary>
        private static string OldMonth()
        {
            var random = new Random();
            // Next(0, 40) gives the years 1950 to 1989, and Next(1, 12) gives months 1 to 11,
            // padded to two digits, for example "1973-04".
            return (1950 + random.Next(0, 40)) + "-" + random.Next(1, 12).ToString("00");
        }

        private static string NextMonth(string month)
        {
            // Adds one month starting from the first day, so "1989-11" gives "1989-12" and a
            // December rolls over into January of the next year.
            return DateTime.Parse(month + "-01").AddMonths(1).ToString("yyyy-MM");
        }

        [Fact]
        public void AMonthIsSettledOnceItsDocumentsAreFinishedAndReopened()
        {
            var web = Admin();
            string month = OldMonth();
            // A new account starting at 0 serves both documents.
            string account = Account(web, Currency(web), 0m);
            string receipt = Guid.NewGuid().ToString();
            string payment = Guid.NewGuid().ToString();
            // No settlement may exist beforehand, because the month the page proposes depends on
            // what is already settled.
            Assert.Equal(0L, (long)WebSession.Scalar("SELECT count(*) FROM \"MonthlySettlement\""));
            // A final receipt of 80 on the 10th and a paid payment of 30 on the 12th of the old
            // month, both on the new account.
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"AccountReceivable\", \"CreateTime\") VALUES ($1, $2, $3, 80, 2, 2, 'N', $4, now())", receipt, "T" + receipt.Substring(0, 8), DateTime.Parse(month + "-10"), account);
            WebSession.Scalar("INSERT INTO \"Payment\" (\"PaymentID\", \"PaymentNo\", \"PaymentDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"PaymentAccount\", \"CreateTime\") VALUES ($1, $2, $3, 30, 6, 2, 'N', $4, now())", payment, "T" + payment.Substring(0, 8), DateTime.Parse(month + "-12"), account);
            try
            {
                // The first month with documents is proposed; its unfinished receipt keeps it open.
                web.Get("CRM/MonthlySettlementEdit.aspx");
                Assert.Contains("value=\"" + month + "\"", web.Html);
                // The notice counts exactly one unfinished receipt. Once that receipt is received
                // the word disappears, so the payment at 6 is not counted as unfinished.
                Assert.Contains("Unfinished receipts:1<br", web.Html);
                Assert.DoesNotContain("name=\"btnMonthlySettlement\"", web.Html);

                // Received, the month settles with what its documents hold.
                WebSession.Scalar("UPDATE \"Receipt\" SET \"OrderStatus\" = 5 WHERE \"ReceiptID\" = $1", receipt);
                web.Get("CRM/MonthlySettlementEdit.aspx");
                Assert.DoesNotContain("Unfinished", web.Html);
                // Posting the month settles it. The income 80 and expenditure 30 are taken from
                // the two documents.
                web.Post(new Dictionary<string, string> { { "txtMonth", month } }, "btnMonthlySettlement");
                Assert.Contains("MonthlySettlement.aspx", web.Html);
                string id = (string)WebSession.Scalar("SELECT \"MonthlySettlementID\" FROM \"MonthlySettlement\" WHERE \"TargetMonth\" = $1", month);
                Assert.NotNull(id);
                Assert.Equal(80m, (decimal)WebSession.Scalar("SELECT \"Income\" FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", id));
                Assert.Equal(30m, (decimal)WebSession.Scalar("SELECT \"Expenditure\" FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", id));

                // The list shows it and opens it; the next settlement proposes the following month.
                web.Get("CRM/MonthlySettlement.aspx");
                Assert.Contains(month, web.Html);
                Assert.Contains("MonthlySettlementEdit(&#39;" + id + "&#39;)", web.Html);
                web.Get("CRM/MonthlySettlementEdit.aspx");
                // With the month settled, the proposal moves on to NextMonth(month).
                Assert.Contains("value=\"" + NextMonth(month) + "\"", web.Html);

                // Reopened from its page, the month is open again.
                web.Get("CRM/MonthlySettlementEdit.aspx?id=" + id);
                Assert.Contains("value=\"" + month + "\"", web.Html);
                Assert.Contains("Administrator", web.Text("lblCreatorValue"));
                // A saved settlement's page has no settle button. Its reopen confirmation is
                // btnAntimonthlySettlementTrue, which deletes the row.
                Assert.DoesNotContain("name=\"btnMonthlySettlement\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAntimonthlySettlementTrue");
                Assert.Null(WebSession.Scalar("SELECT \"MonthlySettlementID\" FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", id));
            }
            finally
            {
                // Both the month and the next are removed in case a next-month settlement was
                // made, and the hand-made documents are removed too.
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"TargetMonth\" IN ($1, $2)", month, NextMonth(month));
                WebSession.Scalar("DELETE FROM \"Receipt\" WHERE \"ReceiptID\" = $1", receipt);
                WebSession.Scalar("DELETE FROM \"Payment\" WHERE \"PaymentID\" = $1", payment);
            }
        }

        [Fact]
        public void OnlyTheLatestSettledMonthCanBeReopenedAndItsDocumentsStayClosed()
        {
            var web = Admin();
            string month = OldMonth();
            string older = Guid.NewGuid().ToString();
            string latest = Guid.NewGuid().ToString();
            string receipt = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"CreateTime\") VALUES ($1, $2, $3, 10, 2, 2, 'N', now())", receipt, "T" + receipt.Substring(0, 8), DateTime.Parse(month + "-15"));
            // Two consecutive settled months, the later of which is the latest settlement.
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"Creator\", \"CreateTime\") VALUES ($1, $2, '93b35c21-cbbe-465f-84fe-a06db03d0143', now())", older, month);
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"Creator\", \"CreateTime\") VALUES ($1, $2, '93b35c21-cbbe-465f-84fe-a06db03d0143', now())", latest, NextMonth(month));
            try
            {
                // The older month's page hides its reopen button; the latest one's shows it.
                web.Get("CRM/MonthlySettlementEdit.aspx?id=" + older);
                // The reopen button must be hidden by display:none, whichever side of its id the
                // style sits on within the tag.
                Assert.Matches("id=\"btnAntimonthlySettlement\"[^>]*display:none|display:none[^>]*id=\"btnAntimonthlySettlement\"", web.Html);
                web.Get("CRM/MonthlySettlementEdit.aspx?id=" + latest);
                Assert.DoesNotMatch("id=\"btnAntimonthlySettlement\"[^>]*display:none|display:none[^>]*id=\"btnAntimonthlySettlement\"", web.Html);

                // While settled, the month's receipt takes no step; a page without an id of a month
                // that does not exist says so.
                WebSession.Scalar("SELECT \"Receipt_UpdateAudit\"($1, 3, 'x', now()::timestamp)", receipt);
                // The audit just called on the receipt in the settled older month is refused, and
                // it stays at 2.
                Assert.Equal(2, (int)Receipt("OrderStatus", receipt));
                // An id that matches no settlement gives the missing-record title.
                web.Get("CRM/MonthlySettlementEdit.aspx?id=" + Guid.NewGuid());
                Assert.Equal("The record does not exist.", web.Text("lblMonthlySettlementEditTitle"));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" IN ($1, $2)", older, latest);
                WebSession.Scalar("DELETE FROM \"Receipt\" WHERE \"ReceiptID\" = $1", receipt);
            }
        }

        [Fact]
        public void SettledMonthIsListedAndTheCreatorFilterLeavesItOutForAnotherName()
        {
            var web = Admin();
            string month = OldMonth();
            string settlement = Guid.NewGuid().ToString();
            // Income 500 and expenditure 200, so the list shows a profit of 500 - 200 = 300.
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"Income\", \"Expenditure\", \"Creator\", \"CreateTime\") VALUES ($1, $2, 500, 200, '93b35c21-cbbe-465f-84fe-a06db03d0143', now())", settlement, month);
            try
            {
                // The month-end page holds the list in a tab of its own.
                web.Get("CRM/MonthlySettlement.aspx");
                Assert.Contains(">Monthly settlement list<", web.Html);
                Assert.Contains("src=\"MonthlySettlementList.aspx\"", web.Html);

                // The month's range and part of its creator's name in another case find it, with its profit.
                web.Get("CRM/MonthlySettlementList.aspx");
                // Day 1 to day 28 lies inside any month, so the range covers this month alone.
                // "ADMINIS" is the creator filter.
                web.Post(new Dictionary<string, string> { { "txtMonthFrom", month + "-1" }, { "txtMonthTo", month + "-28" }, { "txtMonthlySettlementCreator", "ADMINIS" } }, "btnOK");
                Assert.Contains(">" + month + "<", web.Html);
                // 300 is 500 - 200.
                Assert.Contains(">300<", web.Html);
                Assert.Contains("ShowDetail(&#39;" + settlement + "&#39;)", web.Html);

                // Another creator's name leaves it out.
                web.Get("CRM/MonthlySettlementList.aspx");
                // "N" followed by 32 hex digits makes a creator name found nowhere in the list.
                web.Post(new Dictionary<string, string> { { "txtMonthFrom", month + "-1" }, { "txtMonthTo", month + "-28" }, { "txtMonthlySettlementCreator", "N" + Guid.NewGuid().ToString("N") } }, "btnOK");
                Assert.DoesNotContain(">" + month + "<", web.Html);
                Assert.Equal("No data found.", web.Text("lblDataNotFound"));

                // "New" opens the page that settles a month.
                web.Post(new Dictionary<string, string>(), "btnNew");
                // web.Location is the address after the post, and its path must end at the settle
                // page.
                Assert.EndsWith("/CRM/MonthlySettlementEdit.aspx", web.Location.AbsolutePath);
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", settlement);
            }
        }
        /// <summary>A category of the data dictionary (16 income, 17 expenditure) with one sub-category, added
        /// on the basic-info pages ("Ln Cat text" and "Ln Sub text" in language n); returns the sub-category's id.</summary>
        private static string Subcategory(WebSession web, int type, string text)
        {
            // The category itself is a dictionary value, marked "Ln Cat text" in each language.
            string category = DictionaryValue(web, type, "Cat " + text);
            web.Get("Administration/BasicInfoEdit.aspx?id=" + category);
            // On the category's page, btnAddSubtype is posted with the category's texts, and then
            // the sub-category's texts are saved with btnSave.
            web.Post(LanguageTexts("Cat " + text), "btnAddSubtype");
            web.Post(LanguageTexts("Sub " + text), "btnSave");
            // The category is new, so its single sub-category is the only row under it.
            return (string)WebSession.Scalar("SELECT \"ID\" FROM \"SubDictionary\" WHERE \"DataDictionaryID\" = $1", category);
        }

        /// <summary>A receipt (status 5: received; 1: draft) on the account in a sub-category, dated today;
        /// a received one also moves the account. Returns its number.</summary>
        private static string ReportReceipt(string account, string sub, decimal amount, int status)
        {
            string id = Guid.NewGuid().ToString();
            string no = "T" + id.Substring(0, 8);
            // Inserted dated today with the given status. The category comes from the
            // sub-category's own row in SubDictionary.
            WebSession.Scalar("INSERT INTO \"Receipt\" (\"ReceiptID\", \"ReceiptNo\", \"ReceiptDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"AccountReceivable\", \"IncomeCategory\", \"IncomeSubcategory\", \"CreateTime\") VALUES ($1, $2, current_date, $3, $4, 2, 'N', $5, (SELECT \"DataDictionaryID\" FROM \"SubDictionary\" WHERE \"ID\" = $6), $6, now())", id, no, amount, status, account, sub);
            // Only a received receipt posts a REC income line of its amount, so the account's
            // balance follows received receipts only.
            if (status == 5) WebSession.Scalar("SELECT finance_post_statement($1, $2, true, 'REC', $3, now()::timestamp, 'x', 'x')", account, amount, id);
            return no;
        }

        [Fact]
        public void TheReportAddsUpWhatTheReceiptsPaymentsAndSalariesOfItsPeriodHold()
        {
            // The report's controls sit in their own tab of TabContainer1, so their posted names
            // carry this prefix.
            const string T = "TabContainer1$tpIncomeExpenditureReport$";
            var web = Admin();
            string tag = Guid.NewGuid().ToString().Substring(0, 8);
            string account = Account(web, Currency(web), 0m);
            string income = Subcategory(web, 16, "in " + tag);
            string spending = Subcategory(web, 17, "out " + tag);
            // Received receipts of 100 and 50, and a draft of 999 that the report must not count.
            string first = ReportReceipt(account, income, 100m, 5);
            string second = ReportReceipt(account, income, 50m, 5);
            string draft = ReportReceipt(account, income, 999m, 1);
            string payment = Guid.NewGuid().ToString();
            // A paid payment of 30 with its PAY line. Next come a paid, audited salary of 20 for
            // this month and its SAL line, both in the expenditure sub-category.
            WebSession.Scalar("INSERT INTO \"Payment\" (\"PaymentID\", \"PaymentNo\", \"PaymentDate\", \"Amount\", \"OrderStatus\", \"CustomerClass\", \"OriginalDocument\", \"PaymentAccount\", \"ExpenditureCategory\", \"ExpenditureSubcategory\", \"CreateTime\") VALUES ($1, $2, current_date, 30, 6, 2, 'N', $3, (SELECT \"DataDictionaryID\" FROM \"SubDictionary\" WHERE \"ID\" = $4), $4, now())", payment, "T" + payment.Substring(0, 8), account, spending);
            WebSession.Scalar("SELECT finance_post_statement($1, 30, false, 'PAY', $2, now()::timestamp, 'x', 'x')", account, payment);
            string salary = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"Salary\" (\"SalaryID\", \"SalaryMonth\", \"RealWages\", \"PaymentStatus\", \"PaymentDate\", \"PaymentAccount\", \"ExpenditureCategory\", \"ExpenditureSubcategory\", \"AuditStatus\", \"CreateTime\") VALUES ($1, to_char(now(), 'YYYY-MM'), 20, true, current_date, $2, (SELECT \"DataDictionaryID\" FROM \"SubDictionary\" WHERE \"ID\" = $3), $3, true, now())", salary, account, spending);
            WebSession.Scalar("SELECT finance_post_statement($1, 20, false, 'SAL', $2, now()::timestamp, 'x', 'x')", account, salary);

            // This month's report of the account: opening 0, income 150 (the draft is left out),
            // expenditure 50 (payment and salary), closing 100.
            web.Get("CRM/FinancialStatement.aspx");
            // Today's date with cycle 1, the month period, for the account. The year report below
            // sends 3.
            var fields = new Dictionary<string, string> { { T + "txtDate", DateTime.Now.ToString("yyyy/MM/dd") }, { T + "dropStatisticsCycle", "1" }, { T + "dropOurBankAccount", account } };
            web.Post(fields, T + "btnOK");
            // Cuts the page from divControls onward and turns every run of tags, &nbsp; and the
            // spaces around them into a single |, so cells read like "2.Income|150|". The \|+ in
            // the checks allows empty cells in between.
            string report = System.Text.RegularExpressions.Regex.Replace(web.Html.Substring(web.Html.IndexOf("divControls")), "(\\s*(<[^>]*>|&nbsp;)\\s*)+", "|");
            Assert.Matches("1\\.Beginning fund balance\\|+0\\|", report);
            Assert.Matches("2\\.Income\\|+150\\|", report);
            // The category row and its sub-category row (marked "--") each show 150 = 100 + 50 in
            // the language 3 texts.
            Assert.Matches("L3 Cat in " + tag + "\\|+150\\|+--L3 Sub in " + tag + "\\|+150\\|", report);
            // 50 = 30 from the payment + 20 from the salary.
            Assert.Matches("3\\.Expenditure\\|+50\\|", report);
            Assert.Matches("--L3 Sub out " + tag + "\\|+50\\|", report);
            // 0 + 150 - 50 = 100.
            Assert.Matches("4\\.Ending fund balance\\|+100\\|", report);
            // The income sub-category's figure links to its detail list.
            Assert.Contains("IncomeExpenditureList(&#39;" + income + "&#39;", web.Html);

            // The year's report of the account holds the same documents.
            web.Get("CRM/FinancialStatement.aspx");
            // A copy of the month fields with the cycle set to 3.
            web.Post(new Dictionary<string, string>(fields) { [T + "dropStatisticsCycle"] = "3" }, T + "btnOK");
            report = System.Text.RegularExpressions.Regex.Replace(web.Html.Substring(web.Html.IndexOf("divControls")), "(\\s*(<[^>]*>|&nbsp;)\\s*)+", "|");
            // The period label's span is turned into | marks, so the exact text must run from the
            // first of January of this year to the first of January of the next.
            Assert.Contains("|" + DateTime.Now.Year + "/01/01 - " + (DateTime.Now.Year + 1) + "/01/01|", web.Html.Replace("<span id=\"TabContainer1_tpIncomeExpenditureReport_lblStatisticsCycle1Value\">", "|").Replace("</span>", "|"));
            Assert.Matches("2\\.Income\\|+150\\|", report);
            Assert.Matches("3\\.Expenditure\\|+50\\|", report);

            // The sub-category's detail lists its two received receipts, not the draft.
            DateTime next = DateTime.Now.AddMonths(1);
            // The detail covers this month to next month for the income sub-category.
            web.Get("CRM/IncomeExpenditureList.aspx?id=" + income + "&year1=" + DateTime.Now.Year + "&month1=" + DateTime.Now.Month + "&year2=" + next.Year + "&month2=" + next.Month);
            Assert.Contains(first, web.Html);
            Assert.Contains(second, web.Html);
            Assert.DoesNotContain(draft, web.Html);

            // The export sends the same figures as a spreadsheet.
            web.Get("CRM/FinancialStatement.aspx");
            web.Post(fields, T + "btnExport");
            Assert.Contains("Sub out " + tag, web.Html);
            // The pattern "150" has no regex signs, so this is a plain search for that text.
            Assert.Matches("150", web.Html);
        }
            [Fact]
        public void AStaffMembersAccountsAreListedAddedEditedAndDeleted()
        {
            var web = Admin();
            string currency = Currency(web);
            string[] staff = StaffWithAccount(web, currency);
            string number = "OWN" + Guid.NewGuid().ToString("N").Substring(0, 10);

            // The owner's list shows the account they have; "new" opens the editor for that owner.
            web.Get("CRM/BankAccountList.aspx?pid=" + staff[0]);
            // The list for the staff member's pid shows the account StaffWithAccount made, along
            // with its edit link.
            Assert.Contains(NumberOf(staff[2]), web.Html);
            Assert.Contains("BankAccountEdit(&#39;" + staff[2] + "&#39;)", web.Html);
            web.Post(new Dictionary<string, string>(), "btnNewBankAccount");
            // btnNewBankAccount redirects to BankAccountEdit2 with the same pid, in new mode and
            // with the corporate box unticked.
            Assert.Contains("BankAccountEdit2.aspx?pid=" + staff[0], web.Location.ToString());
            Assert.Equal("New bank account", web.Text("lblBankAccountEditTitle"));
            Assert.DoesNotContain("checked=\"checked\"", web.Html);

            // Saved, it belongs to the staff member as a private account with no balance.
            web.Post(new Dictionary<string, string> { { "txtAccountNumber", number }, { "txtDepositBank", "Staff Bank" }, { "txtCustomerName", staff[1] }, { "dropCurrency", currency }, { "txtRemark", "own" } }, "btnSave");
            // After the save the page returns to the owner's list, which now shows the number.
            Assert.Contains("BankAccountList.aspx?pid=" + staff[0], web.Location.ToString());
            Assert.Contains(number, web.Html);
            string id = (string)WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number);
            // The account is owned by the staff member through ParentID and is not corporate.
            Assert.Equal(staff[0], (string)WebSession.Scalar("SELECT \"ParentID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            Assert.False((bool)WebSession.Scalar("SELECT \"CorporateAccount\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));

            // Edited from its page, then deleted.
            web.Get("CRM/BankAccountEdit2.aspx?pid=" + staff[0] + "&id=" + id);
            Assert.Equal("Bank account information", web.Text("lblBankAccountEditTitle"));
            Assert.Contains("value=\"" + number + "\"", web.Html);
            // The edit posts all fields again with only the bank changed.
            web.Post(new Dictionary<string, string> { { "txtAccountNumber", number }, { "txtDepositBank", "Other Staff Bank" }, { "txtCustomerName", staff[1] }, { "dropCurrency", currency }, { "txtRemark", "own" } }, "btnSave");
            Assert.Equal("Other Staff Bank", (string)WebSession.Scalar("SELECT \"DepositBank\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            web.Get("CRM/BankAccountEdit2.aspx?pid=" + staff[0] + "&id=" + id);
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id));
            // The page after the delete no longer shows the number.
            Assert.DoesNotContain(number, web.Html);
        }

        [Fact]
        public void AnOwnersAccountNeedsItsFieldsAndAPageWithoutOwnerSaysTheRecordIsMissing()
        {
            var web = Admin();
            string currency = Currency(web);
            // A fresh GUID that is no staff member's id.
            string customer = Guid.NewGuid().ToString();

            // For an owner who is not staff (a customer) the new account is corporate by default.
            web.Get("CRM/BankAccountEdit2.aspx?pid=" + customer);
            // For that owner the corporate box comes ticked.
            Assert.Contains("checked=\"checked\"", web.Html);

            // Missing bank and holder: nothing is saved.
            string number = "OWN" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Bank and holder are empty, so both messages appear and no row gets the number.
            web.Post(new Dictionary<string, string> { { "txtAccountNumber", number }, { "txtDepositBank", "" }, { "txtCustomerName", "" }, { "dropCurrency", currency } }, "btnSave");
            Assert.Contains("Please enter the bank of deposit.", web.Html);
            Assert.Contains("Please enter the customer name.", web.Html);
            Assert.Null(WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", number));

            // Without an owner there is nothing to add to; without one the list offers no "new".
            web.Get("CRM/BankAccountEdit2.aspx");
            // Without a pid the editor shows the missing-record title and no save button, and the
            // list offers no button for a new account.
            Assert.Equal("The record does not exist.", web.Text("lblBankAccountEditTitle"));
            Assert.DoesNotContain("name=\"btnSave\"", web.Html);
            web.Get("CRM/BankAccountList.aspx");
            Assert.DoesNotContain("name=\"btnNewBankAccount\"", web.Html);
        }
            [Fact]
        public void TheProfitChartsShowTheSettledMonthsAndYearsWhilePrivateAccountsAreEnabled()
        {
            var web = Admin();
            // A year from 1950 to 1989 with two settled months: March with 500 in and 200 out, and
            // April with 100 in and 300 out.
            string year = (1950 + new Random().Next(0, 40)).ToString();
            string march = Guid.NewGuid().ToString();
            string april = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"Income\", \"Expenditure\", \"CreateTime\") VALUES ($1, $2, 500, 200, now())", march, year + "-03");
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\", \"Income\", \"Expenditure\", \"CreateTime\") VALUES ($1, $2, 100, 300, now())", april, year + "-04");
            // The statement updates the setting row, taking the new value as its only parameter.
            const string Shared = "UPDATE \"Setting\" SET \"EnablePrivateBankAccount\" = $1 WHERE \"EndUserID\" = '00000000-0000-0000-0000-000000000000'";
            // The current value is read first so that the finally block can restore it.
            bool enabled = (bool)WebSession.Scalar("SELECT \"EnablePrivateBankAccount\" FROM \"Setting\" WHERE \"EndUserID\" = '00000000-0000-0000-0000-000000000000'");
            try
            {
                // With private accounts off the profit tabs are not shown.
                WebSession.Scalar(Shared, false);
                web.Get("CRM/FinancialStatement.aspx");
                // With the setting off, no chart id appears in the page.
                Assert.DoesNotContain("ChartProfit", web.Html);

                WebSession.Scalar(Shared, true);
                web.Get("CRM/FinancialStatement.aspx");
                string Chart(string id)
                {
                    // A tab that is missing fails the assertion, with the chart's id in the
                    // message.
                    int start = web.Html.IndexOf("id=\"TabContainer1_" + id + "\"");
                    Assert.True(start >= 0, id + " is shown");
                    // The chart's text runs from the tab's element id to the first </table> after
                    // it, and each run of tags becomes one |, so cells read like "|Income|"
                    // followed by the month and "|500|".
                    string table = web.Html.Substring(start, web.Html.IndexOf("</table>", start) - start);
                    return System.Text.RegularExpressions.Regex.Replace(table, "(\\s*<[^>]*>\\s*)+", "|");
                }
                // Monthly: each month's income, expenditure and profit; yearly: the year's sums.
                string monthly = Chart("tpProfit_ChartProfit");
                Assert.Contains("|Income|" + year + "-03|500|", monthly);
                Assert.Contains("|Income|" + year + "-04|100|", monthly);
                // March's expenditure is 200, and April's profit is 100 - 300 = -200.
                Assert.Matches("\\|Expenditure\\|\\d+\\|200\\|", monthly);
                Assert.Matches("\\|Profit\\|\\d+\\|-200\\|", monthly);
                string yearly = Chart("tpProfit2_ChartProfit2");
                // The year's income is 500 + 100 = 600, and its profit is 600 - (200 + 300) = 100.
                Assert.Contains("|Income|" + year + "|600|", yearly);
                Assert.Matches("\\|Profit\\|\\d+\\|100\\|", yearly);
            }
            finally
            {
                // Restores the setting's earlier value and removes both months, even when an
                // assertion failed.
                WebSession.Scalar(Shared, enabled);
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" IN ($1, $2)", march, april);
            }
        }
    }
}
