/*
 * End-to-end tests of the CRM pages. Each test drives the real pages through a WebSession: Get
 * loads a page, Post sends fields with a button, and PostBack raises a server event. It then
 * checks both the HTML returned and the database rows, read straight back with WebSession.Scalar
 * using $1-style parameters. The helpers build on one another. Name finds a control's posted name
 * on the last page loaded, and Fields turns id/value pairs into such names. AddCustomer,
 * AddContact, AddProduct, AddEvent, NewOrder and AddOrderLine create records through the same
 * pages a user would. Records get codes or names made unique by Unique, so tests can share one
 * database and find their own rows by that value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>CRM: customers and suppliers, their contacts, products, business events and sales orders.</summary>
    public class CRMTests
    {
        /// <summary>The posted name of the control with this id on the last page (controls in tabs carry their containers' names).</summary>
        private static string Name(WebSession web, string id)
        {
            // The optional group takes any container prefix ending in $ just before the id. For
            // example, name="ctl00$tabs$tab1$txtPhone" yields "ctl00$tabs$tab1$txtPhone", and a
            // bare name="txtKeywords" yields "txtKeywords". The closing quote must follow the id,
            // so "txtPhone" never matches "txtPhoneExt". The first such control in the page wins.
            Match m = Regex.Match(web.Html, "name=\"([^\"]*\\$)?" + id + "\"");
            Assert.True(m.Success, "no control " + id);
            return (m.Groups[1].Value ?? "") + id;
        }

        /// <summary>
        /// Takes ids and values in alternating pairs, for example ("txtCustomerCode", code,
        /// "txtCustomerName", name). Each id is resolved against the page last loaded, so a page
        /// must be fetched before this is called. An odd count of arguments throws
        /// IndexOutOfRangeException at idValues[i + 1], and a repeated id keeps its last value.
        /// </summary>
        private static Dictionary<string, string> Fields(WebSession web, params string[] idValues)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < idValues.Length; i += 2) fields[Name(web, idValues[i])] = idValues[i + 1];
            return fields;
        }

        private static string Unique(string prefix)
        {
            // The "N" format is 32 hex digits with no hyphens, so Unique("C") gives "C" followed
            // by eight lowercase hex digits. Tests rely on that suffix to tell their rows from
            // those of other runs.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Adds a customer (or supplier) through the edit page, with a phone number of its own unless one is given, and returns its id.</summary>
        private static string AddCustomer(WebSession web, string code, string name, bool customer, bool supplier, string phone = null)
        {
            // type=1 opens the customer form and type=2 the supplier form. A record that is both
            // takes the customer form.
            web.Get("CRM/CustomerSupplierEdit.aspx?type=" + (customer ? "1" : "2"));
            // The default phone is "0" plus eight hex digits. Customers made here therefore share
            // no phone number unless a test passes one on purpose, as the merger test does.
            var fields = Fields(web, "txtCustomerCode", code, "txtCustomerName", name, "txtPhone", phone ?? Unique("0"));
            // A ticked checkbox posts "on", as a browser sends it. An unticked one is left out of
            // the post.
            if (customer) fields[Name(web, "chkCustomer")] = "on";
            if (supplier) fields[Name(web, "chkSupplier")] = "on";
            web.Post(fields, Name(web, "btnSave"));
            // The code is the look-up key here because the edit page refuses a code that is
            // already taken, so at most one row matches.
            return (string)WebSession.Scalar("SELECT \"CustomerID\" FROM \"Customer\" WHERE \"CustomerCode\" = $1", code);
        }

        [Fact]
        public void CustomerIsAddedFoundByKeywordEditedAndDeletedFromTheCustomerShell()
        {
            // Walks one customer through the customer shell: add, keyword search, edit, then
            // delete.
            var web = Admin();
            web.Get("CRM/CustomerManagement.aspx");
            // Inside HTML attributes the page encodes & as &amp;, so links are matched in that
            // form.
            Assert.Contains("CustomersList.aspx?id=0&amp;type=1", web.Html);
            Assert.Contains("All customers", web.Html);
            Assert.Contains("href=\"CustomerSupplierAdd.aspx?type=1\"", web.Html);
            // The new-customer tab: its compiled page, with the script that opens the blank form of its type under the tabs.
            web.Get("CRM/CustomerSupplierAdd.aspx?type=1");
            Assert.Contains("New customer or supplier", web.Html);
            Assert.Contains("/Scripts/crm.js", web.Html);
            Assert.Contains("frmCommon_Load_Init();", web.Html);

            string code = Unique("C"), name = Unique("Acme Trading ");
            string id = AddCustomer(web, code, name, true, false);
            Assert.NotNull(id);
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + id, web.Location.ToString());

            web.Get("CRM/CustomersList.aspx?id=0&type=1");
            // "Acme Trading " is 13 characters, so Substring(14) skips the prefix and the first
            // hex digit, leaving seven digits, upper-cased. A hit therefore proves the search
            // matches inside the name and ignores case. On this list page the keyword box and OK
            // button are not in a container, so their bare ids serve as posted names.
            web.Post(new Dictionary<string, string> { { "txtKeywords", name.Substring(14).ToUpperInvariant() } }, "btnOK");
            Assert.Contains(name, web.Html);
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + id + "&amp;type=1", web.Html);

            web.Get("CRM/CustomerSupplierEdit.aspx?id=" + id + "&type=1");
            Assert.Contains(name, web.Html);
            // chkSupplier is left out, so the record stays a customer only. txtCity is set to
            // check that an extra field rides along with the rename.
            web.Post(Fields(web, "txtCustomerCode", code, "txtCustomerName", name + " Ltd", "txtCity", "Osaka", "chkCustomer", "on"), Name(web, "btnSave"));
            Assert.Equal(name + " Ltd", WebSession.Scalar("SELECT \"CustomerName\" FROM \"Customer\" WHERE \"CustomerID\" = $1", id));
            // A successful save sends the browser back to the list, so Location shows it.
            Assert.Contains("CustomersList.aspx", web.Location.ToString());

            web.Get("CRM/CustomerSupplierEdit.aspx?id=" + id + "&type=1");
            // Deletion posts only the btnDeleteTrue button, with no other fields.
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            // In PostgreSQL count(*) is a bigint, so Scalar yields a boxed long. Assert.Equal
            // compares as object here, so the expected value must be 0L; a plain 0 would not be
            // equal.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", id));
        }

        [Fact]
        public void SupplierShellListsSuppliersOnlyAndSearchMatchesCityAndPhone()
        {
            var web = Admin();
            web.Get("CRM/SupplierManagement.aspx");
            Assert.Contains("CustomersList.aspx?id=0&amp;type=2", web.Html);
            Assert.Contains("href=\"CustomerSupplierAdd.aspx?type=2\"", web.Html);

            // One tag is shared by both names, so a single keyword matches the supplier and the
            // customer alike. The type=2 list must still show only the supplier.
            string tag = Unique("");
            string supplier = "Sup " + tag, customer = "Cus " + tag;
            AddCustomer(web, Unique("S"), supplier, false, true);
            AddCustomer(web, Unique("C"), customer, true, false);

            web.Get("CRM/CustomersList.aspx?id=0&type=2");
            web.Post(new Dictionary<string, string> { { "txtKeywords", tag } }, "btnOK");
            Assert.Contains(supplier, web.Html);
            Assert.DoesNotContain(customer, web.Html);
            Assert.Contains("Supplier list", web.Text("lblTitle"));
            // The second search posts back on the same list page, so no new Get is needed.
            web.Post(new Dictionary<string, string> { { "txtKeywords", "no such supplier " + tag } }, "btnOK");
            Assert.DoesNotContain(supplier, web.Html);

            web.Get("CRM/CustomersList.aspx?id=0&type=1");
            web.Post(new Dictionary<string, string> { { "txtKeywords", "no such customer " + tag } }, "btnOK");
            // An empty result on the customer list puts this exact text in lblDataNotFound.
            Assert.Equal("No data found.", web.Text("lblDataNotFound"));
        }

        [Fact]
        public void SaveRefusesATakenCodeAnEmptyNameAndARecordThatIsNeitherCustomerNorSupplier()
        {
            var web = Admin();
            string code = Unique("D");
            AddCustomer(web, code, "First " + code, true, false);

            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            // Reuses the code of the customer just added, so only the duplicate-code rule can
            // refuse it.
            var fields = Fields(web, "txtCustomerCode", code, "txtCustomerName", "Second " + code, "chkCustomer", "on");
            web.Post(fields, Name(web, "btnSave"));
            // Still one row with that code: the second save added nothing.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerCode\" = $1", code));
            Assert.Contains("This code is already used by another record.", web.Html);

            string other = Unique("E");
            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            // Neither chkCustomer nor chkSupplier is posted, so the form arrives with both
            // unticked.
            web.Post(Fields(web, "txtCustomerCode", other, "txtCustomerName", "Nobody " + other), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerCode\" = $1", other));
            Assert.Contains("Please choose customer, supplier or both.", web.Html);

            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            // The code "other" was never saved above, so only the empty name can make this save
            // fail.
            web.Post(Fields(web, "txtCustomerCode", other, "txtCustomerName", "", "chkCustomer", "on"), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerCode\" = $1", other));
            Assert.Contains("Please enter the customer name.", web.Html);
        }

        [Fact]
        public void ContactOfACustomerIsAddedEditedAndDeleted()
        {
            var web = Admin();
            string code = Unique("K");
            string customerId = AddCustomer(web, code, "Contact owner " + code, true, false);

            web.Get("CRM/ContactEdit.aspx?customerid=" + customerId + "&type=1");
            Assert.Contains("Contact owner " + code, web.Html);
            string person = Unique("Mia ");
            // An empty txtBirthday is accepted on a new contact. The e-mail is checked when the
            // contact is reopened.
            web.Post(Fields(web, "txtContactName", person, "dropGender", "0", "txtEmail", "mia@example.com", "txtBirthday", ""), Name(web, "btnSave"));
            // The contact is found by its unique name, since the page's answer carries no id.
            string contactId = (string)WebSession.Scalar("SELECT \"ContactID\" FROM \"Contact\" WHERE \"ContactName\" = $1", person);
            Assert.NotNull(contactId);
            // After a save the page returns to the owning customer's edit page, whose contact list
            // then shows the new person.
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + customerId, web.Location.ToString());
            Assert.Contains(person, web.Html);

            web.Get("CRM/ContactEdit.aspx?id=" + contactId + "&customerid=" + customerId + "&type=1");
            Assert.Contains("mia@example.com", web.Html);
            // The birthday's calendar box takes a typed date: no longer read-only, its format shown.
            string birthday = System.Text.RegularExpressions.Regex.Match(web.Html, "<input[^>]*id=\"[^\"]*txtBirthday\"[^>]*>").Value;
            Assert.DoesNotContain("readonly", birthday);
            Assert.Contains("placeholder=\"yyyy/MM/dd\"", birthday);
            // The birthday is typed in the yyyy/MM/dd form the placeholder shows.
            web.Post(Fields(web, "txtContactName", person, "dropGender", "0", "txtPosition", "Buyer", "txtBirthday", "1990/05/17"), Name(web, "btnSave"));
            Assert.Equal("Buyer", WebSession.Scalar("SELECT \"Position\" FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));
            // The birthday column comes back as a DateTime at midnight, compared against
            // 1990-05-17.
            Assert.Equal(new DateTime(1990, 5, 17), WebSession.Scalar("SELECT \"birthday\" FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));

            web.Get("CRM/ContactEdit.aspx?id=" + contactId + "&customerid=" + customerId + "&type=1");
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));
        }

        [Fact]
        public void ContactNeedsAName()
        {
            var web = Admin();
            string code = Unique("N");
            string customerId = AddCustomer(web, code, "Nameless " + code, true, false);
            web.Get("CRM/ContactEdit.aspx?customerid=" + customerId + "&type=1");
            // A position is posted with an empty name. The customer is new, so any contact row
            // under it would have come from this post.
            web.Post(Fields(web, "txtContactName", "", "txtPosition", "Ghost"), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Contact\" WHERE \"CustomerID\" = $1", customerId));
        }
        [Fact]
        public void ProductIsAddedFoundInItsListEditedAndDeleted()
        {
            var web = Admin();
            web.Get("CRM/ProductManagement.aspx");
            Assert.Contains("ProductsList.aspx?id=0", web.Html);
            web.Get("CRM/ProductAdd.aspx");
            // The add page embeds the edit page, which the test then loads directly.
            Assert.Contains("ProductEdit.aspx", web.Html);

            string code = Unique("P"), name = Unique("Desk lamp ");
            web.Get("CRM/ProductEdit.aspx");
            // Prices are posted as text. "12.50" must be stored as the numeric 12.50, read back as
            // a decimal.
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", name, "txtSalesPrice", "12.50", "txtCostPrice", "8"), Name(web, "btnSave"));
            string id = (string)WebSession.Scalar("SELECT \"ProductID\" FROM \"Product\" WHERE \"ProductCode\" = $1", code);
            Assert.NotNull(id);
            Assert.Equal(12.50m, WebSession.Scalar("SELECT \"SalesPrice\" FROM \"Product\" WHERE \"ProductID\" = $1", id));

            web.Get("CRM/ProductsList.aspx?id=0");
            Assert.Contains("../Scripts/crm.js", web.Html);
            // On the product list the keyword box and button sit inside a container, unlike the
            // customer list, so Name supplies their prefixed posted names. "Desk lamp " is ten
            // characters, so Substring(10) is exactly the eight hex digits, upper-cased.
            web.Post(new Dictionary<string, string> { { Name(web, "txtKeywords"), name.Substring(10).ToUpperInvariant() } }, Name(web, "btnOK"));
            Assert.Contains(name, web.Html);
            // The row's click handler carries the id between HTML-encoded apostrophes (&#39;).
            Assert.Contains("ProductEdit(&#39;" + id + "&#39;)", web.Html);

            // The product edit page takes the id under the key productid, not id.
            web.Get("CRM/ProductEdit.aspx?productid=" + id);
            Assert.Contains(name, web.Html);
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", name + " XL", "txtSalesPrice", "15", "txtCostPrice", "8"), Name(web, "btnSave"));
            Assert.Equal(name + " XL", WebSession.Scalar("SELECT \"ProductName\" FROM \"Product\" WHERE \"ProductID\" = $1", id));

            web.Get("CRM/ProductEdit.aspx?productid=" + id);
            Assert.Contains("../Scripts/crm.js", web.Html);
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductID\" = $1", id));
        }

        [Fact]
        public void ProductSaveRefusesATakenCodeAndAPriceThatIsNotANumber()
        {
            var web = Admin();
            string code = Unique("Q");
            web.Get("CRM/ProductEdit.aspx");
            // No prices are posted, so a product with only a code and a name must save.
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", "First " + code), Name(web, "btnSave"));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", code));

            web.Get("CRM/ProductEdit.aspx");
            // A second product with the same code is refused: the count stays at 1.
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", "Second " + code), Name(web, "btnSave"));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", code));

            string other = Unique("R");
            web.Get("CRM/ProductEdit.aspx");
            // "twelve" cannot be read as a price, so nothing with the fresh code is stored.
            web.Post(Fields(web, "txtProductCode", other, "txtProductName", "Priced " + other, "txtSalesPrice", "twelve"), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", other));
        }

        /// <summary>Opens a new business event, picks the customer through the page's customer search and saves the event with the given fields.</summary>
        private static string AddEvent(WebSession web, string customerName, string topic, params string[] idValues)
        {
            // The customer is picked as a user would: search, then raise GridViewClick:0 on the
            // page to choose the first result row. customerName is just the search text, which
            // must also appear in the page. The merger test passes a customer code here so that
            // exactly one row comes back.
            web.Get("CRM/BusinessEventEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtKeywords", customerName } }, "btnSearch");
            Assert.Contains(customerName, web.Html);
            web.PostBack("__Page", "GridViewClick:0");
            Assert.Contains(customerName, web.Html);
            var fields = Fields(web, "comboEventTopic", topic);
            // The extra pairs are resolved after the customer is chosen and overwrite any field of
            // the same name, the topic included.
            foreach (var field in Fields(web, idValues)) fields[field.Key] = field.Value;
            web.Post(fields, "btnSave");
            // Returns null when the save was refused, since no event then has that topic. The cost
            // test relies on this.
            return (string)WebSession.Scalar("SELECT \"EventID\" FROM \"BusinessEvent\" WHERE \"EventTopic\" = $1", topic);
        }

        [Fact]
        public void BusinessEventIsAddedFoundByCustomerInTheListEditedAndDeleted()
        {
            var web = Admin();
            web.Get("CRM/BusinessEventList.aspx");
            Assert.Contains("BusinessEventManagement.aspx", web.Html);
            web.Get("CRM/BusinessEventManagement.aspx");
            // The management page shows the edit page in a frame, which is why a save answers with
            // script that moves the parent page.
            Assert.Contains("src=\"BusinessEventEdit.aspx\"", web.Html);

            string code = Unique("B"), name = Unique("Event customer ");
            string customerId = AddCustomer(web, code, name, true, false);
            string topic = Unique("Product demo ");
            // The cost "12.5" must be stored as the decimal 12.5, and the event must point to the
            // customer chosen in the grid.
            string id = AddEvent(web, name, topic, "txtActivityCosts", "12.5", "txtRemark", "Brought samples");
            Assert.NotNull(id);
            Assert.Contains("parent.location.href='BusinessEventManagement.aspx'", web.Html);
            Assert.Equal(customerId, WebSession.Scalar("SELECT \"CustomerID\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
            Assert.Equal(12.5m, WebSession.Scalar("SELECT \"ActivityCosts\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));

            web.Get("CRM/BusinessEventList.aspx");
            // "Event customer " is 15 characters, so Substring(15) is the eight hex digits,
            // upper-cased. The list's customer filter must therefore match inside the name and
            // ignore case.
            web.Post(new Dictionary<string, string> { { "txtCustomer", name.Substring(15).ToUpperInvariant() } }, "btnOK");
            Assert.Contains(topic, web.Html);
            Assert.Contains("EventEdit(&#39;" + id + "&#39;)", web.Html);
            web.Post(new Dictionary<string, string> { { "txtCustomer", "no such customer " + code } }, "btnOK");
            Assert.DoesNotContain(topic, web.Html);
            Assert.Equal("No data found.", web.Text("lblDataNotFound"));

            web.Get("CRM/BusinessEventEdit.aspx?eventid=" + id);
            Assert.Contains(topic, web.Html);
            Assert.Contains(name, web.Html);
            Assert.Contains("Brought samples", web.Html);
            // Editing an existing event answers with window.close() rather than a move of the
            // parent page.
            web.Post(Fields(web, "comboEventTopic", topic + " again", "txtActivityCosts", "20"), "btnSave");
            Assert.Contains("window.close()", web.Html);
            Assert.Equal(topic + " again", WebSession.Scalar("SELECT \"EventTopic\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
            Assert.Equal(20m, WebSession.Scalar("SELECT \"ActivityCosts\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));

            web.Get("CRM/BusinessEventEdit.aspx?eventid=" + id);
            // An existing event shows btnDelete; the deletion itself is posted through
            // btnDeleteTrue.
            Assert.Contains("id=\"btnDelete\"", web.Html);
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
        }

        [Fact]
        public void BusinessEventListFiltersByActivityTypeAndDate()
        {
            var web = Admin();
            // Two activity types are added to DataDictionary with random GUIDs as ids. Their names
            // fill all five value columns, so the list shows the name whichever column it reads.
            // The finally block removes both, even when an assertion fails.
            string visitType = Guid.NewGuid().ToString(), callType = Guid.NewGuid().ToString();
            string visitName = Unique("Visit "), callName = Unique("Call ");
            const string addType = "INSERT INTO \"DataDictionary\" (\"ID\", \"DataType\", \"DataValue1\", \"DataValue2\", \"DataValue3\", \"DataValue4\", \"DataValue5\") VALUES ($1, 8, $2, $2, $2, $2, $2)";
            WebSession.Scalar(addType, visitType, visitName);
            WebSession.Scalar(addType, callType, callName);
            try
            {
                string name = Unique("Filter customer ");
                AddCustomer(web, Unique("F"), name, true, false);
                string visit = Unique("Visit topic "), call = Unique("Call topic "), old = Unique("Old topic ");
                AddEvent(web, name, visit, "dropActivitiesBy", visitType);
                AddEvent(web, name, call, "dropActivitiesBy", callType);
                // Only this event is dated, to 2020-01-15, far outside the current dates the other
                // two events get.
                AddEvent(web, name, old, "dropActivitiesBy", callType, "txtStartTime", "2020/01/15", "txtEndTime", "2020/01/15");

                web.Get("CRM/BusinessEventList.aspx");
                // Filtering by the visit type must list only the visit event, and the type's name
                // must appear in the list.
                web.Post(new Dictionary<string, string> { { "txtCustomer", name }, { "dropActivitiesBy", visitType } }, "btnOK");
                Assert.Contains(visit, web.Html);
                Assert.Contains(visitName, web.Html);
                Assert.DoesNotContain(call, web.Html);
                Assert.DoesNotContain(old, web.Html);

                // An empty type means all types. The test still expects the 2020 event to be
                // missing when no dates are posted.
                web.Post(new Dictionary<string, string> { { "txtCustomer", name }, { "dropActivitiesBy", "" } }, "btnOK");
                Assert.Contains(visit, web.Html);
                Assert.Contains(call, web.Html);
                Assert.Contains(callName, web.Html);
                Assert.DoesNotContain(old, web.Html);

                // The range ends on the event's own day, so the end date must count as inclusive.
                web.Post(new Dictionary<string, string> { { "txtCustomer", name }, { "txtStartTime", "2020/01/01" }, { "txtEndTime", "2020/01/15" } }, "btnOK");
                Assert.Contains(old, web.Html);
                Assert.DoesNotContain(visit, web.Html);
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"DataDictionary\" WHERE \"ID\" IN ($1, $2)", visitType, callType);
            }
        }

        [Fact]
        public void BusinessEventSaveNeedsATopicACustomerAndANumericCost()
        {
            var web = Admin();
            string name = Unique("Rule customer ");
            AddCustomer(web, Unique("G"), name, true, false);

            string noTopic = Unique("Untitled ");
            // The topic is empty, so the unique remark is the only way to look for a stored row.
            // AddEvent's own look-up by an empty topic is ignored.
            AddEvent(web, name, "", "txtRemark", noTopic);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"BusinessEvent\" WHERE \"Remark\" = $1", noTopic));
            Assert.Contains("Please enter the event topic.", web.Html);

            string noCustomer = Unique("Nobody's event ");
            web.Get("CRM/BusinessEventEdit.aspx");
            // No customer is searched for or picked, so the customer rule alone refuses this save.
            web.Post(Fields(web, "comboEventTopic", noCustomer), "btnSave");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"BusinessEvent\" WHERE \"EventTopic\" = $1", noCustomer));
            Assert.Contains("Please choose a customer.", web.Html);

            string badCost = Unique("Costly event ");
            // The cost "a lot" is refused, so AddEvent's look-up by topic finds no row.
            Assert.Null(AddEvent(web, name, badCost, "txtActivityCosts", "a lot"));
        }

        /// <summary>Adds a contact to a customer through the contact page and returns its id.</summary>
        private static string AddContact(WebSession web, string customerId, string person)
        {
            web.Get("CRM/ContactEdit.aspx?customerid=" + customerId + "&type=1");
            // Gender "1" with an empty birthday, both accepted as in the contact test.
            web.Post(Fields(web, "txtContactName", person, "dropGender", "1", "txtBirthday", ""), Name(web, "btnSave"));
            return (string)WebSession.Scalar("SELECT \"ContactID\" FROM \"Contact\" WHERE \"ContactName\" = $1", person);
        }

        [Fact]
        public void SimilarCustomerIsMergedIntoTheCurrentOneWithItsContactsEventsAndOrders()
        {
            // The order steps run inside AsSalesman, so the administrator is in the salesman role
            // while they run.
            AsSalesman(() =>
            {
                var web = Admin();
                string name = Unique("Twin Trading ");
                string keptCode = Unique("M"), mergedCode = Unique("M");
                // The customer to be merged away is named in upper case and created first.
                // NewOrder's search by that name then finds only it, since the customer to keep
                // does not exist yet.
                string mergedId = AddCustomer(web, mergedCode, name.ToUpperInvariant(), true, false);
                string orderId = NewOrder(web, mergedId, name.ToUpperInvariant());
                string keptId = AddCustomer(web, keptCode, name, true, false);
                string contactId = AddContact(web, mergedId, Unique("Ola "));
                string topic = Unique("Merged event ");
                // Searching by the merged customer's code, not its name, makes GridViewClick:0
                // pick it rather than its same-named twin.
                AddEvent(web, mergedCode, topic);
                string eventId = (string)WebSession.Scalar("SELECT \"EventID\" FROM \"BusinessEvent\" WHERE \"EventTopic\" = $1", topic);
                Assert.Equal(mergedId, WebSession.Scalar("SELECT \"CustomerID\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", eventId));

                web.Get("CRM/CustomerSupplierEdit.aspx?id=" + keptId + "&type=1");
                // The button for similar customers redirects to CustomerMerger.aspx for the record
                // being edited.
                web.Post(new Dictionary<string, string>(), Name(web, "btnRepeatCustomerMerger"));
                Assert.Contains("CustomerMerger.aspx?id=" + keptId, web.Location.ToString());
                Assert.Equal(keptCode, web.Text("lblCustomerCodeValue1"));
                Assert.Equal(mergedCode, web.Text("lblCustomerCodeValue2"));
                // The merged customer's id must be offered as a choice value on the merger page.
                Assert.Contains("value=\"" + mergedId + "\"", web.Html);
                Assert.Contains("id=\"btnMerger\"", web.Html);

                // Confirming moves the contact, event and order to the kept customer and deletes
                // the merged one. The kept customer's code and name stay as they were.
                web.Post(new Dictionary<string, string>(), "btnMergerTrue");
                Assert.Contains("CustomerSupplierEdit.aspx?id=" + keptId, web.Location.ToString());
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", mergedId));
                Assert.Equal(keptCode, WebSession.Scalar("SELECT \"CustomerCode\" FROM \"Customer\" WHERE \"CustomerID\" = $1", keptId));
                Assert.Equal(name, WebSession.Scalar("SELECT \"CustomerName\" FROM \"Customer\" WHERE \"CustomerID\" = $1", keptId));
                Assert.Equal(keptId, WebSession.Scalar("SELECT \"CustomerID\" FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));
                Assert.Equal(keptId, WebSession.Scalar("SELECT \"CustomerID\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", eventId));
                // The order's ClientCompany column holds a customer id.
                Assert.Equal(keptId, WebSession.Scalar("SELECT \"ClientCompany\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", orderId));
            });
        }

        [Fact]
        public void MergerMergesOnlyTheChosenSimilarCustomerAndOffersNoneForAUniqueOne()
        {
            var web = Admin();
            // Three customers get the same phone, "0" plus nine hex digits, while their names
            // share nothing. Both others must be offered when merging into the first.
            string phone = "0" + Guid.NewGuid().ToString("N").Substring(0, 9);
            string keptId = AddCustomer(web, Unique("S"), Unique("Phone owner "), true, false, phone);
            string firstId = AddCustomer(web, Unique("S"), Unique("Phone twin "), true, false, phone);
            string secondId = AddCustomer(web, Unique("S"), Unique("Phone triplet "), true, false, phone);

            web.Get("CRM/CustomerMerger.aspx?id=" + keptId + "&type=1");
            Assert.Contains("value=\"" + firstId + "\"", web.Html);
            Assert.Contains("value=\"" + secondId + "\"", web.Html);
            // Picking the second twin in the drop-down posts back, and the page fills its
            // comparison column, so lblPhoneValue2 shows the shared phone.
            web.PostBack("dropCustomer", "", new Dictionary<string, string> { { "dropCustomer", secondId } });
            Assert.Equal(phone, web.Text("lblPhoneValue2"));
            web.Post(new Dictionary<string, string> { { "dropCustomer", secondId } }, "btnMergerTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", secondId));
            // Only the chosen twin is gone; the other customer with the same phone remains.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", firstId));

            // A lone customer has a unique name and its own default phone, so no candidate is
            // found. Posting btnMergerTrue anyway must leave it in place.
            string loneId = AddCustomer(web, Unique("L"), Unique("Lone customer "), true, false);
            web.Get("CRM/CustomerMerger.aspx?id=" + loneId + "&type=1");
            Assert.Equal("No similar customer to combine was found.", web.Text("lblCustomer"));
            Assert.DoesNotContain("id=\"btnMerger\"", web.Html);
            web.Post(new Dictionary<string, string>(), "btnMergerTrue");
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", loneId));
        }

        /// <summary>Asks the customer look-up service for at most count names matching the prefix (its answer is a JSON array of names).</summary>
        private static string[] LookUp(string prefix, int count)
        {
            // A fresh WebSession is used rather than Admin(). The prefix is URL-escaped and count
            // limits the answer.
            string json = new WebSession().Get("CustomerAutoCompleteService.ashx?prefixText=" + Uri.EscapeDataString(prefix) + "&count=" + count);
            Assert.StartsWith("[", json);
            var names = new List<string>();
            // Each double-quoted string in the JSON array is taken as one name, so an empty array
            // gives an empty result.
            foreach (Match m in Regex.Matches(json, "\"([^\"]*)\"")) names.Add(m.Groups[1].Value);
            return names.ToArray();
        }

        [Fact]
        public void CustomerLookUpServiceAnswersAPrefixWithMatchingCustomerNames()
        {
            var web = Admin();
            string tag = Unique("");
            // The tag sits inside byName and inside the second customer's code ("LK" + tag), but
            // not in that customer's name. A hit on both shows the service matches codes as well
            // as names, inside the text and ignoring case, since the tag is upper-cased.
            string byName = "Lookup " + tag + " Alpha", byCode = "Lookup beta";
            AddCustomer(web, Unique("U"), byName, true, false);
            AddCustomer(web, "LK" + tag, byCode + " " + Unique(""), true, false);

            string[] names = LookUp(tag.ToUpperInvariant(), 10);
            // Exactly two, since the tag is unique to this run.
            Assert.Equal(2, names.Length);
            Assert.Contains(byName, names);
            Assert.Contains(names, n => n.StartsWith(byCode));

            // With count 1 only one of the two matches comes back.
            Assert.Single(LookUp(tag, 1));
            Assert.Empty(LookUp("no such " + tag, 10));
        }

        [Fact]
        public void SalesOrderListFiltersByStatusDateAndCreator()
        {
            var web = Admin();
            string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
            string tag = Unique("");
            // Four orders tagged alike: a draft (status 1), a final one (status 2), a draft
            // created 2020-01-15 10:00, and a draft whose creator is a random id rather than the
            // administrator.
            string draft = "SO-D-" + tag, final = "SO-F-" + tag, old = "SO-O-" + tag, others = "SO-X-" + tag;
            // The same value fills SalesOrderID and SalesOrderNo, and CreateTime and
            // DeliveryDeadline. So the number shown in the list is also the id used in the edit
            // link.
            const string addOrder = "INSERT INTO \"SalesOrder\" (\"SalesOrderID\", \"SalesOrderNo\", \"OrderStatus\", \"Creator\", \"CreateTime\", \"DeliveryDeadline\", \"Quantity\") VALUES ($1, $1, $2, $3, $4, $4, 1)";
            WebSession.Scalar(addOrder, draft, 1, admin, DateTime.Now);
            WebSession.Scalar(addOrder, final, 2, admin, DateTime.Now);
            WebSession.Scalar(addOrder, old, 1, admin, new DateTime(2020, 1, 15, 10, 0, 0));
            WebSession.Scalar(addOrder, others, 1, Guid.NewGuid().ToString(), DateTime.Now);
            try
            {
                web.Get("CRM/SalesOrderList.aspx");
                // Status 1 and the administrator as creator leave only the current draft.
                web.Post(new Dictionary<string, string> { { "dropOrderStatus", "1" }, { "dropShow", admin } }, "btnOK");
                Assert.Contains(draft, web.Html);
                Assert.Contains("OrderEdit(&#39;" + draft + "&#39;)", web.Html);
                Assert.DoesNotContain(final, web.Html);
                Assert.DoesNotContain(old, web.Html);
                Assert.DoesNotContain(others, web.Html);

                // Status 0 and an empty creator list every status and creator. The test expects
                // the 2020 order to be missing when no dates are posted.
                web.Post(new Dictionary<string, string> { { "dropOrderStatus", "0" }, { "dropShow", "" } }, "btnOK");
                Assert.Contains(draft, web.Html);
                Assert.Contains(final, web.Html);
                Assert.Contains(others, web.Html);
                Assert.DoesNotContain(old, web.Html);

                // Start and end are both 2020-01-15, yet the 10:00 order is found, so the end day
                // counts in full.
                web.Post(new Dictionary<string, string> { { "dropOrderStatus", "0" }, { "txtStartTime", "2020/01/15" }, { "txtEndTime", "2020/01/15" } }, "btnOK");
                Assert.Contains(old, web.Html);
                Assert.DoesNotContain(draft, web.Html);

                // Status 5 on that day matches none of the four orders.
                web.Post(new Dictionary<string, string> { { "dropOrderStatus", "5" }, { "txtStartTime", "2020/01/15" }, { "txtEndTime", "2020/01/15" } }, "btnOK");
                Assert.Equal("No data found.", web.Text("lblDataNotFound"));
            }
            finally
            {
                // In LIKE, _ matches one character, so "SO-_-" + tag removes all four orders (D,
                // F, O and X).
                WebSession.Scalar("DELETE FROM \"SalesOrder\" WHERE \"SalesOrderNo\" LIKE $1", "SO-_-" + tag);
            }
        }

        /// <summary>Makes the administrator a member of the preset salesman role (the role of type "sal") through the role's page while the action runs.</summary>
        private static void AsSalesman(Action action)
        {
            // The salesman role is found by its RoleType value "sal".
            string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
            string role = (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleType\" = 'sal'");
            var web = Admin();
            web.Get("Administration/RoleEdit.aspx?id=" + role);
            // hidRoleMember is posted as a comma-terminated list of user ids, here only the
            // administrator's. btnSave2 saves it.
            web.Post(new Dictionary<string, string> { { "hidRoleMember", admin + "," } }, "btnSave2");
            try
            {
                action();
            }
            finally
            {
                web.Get("Administration/RoleEdit.aspx?id=" + role);
                // In finally, an empty member list is posted, whether the action passed or threw.
                web.Post(new Dictionary<string, string> { { "hidRoleMember", "" } }, "btnSave2");
            }
        }

        /// <summary>Opens a new sales order, picks the customer through the page's customer search and saves it with the given fields.</summary>
        private static void SaveNewOrder(WebSession web, string customerName, params string[] idValues)
        {
            web.Get("CRM/SalesOrderEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtKeywords", customerName } }, "btnSearch");
            Assert.Contains(customerName, web.Html);
            web.PostBack("__Page", "GridViewClick:0");
            // After the grid click the chosen customer's name must fill an input's value, which
            // the save then takes.
            Assert.Contains("value=\"" + customerName + "\"", web.Html);
            // Only the given fields are posted, with the bare btnSave, so a test can leave out the
            // salesman or post a bad amount.
            web.Post(Fields(web, idValues), "btnSave");
        }

        /// <summary>Saves a new draft order of the customer through the order page, the administrator its salesman, and returns its id.</summary>
        private static string NewOrder(WebSession web, string customerId, string customerName, string paidAmount = "0")
        {
            string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
            SaveNewOrder(web, customerName, "dropSalesman", admin, "txtPaidAmount", paidAmount);
            // Taking the customer's newest order by CreateTime keeps the result right when a
            // customer already has orders.
            return (string)WebSession.Scalar("SELECT \"SalesOrderID\" FROM \"SalesOrder\" WHERE \"ClientCompany\" = $1 ORDER BY \"CreateTime\" DESC LIMIT 1", customerId);
        }

        /// <summary>Adds a product of this price through the product page and returns its name.</summary>
        private static string AddProduct(WebSession web, decimal price)
        {
            string name = Unique("Line lamp ");
            web.Get("CRM/ProductEdit.aspx");
            // InvariantCulture writes 2.5m as "2.5" whatever the machine's culture, matching the
            // decimal point the page reads. No cost price is posted.
            web.Post(Fields(web, "txtProductCode", Unique("L"), "txtProductName", name, "txtSalesPrice", price.ToString(CultureInfo.InvariantCulture)), Name(web, "btnSave"));
            return name;
        }

        /// <summary>Gives a draft order a line of a new product through the order-line page (the amount posted as its script works it out) and returns the line's id.</summary>
        private static string AddOrderLine(WebSession web, string orderId, decimal quantity, decimal price)
        {
            string product = AddProduct(web, price);
            web.Get("CRM/SalesOrderContentEdit.aspx?soid=" + orderId);
            web.Post(new Dictionary<string, string> { { "txtKeywords", product } }, "btnSearch");
            web.PostBack("__Page", "GridViewClick:0");
            // txtSalesPrice is not posted; the line takes the product's price. The amount is
            // posted as quantity × price, for example 3 × 2.5 = 7.5.
            web.Post(new Dictionary<string, string> { { "txtQuantity", quantity.ToString(CultureInfo.InvariantCulture) }, { "txtAmount", (quantity * price).ToString(CultureInfo.InvariantCulture) } }, "btnSave");
            // The line is found through its product's unique name, since each call adds a new
            // product.
            return (string)WebSession.Scalar("SELECT c.\"SalesOrderContentID\" FROM \"SalesOrderContent\" c JOIN \"Product\" p ON p.\"ProductID\" = c.\"ProductID\" WHERE p.\"ProductName\" = $1", product);
        }

        [Fact]
        public void SalesOrderIsCreatedForACustomerAndGoesFromDraftToFinalAuditedAndBack()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
                string name = Unique("Order customer ");
                string customerId = AddCustomer(web, Unique("O"), name, true, false);
                web.Get("CRM/SalesOrderCreate.aspx");
                Assert.Contains("src=\"SalesOrderEdit.aspx\"", web.Html);

                // The order is saved as a draft with a paid amount of 15.5 and a remark that names
                // the customer.
                SaveNewOrder(web, name, "dropSalesman", admin, "txtPaidAmount", "15.5", "txtRemark", "Rush " + name);
                Assert.Contains("parent.location.href='SalesOrderList.aspx'", web.Html);
                // The customer is new, so the only order with it as ClientCompany is this one.
                string id = (string)WebSession.Scalar("SELECT \"SalesOrderID\" FROM \"SalesOrder\" WHERE \"ClientCompany\" = $1", customerId);
                Assert.NotNull(id);
                string number = (string)WebSession.Scalar("SELECT \"SalesOrderNo\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id);
                Assert.StartsWith("SO-", number);
                Assert.Equal(15.5m, WebSession.Scalar("SELECT \"PaidAmount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.Equal(1, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));

                web.Get("CRM/SalesOrderList.aspx");
                web.Post(new Dictionary<string, string> { { "dropOrderStatus", "1" } }, "btnOK");
                Assert.Contains(number, web.Html);
                Assert.Contains(name, web.Html);

                web.Get("CRM/SalesOrderEdit.aspx?id=" + id);
                Assert.Contains(number, web.Html);
                Assert.Contains("Rush " + name, web.Html);
                web.Post(Fields(web, "txtRemark", "Not so rush", "dropSalesman", admin, "txtPaidAmount", "20"), "btnSave");
                Assert.Equal("Not so rush", WebSession.Scalar("SELECT \"Remark\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                // Saving again must keep the order number given when it was first saved.
                Assert.Equal(number, WebSession.Scalar("SELECT \"SalesOrderNo\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));

                string product = AddProduct(web, 2.5m);
                web.Get("CRM/SalesOrderEdit.aspx?id=" + id);
                // btnSetFinal is hidden while the order has no lines.
                Assert.DoesNotContain("name=\"btnSetFinal\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAddSaleItems");
                Assert.Contains("SalesOrderContentEdit.aspx?soid=" + id, web.Location.ToString());
                Assert.Contains(number, web.Html);
                web.Post(new Dictionary<string, string> { { "txtKeywords", product.ToUpperInvariant() } }, "btnSearch");
                web.PostBack("__Page", "GridViewClick:0");
                Assert.Contains("value=\"" + product + "\"", web.Html);
                // Quantity 3 at the product's price of 2.5 gives the amount 7.5. "txtRemak" is the
                // page's control id as it stands.
                web.Post(new Dictionary<string, string> { { "txtQuantity", "3" }, { "txtAmount", "7.5" }, { "txtRemak", "Blue" } }, "btnSave");
                Assert.Equal(2.5m, WebSession.Scalar("SELECT \"SalesPrice\" FROM \"SalesOrderContent\" WHERE \"SalesOrderID\" = $1", id));
                Assert.Equal(3m, WebSession.Scalar("SELECT \"Quantity\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                // The order's Quantity and Amount are the totals of its lines, here a single line
                // of 3 and 7.5.
                Assert.Equal(7.5m, WebSession.Scalar("SELECT \"Amount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.Contains(product, web.Html);
                web.Post(new Dictionary<string, string>(), "btnReturn");
                Assert.Contains("SalesOrderEdit.aspx?id=" + id, web.Location.ToString());
                Assert.Contains(product, web.Html);
                // Status goes 1 (draft) to 2 (final), and the save button disappears.
                web.Post(new Dictionary<string, string>(), "btnSetFinal");
                Assert.Equal(2, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAudit");
                Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                // The audit stores the auditing user's id in the Audit column.
                Assert.Equal(admin, WebSession.Scalar("SELECT \"Audit\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.Contains("name=\"btnAntiaudit\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                Assert.Equal(2, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                web.Post(new Dictionary<string, string>(), "btnRestoreDraft");
                // Un-auditing goes back to 2 and restoring the draft to 1, which brings the save
                // button back.
                Assert.Equal(1, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.Contains("name=\"btnSave\"", web.Html);
            });
        }

        [Fact]
        public void SalesOrderSaveNeedsACustomerASalesmanAndANumericPaidAmountAndAnAuditedOrderWithAReceiptStaysAudited()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
                string name = Unique("Rule order customer ");
                string customerId = AddCustomer(web, Unique("R"), name, true, false);

                web.Get("CRM/SalesOrderEdit.aspx");
                string remark = Unique("No customer ");
                // No customer is picked, so the unique remark is looked for to prove nothing was
                // stored.
                web.Post(Fields(web, "dropSalesman", admin, "txtPaidAmount", "0", "txtRemark", remark), "btnSave");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrder\" WHERE \"Remark\" = $1", remark));
                Assert.Contains("Please choose a customer.", web.Html);

                SaveNewOrder(web, name, "dropSalesman", "", "txtPaidAmount", "0");
                Assert.Contains("Please choose the salesman.", web.Html);
                SaveNewOrder(web, name, "dropSalesman", admin, "txtPaidAmount", "a lot");
                Assert.Contains("Please enter a number.", web.Html);
                // The empty salesman and the paid amount "a lot" were both refused, so the
                // customer still has no order.
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrder\" WHERE \"ClientCompany\" = $1", customerId));

                SaveNewOrder(web, name, "dropSalesman", admin, "txtPaidAmount", "0");
                string id = (string)WebSession.Scalar("SELECT \"SalesOrderID\" FROM \"SalesOrder\" WHERE \"ClientCompany\" = $1", customerId);
                AddOrderLine(web, id, 1, 5);
                web.Get("CRM/SalesOrderEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnSetFinal");
                web.Post(new Dictionary<string, string>(), "btnAudit");
                // A receipt is inserted straight into the table for the audited order. The order
                // page must then offer no un-audit and no save, but still offer delivery and a new
                // receipt.
                WebSession.Scalar("INSERT INTO \"SalesReceipt\" (\"SalesReceiptID\", \"SalesOrderID\", \"Amount\", \"OrderStatus\", \"Creator\") VALUES ($1, $2, 5, 1, $3)", Guid.NewGuid().ToString(), id, admin);
                web.Get("CRM/SalesOrderEdit.aspx?id=" + id);
                Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", id));
                Assert.DoesNotContain("name=\"btnAntiaudit\"", web.Html);
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                Assert.Contains("name=\"btnDelivery\"", web.Html);
                Assert.Contains("name=\"btnCreateReceipt\"", web.Html);
            });
        }

        [Fact]
        public void SalesOrderLineNeedsAProductAndANumericPrice()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string name = Unique("Line rule customer ");
                string order = NewOrder(web, AddCustomer(web, Unique("R"), name, true, false), name);
                string product = AddProduct(web, 4);

                web.Get("CRM/SalesOrderContentEdit.aspx?soid=" + order);
                // No product has been searched for or picked, so the line is refused despite valid
                // numbers.
                web.Post(new Dictionary<string, string> { { "txtQuantity", "1" }, { "txtSalesPrice", "4" }, { "txtAmount", "4" } }, "btnSave");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrderContent\" WHERE \"SalesOrderID\" = $1", order));

                web.Post(new Dictionary<string, string> { { "txtKeywords", product } }, "btnSearch");
                web.PostBack("__Page", "GridViewClick:0");
                web.Post(new Dictionary<string, string> { { "txtQuantity", "1" }, { "txtSalesPrice", "four" }, { "txtAmount", "4" } }, "btnSave");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrderContent\" WHERE \"SalesOrderID\" = $1", order));
                Assert.Contains("Please enter a number.", web.Html);

                // The product picked before the refused price is still chosen after that
                // post-back. So a valid 2 × 4 stores a line of 8, which becomes the order amount.
                web.Post(new Dictionary<string, string> { { "txtQuantity", "2" }, { "txtSalesPrice", "4" }, { "txtAmount", "8" } }, "btnSave");
                Assert.Equal(8m, WebSession.Scalar("SELECT \"Amount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
            });
        }

        [Fact]
        public void LineAndOrderAreDeletedWhileTheOrderIsADraft()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string name = Unique("Deleting customer ");
                string order = NewOrder(web, AddCustomer(web, Unique("X"), name, true, false), name);
                string first = AddOrderLine(web, order, 3, 2.5m);
                string second = AddOrderLine(web, order, 2, 4);
                // Lines of 3 × 2.5 = 7.5 and 2 × 4 = 8 give the order amount 15.5.
                Assert.Equal(15.5m, WebSession.Scalar("SELECT \"Amount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));

                web.Get("CRM/SalesOrderContentEdit.aspx?id=" + first + "&soid=" + order);
                Assert.Contains("id=\"btnDelete\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrderContent\" WHERE \"SalesOrderContentID\" = $1", first));
                // Deleting the first line leaves the second's quantity 2 and amount 8 as the
                // order's totals.
                Assert.Equal(2m, WebSession.Scalar("SELECT \"Quantity\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                Assert.Equal(8m, WebSession.Scalar("SELECT \"Amount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));

                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                web.Post(new Dictionary<string, string>(), "btnSetFinal");
                // Once the order is final, delete is gone from both the order page and the line
                // page.
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                web.Get("CRM/SalesOrderContentEdit.aspx?id=" + second + "&soid=" + order);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);

                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                web.Post(new Dictionary<string, string>(), "btnRestoreDraft");
                Assert.Contains("id=\"btnDelete\"", web.Html);
                // Deleting the draft order also removes its lines and answers with window.close().
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Contains("window.close()", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesOrderContent\" WHERE \"SalesOrderID\" = $1", order));
            });
        }

        [Fact]
        public void DeliveriesOfAnAuditedOrderCountOnceAuditedAndShipTheOrderWhenAllIsDelivered()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string name = Unique("Delivery customer ");
                string order = NewOrder(web, AddCustomer(web, Unique("V"), name, true, false), name);
                // One line of three items, to be delivered in two parts: 2, then 1.
                string line = AddOrderLine(web, order, 3, 4);
                string number = (string)WebSession.Scalar("SELECT \"SalesOrderNo\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order);
                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                web.Post(new Dictionary<string, string>(), "btnSetFinal");
                web.Post(new Dictionary<string, string>(), "btnAudit");

                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                web.Post(new Dictionary<string, string>(), "btnDelivery");
                Assert.Contains("SalesDeliveryEdit.aspx?soid=" + order, web.Location.ToString());
                Assert.Contains(number, web.Html);
                web.PostBack("__Page", "GridViewClick:0");
                // "two" is not a number, so no delivery row is made for the line.
                web.Post(new Dictionary<string, string> { { "txtDeliveryQuantity", "two" } }, "btnSave");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesDelivery\" WHERE \"SalesOrderContentID\" = $1", line));
                web.Post(new Dictionary<string, string> { { "txtDeliveryQuantity", "2" }, { "txtRemark", "First box" } }, "btnSave");
                string first = (string)WebSession.Scalar("SELECT \"SalesDeliveryID\" FROM \"SalesDelivery\" WHERE \"SalesOrderContentID\" = $1", line);
                Assert.NotNull(first);
                Assert.Contains("SalesDeliveryEdit.aspx?soid=" + order + "&id=" + first, web.Location.ToString());
                // A saved delivery does not count yet; QuantityDelivered changes only on its
                // audit.
                Assert.Equal(0m, WebSession.Scalar("SELECT \"QuantityDelivered\" FROM \"SalesOrderContent\" WHERE \"SalesOrderContentID\" = $1", line));

                web.Get("CRM/SalesDeliveryEdit.aspx?soid=" + order + "&id=" + first);
                Assert.Contains("name=\"btnDelete\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAudit");
                Assert.Equal(2m, WebSession.Scalar("SELECT \"QuantityDelivered\" FROM \"SalesOrderContent\" WHERE \"SalesOrderContentID\" = $1", line));
                // After 2 of 3 items the order stays at status 3, and the audited delivery can no
                // longer be deleted or audited again.
                Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                Assert.DoesNotContain("name=\"btnDelete\"", web.Html);
                Assert.DoesNotContain("name=\"btnAudit\"", web.Html);

                web.Post(new Dictionary<string, string>(), "btnContinuedDelivery");
                web.PostBack("__Page", "GridViewClick:0");
                web.Post(new Dictionary<string, string> { { "txtDeliveryQuantity", "1" } }, "btnSave");
                // The first delivery is audited, so the one unaudited row is the second.
                string second = (string)WebSession.Scalar("SELECT \"SalesDeliveryID\" FROM \"SalesDelivery\" WHERE \"SalesOrderContentID\" = $1 AND NOT \"IsAudited\"", line);
                web.Get("CRM/SalesDeliveryEdit.aspx?soid=" + order + "&id=" + second);
                web.Post(new Dictionary<string, string>(), "btnAudit");
                Assert.Equal(3m, WebSession.Scalar("SELECT \"QuantityDelivered\" FROM \"SalesOrderContent\" WHERE \"SalesOrderContentID\" = $1", line));
                // With all 3 items delivered, the order moves to status 4, shown as "Shipped", and
                // can no longer be un-audited.
                Assert.Equal(4, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                Assert.Contains("Shipped", web.Text("lblOrderStatus"));
                Assert.DoesNotContain("name=\"btnAntiaudit\"", web.Html);

                web.Get("CRM/SalesDeliveryEdit.aspx?soid=" + order + "&id=" + second);
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                Assert.Equal(2m, WebSession.Scalar("SELECT \"QuantityDelivered\" FROM \"SalesOrderContent\" WHERE \"SalesOrderContentID\" = $1", line));
                // Un-auditing the second delivery takes its item back off the line and returns the
                // order to 3.
                Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
            });
        }

        [Fact]
        public void SalesReceiptGoesFromDraftToReceivedIntoTheCompanyAccountAndCollectsTheOrder()
        {
            AsSalesman(() =>
            {
                var web = Admin();
                string name = Unique("Paying customer ");
                string customer = AddCustomer(web, Unique("P"), name, true, false);
                string order = NewOrder(web, customer, name, "10");
                string own = Guid.NewGuid().ToString(), theirs = Guid.NewGuid().ToString();
                AddOrderLine(web, order, 1, 10);
                web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                web.Post(new Dictionary<string, string>(), "btnSetFinal");
                web.Post(new Dictionary<string, string>(), "btnAudit");
                // Two corporate bank accounts: theirs has the customer's id as ParentID, and own
                // is the account chosen as receivable.
                const string addAccount = "INSERT INTO \"BankAccount\" (\"BankAccountID\", \"AccountNumber\", \"DepositBank\", \"CustomerName\", \"AccountStatus\", \"ParentID\", \"CorporateAccount\") VALUES ($1, $2, 'Test bank', 'Test', 1, $3, true)";
                WebSession.Scalar(addAccount, own, Unique("A"), "00000000-0000-0000-0000-000000000000");
                WebSession.Scalar(addAccount, theirs, Unique("B"), customer);
                try
                {
                    web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                    web.Post(new Dictionary<string, string>(), "btnCreateReceipt");
                    Assert.Contains("SalesReceiptEdit.aspx?soid=" + order, web.Location.ToString());
                    // The amount "ten" is refused, so the order has no receipt.
                    web.Post(new Dictionary<string, string> { { "txtAmount", "ten" }, { "dropAccountReceivable", own }, { "dropOtherBankAccount", theirs } }, "btnSave");
                    Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalesReceipt\" WHERE \"SalesOrderID\" = $1", order));
                    Assert.Contains("Please enter a number.", web.Html);

                    web.Post(new Dictionary<string, string> { { "txtAmount", "10" }, { "comboAbstract", "First instalment" }, { "dropAccountReceivable", own }, { "dropOtherBankAccount", theirs } }, "btnSave");
                    string receipt = (string)WebSession.Scalar("SELECT \"SalesReceiptID\" FROM \"SalesReceipt\" WHERE \"SalesOrderID\" = $1", order);
                    Assert.NotNull(receipt);
                    Assert.Equal(1, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    Assert.Equal("First instalment", WebSession.Scalar("SELECT \"Abstract\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    Assert.Equal(own, WebSession.Scalar("SELECT \"AccountReceivable\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));

                    // The amount is posted again with btnSaveAsFinal, which moves the receipt from
                    // 1 to 2 and hides btnSave.
                    web.Post(new Dictionary<string, string> { { "txtAmount", "10" } }, "btnSaveAsFinal");
                    Assert.Equal(2, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                    web.Post(new Dictionary<string, string>(), "btnAudit");
                    Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    // Receiving moves the receipt to status 5. It credits 10 to own, adds 10 to
                    // the order's ReceivedAmount, and writes a bank statement of type "SREC" for
                    // the receipt. Since the order's single line totals 1 × 10 = 10, collection is
                    // complete.
                    web.Post(new Dictionary<string, string>(), "btnReceiving");
                    Assert.Equal(5, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    Assert.Equal(10m, WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", own));
                    Assert.Equal(10m, WebSession.Scalar("SELECT \"ReceivedAmount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                    Assert.Equal(true, WebSession.Scalar("SELECT \"CompleteCollection\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                    Assert.Equal("SREC", WebSession.Scalar("SELECT \"BusinessType\" FROM \"BankStatement\" WHERE \"BusinessID\" = $1", receipt));
                    Assert.DoesNotContain("name=\"btnAntiaudit\"", web.Html);

                    web.Get("CRM/SalesOrderEdit.aspx?id=" + order);
                    Assert.Contains("Get receivables", web.Text("lblOrderStatus"));

                    web.Get("CRM/SalesReceiptEdit.aspx?soid=" + order + "&id=" + receipt);
                    // Reversing the receipt takes it back to 3 and undoes the balance, the
                    // received amount and the completion flag.
                    web.Post(new Dictionary<string, string>(), "btnAntireceiving");
                    Assert.Equal(3, WebSession.Scalar("SELECT \"OrderStatus\" FROM \"SalesReceipt\" WHERE \"SalesReceiptID\" = $1", receipt));
                    Assert.Equal(0m, WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", own));
                    Assert.Equal(0m, WebSession.Scalar("SELECT \"ReceivedAmount\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                    Assert.Equal(false, WebSession.Scalar("SELECT \"CompleteCollection\" FROM \"SalesOrder\" WHERE \"SalesOrderID\" = $1", order));
                }
                finally
                {
                    // The statements that receiving wrote are deleted before the accounts they
                    // name.
                    WebSession.Scalar("DELETE FROM \"BankStatement\" WHERE \"BankAccountID\" IN ($1, $2)", own, theirs);
                    WebSession.Scalar("DELETE FROM \"BankAccount\" WHERE \"BankAccountID\" IN ($1, $2)", own, theirs);
                }
            });
        }
    }
}
