using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SiteTests
{
    /// <summary>CRM: customers and suppliers, their contacts, products, business events and sales orders.</summary>
    public class CRMTests
    {
        private static WebSession SignedIn()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            return web;
        }

        /// <summary>The posted name of the control with this id on the last page (controls in tabs carry their containers' names).</summary>
        private static string Name(WebSession web, string id)
        {
            Match m = Regex.Match(web.Html, "name=\"([^\"]*\\$)?" + id + "\"");
            Assert.True(m.Success, "no control " + id);
            return (m.Groups[1].Value ?? "") + id;
        }

        private static Dictionary<string, string> Fields(WebSession web, params string[] idValues)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < idValues.Length; i += 2) fields[Name(web, idValues[i])] = idValues[i + 1];
            return fields;
        }

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Adds a customer (or supplier) through the edit page and returns its id.</summary>
        private static string AddCustomer(WebSession web, string code, string name, bool customer, bool supplier)
        {
            web.Get("CRM/CustomerSupplierEdit.aspx?type=" + (customer ? "1" : "2"));
            var fields = Fields(web, "txtCustomerCode", code, "txtCustomerName", name, "txtPhone", "0755-1234");
            if (customer) fields[Name(web, "chkCustomer")] = "on";
            if (supplier) fields[Name(web, "chkSupplier")] = "on";
            web.Post(fields, Name(web, "btnSave"));
            return (string)WebSession.Scalar("SELECT \"CustomerID\" FROM \"Customer\" WHERE \"CustomerCode\" = $1", code);
        }

        [Fact]
        public void CustomerIsAddedFoundByKeywordEditedAndDeletedFromTheCustomerShell()
        {
            var web = SignedIn();
            web.Get("CRM/CustomerManagement.aspx");
            Assert.Contains("CustomersList.aspx?id=0&amp;type=1", web.Html);
            Assert.Contains("All customers", web.Html);

            string code = Unique("C"), name = Unique("Acme Trading ");
            string id = AddCustomer(web, code, name, true, false);
            Assert.NotNull(id);
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + id, web.Location.ToString());

            web.Get("CRM/CustomersList.aspx?id=0&type=1");
            web.Post(new Dictionary<string, string> { { "txtKeywords", name.Substring(14).ToUpperInvariant() } }, "btnOK");
            Assert.Contains(name, web.Html);
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + id + "&amp;type=1", web.Html);

            web.Get("CRM/CustomerSupplierEdit.aspx?id=" + id + "&type=1");
            Assert.Contains(name, web.Html);
            web.Post(Fields(web, "txtCustomerCode", code, "txtCustomerName", name + " Ltd", "txtCity", "Osaka", "chkCustomer", "on"), Name(web, "btnSave"));
            Assert.Equal(name + " Ltd", WebSession.Scalar("SELECT \"CustomerName\" FROM \"Customer\" WHERE \"CustomerID\" = $1", id));
            Assert.Contains("CustomersList.aspx", web.Location.ToString());

            web.Get("CRM/CustomerSupplierEdit.aspx?id=" + id + "&type=1");
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerID\" = $1", id));
        }

        [Fact]
        public void SupplierShellListsSuppliersOnlyAndSearchMatchesCityAndPhone()
        {
            var web = SignedIn();
            web.Get("CRM/SupplierManagement.aspx");
            Assert.Contains("CustomersList.aspx?id=0&amp;type=2", web.Html);

            string tag = Unique("");
            string supplier = "Sup " + tag, customer = "Cus " + tag;
            AddCustomer(web, Unique("S"), supplier, false, true);
            AddCustomer(web, Unique("C"), customer, true, false);

            web.Get("CRM/CustomersList.aspx?id=0&type=2");
            web.Post(new Dictionary<string, string> { { "txtKeywords", tag } }, "btnOK");
            Assert.Contains(supplier, web.Html);
            Assert.DoesNotContain(customer, web.Html);
            Assert.Contains("Supplier list", web.Text("lblTitle"));

            web.Get("CRM/CustomersList.aspx?id=0&type=1");
            web.Post(new Dictionary<string, string> { { "txtKeywords", "no such customer " + tag } }, "btnOK");
            Assert.Equal("No data found.", web.Text("lblDataNotFound"));
        }

        [Fact]
        public void SaveRefusesATakenCodeAndARecordThatIsNeitherCustomerNorSupplier()
        {
            var web = SignedIn();
            string code = Unique("D");
            AddCustomer(web, code, "First " + code, true, false);

            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            var fields = Fields(web, "txtCustomerCode", code, "txtCustomerName", "Second " + code, "chkCustomer", "on");
            web.Post(fields, Name(web, "btnSave"));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerCode\" = $1", code));
            Assert.Contains("This code is already used by another record.", web.Html);

            string other = Unique("E");
            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            web.Post(Fields(web, "txtCustomerCode", other, "txtCustomerName", "Nobody " + other), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Customer\" WHERE \"CustomerCode\" = $1", other));
            Assert.Contains("Please choose customer, supplier or both.", web.Html);
        }

        [Fact]
        public void ContactOfACustomerIsAddedEditedAndDeleted()
        {
            var web = SignedIn();
            string code = Unique("K");
            string customerId = AddCustomer(web, code, "Contact owner " + code, true, false);

            web.Get("CRM/ContactEdit.aspx?customerid=" + customerId + "&type=1");
            Assert.Contains("Contact owner " + code, web.Html);
            string person = Unique("Mia ");
            web.Post(Fields(web, "txtContactName", person, "dropGender", "0", "txtEmail", "mia@example.com", "txtBirthday", ""), Name(web, "btnSave"));
            string contactId = (string)WebSession.Scalar("SELECT \"ContactID\" FROM \"Contact\" WHERE \"ContactName\" = $1", person);
            Assert.NotNull(contactId);
            Assert.Contains("CustomerSupplierEdit.aspx?id=" + customerId, web.Location.ToString());
            Assert.Contains(person, web.Html);

            web.Get("CRM/ContactEdit.aspx?id=" + contactId + "&customerid=" + customerId + "&type=1");
            Assert.Contains("mia@example.com", web.Html);
            web.Post(Fields(web, "txtContactName", person, "dropGender", "0", "txtPosition", "Buyer", "txtBirthday", "1990/05/17"), Name(web, "btnSave"));
            Assert.Equal("Buyer", WebSession.Scalar("SELECT \"Position\" FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));
            Assert.Equal(new DateTime(1990, 5, 17), WebSession.Scalar("SELECT \"birthday\" FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));

            web.Get("CRM/ContactEdit.aspx?id=" + contactId + "&customerid=" + customerId + "&type=1");
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Contact\" WHERE \"ContactID\" = $1", contactId));
        }

        [Fact]
        public void ContactNeedsAName()
        {
            var web = SignedIn();
            string code = Unique("N");
            string customerId = AddCustomer(web, code, "Nameless " + code, true, false);
            web.Get("CRM/ContactEdit.aspx?customerid=" + customerId + "&type=1");
            web.Post(Fields(web, "txtContactName", "", "txtPosition", "Ghost"), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Contact\" WHERE \"CustomerID\" = $1", customerId));
        }
        [Fact]
        public void ProductIsAddedFoundInItsListEditedAndDeleted()
        {
            var web = SignedIn();
            web.Get("CRM/ProductManagement.aspx");
            Assert.Contains("ProductsList.aspx?id=0", web.Html);
            web.Get("CRM/ProductAdd.aspx");
            Assert.Contains("ProductEdit.aspx", web.Html);

            string code = Unique("P"), name = Unique("Desk lamp ");
            web.Get("CRM/ProductEdit.aspx");
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", name, "txtSalesPrice", "12.50", "txtCostPrice", "8"), Name(web, "btnSave"));
            string id = (string)WebSession.Scalar("SELECT \"ProductID\" FROM \"Product\" WHERE \"ProductCode\" = $1", code);
            Assert.NotNull(id);
            Assert.Equal(12.50m, WebSession.Scalar("SELECT \"SalesPrice\" FROM \"Product\" WHERE \"ProductID\" = $1", id));

            web.Get("CRM/ProductsList.aspx?id=0");
            web.Post(new Dictionary<string, string> { { Name(web, "txtKeywords"), name.Substring(10).ToUpperInvariant() } }, Name(web, "btnOK"));
            Assert.Contains(name, web.Html);

            web.Get("CRM/ProductEdit.aspx?productid=" + id);
            Assert.Contains(name, web.Html);
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", name + " XL", "txtSalesPrice", "15", "txtCostPrice", "8"), Name(web, "btnSave"));
            Assert.Equal(name + " XL", WebSession.Scalar("SELECT \"ProductName\" FROM \"Product\" WHERE \"ProductID\" = $1", id));

            web.Get("CRM/ProductEdit.aspx?productid=" + id);
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductID\" = $1", id));
        }

        [Fact]
        public void ProductSaveRefusesATakenCodeAndAPriceThatIsNotANumber()
        {
            var web = SignedIn();
            string code = Unique("Q");
            web.Get("CRM/ProductEdit.aspx");
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", "First " + code), Name(web, "btnSave"));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", code));

            web.Get("CRM/ProductEdit.aspx");
            web.Post(Fields(web, "txtProductCode", code, "txtProductName", "Second " + code), Name(web, "btnSave"));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", code));

            string other = Unique("R");
            web.Get("CRM/ProductEdit.aspx");
            web.Post(Fields(web, "txtProductCode", other, "txtProductName", "Priced " + other, "txtSalesPrice", "twelve"), Name(web, "btnSave"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Product\" WHERE \"ProductCode\" = $1", other));
        }

        /// <summary>Opens a new business event, picks the customer through the page's customer search and saves the event with the given fields.</summary>
        private static string AddEvent(WebSession web, string customerName, string topic, params string[] idValues)
        {
            web.Get("CRM/BusinessEventEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtKeywords", customerName } }, "btnSearch");
            Assert.Contains(customerName, web.Html);
            web.PostBack("__Page", "GridViewClick:0");
            Assert.Contains(customerName, web.Html);
            var fields = Fields(web, "comboEventTopic", topic);
            foreach (var field in Fields(web, idValues)) fields[field.Key] = field.Value;
            web.Post(fields, "btnSave");
            return (string)WebSession.Scalar("SELECT \"EventID\" FROM \"BusinessEvent\" WHERE \"EventTopic\" = $1", topic);
        }

        [Fact]
        public void BusinessEventIsAddedFoundByCustomerInTheListAndEdited()
        {
            var web = SignedIn();
            web.Get("CRM/BusinessEventList.aspx");
            Assert.Contains("BusinessEventManagement.aspx", web.Html);
            web.Get("CRM/BusinessEventManagement.aspx");
            Assert.Contains("src=\"BusinessEventEdit.aspx\"", web.Html);

            string code = Unique("B"), name = Unique("Event customer ");
            string customerId = AddCustomer(web, code, name, true, false);
            string topic = Unique("Product demo ");
            string id = AddEvent(web, name, topic, "txtActivityCosts", "12.5", "txtRemark", "Brought samples");
            Assert.NotNull(id);
            Assert.Contains("parent.location.href='BusinessEventManagement.aspx'", web.Html);
            Assert.Equal(customerId, WebSession.Scalar("SELECT \"CustomerID\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
            Assert.Equal(12.5m, WebSession.Scalar("SELECT \"ActivityCosts\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));

            web.Get("CRM/BusinessEventList.aspx");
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
            web.Post(Fields(web, "comboEventTopic", topic + " again", "txtActivityCosts", "20"), "btnSave");
            Assert.Contains("window.close()", web.Html);
            Assert.Equal(topic + " again", WebSession.Scalar("SELECT \"EventTopic\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
            Assert.Equal(20m, WebSession.Scalar("SELECT \"ActivityCosts\" FROM \"BusinessEvent\" WHERE \"EventID\" = $1", id));
        }

        [Fact]
        public void BusinessEventListFiltersByActivityTypeAndDate()
        {
            var web = SignedIn();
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
                AddEvent(web, name, old, "dropActivitiesBy", callType, "txtStartTime", "2020/01/15", "txtEndTime", "2020/01/15");

                web.Get("CRM/BusinessEventList.aspx");
                web.Post(new Dictionary<string, string> { { "txtCustomer", name }, { "dropActivitiesBy", visitType } }, "btnOK");
                Assert.Contains(visit, web.Html);
                Assert.Contains(visitName, web.Html);
                Assert.DoesNotContain(call, web.Html);
                Assert.DoesNotContain(old, web.Html);

                web.Post(new Dictionary<string, string> { { "txtCustomer", name }, { "dropActivitiesBy", "" } }, "btnOK");
                Assert.Contains(visit, web.Html);
                Assert.Contains(call, web.Html);
                Assert.Contains(callName, web.Html);
                Assert.DoesNotContain(old, web.Html);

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
            var web = SignedIn();
            string name = Unique("Rule customer ");
            AddCustomer(web, Unique("G"), name, true, false);

            string noTopic = Unique("Untitled ");
            AddEvent(web, name, "", "txtRemark", noTopic);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"BusinessEvent\" WHERE \"Remark\" = $1", noTopic));
            Assert.Contains("Please enter the event topic.", web.Html);

            string noCustomer = Unique("Nobody's event ");
            web.Get("CRM/BusinessEventEdit.aspx");
            web.Post(Fields(web, "comboEventTopic", noCustomer), "btnSave");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"BusinessEvent\" WHERE \"EventTopic\" = $1", noCustomer));
            Assert.Contains("Please choose a customer.", web.Html);

            string badCost = Unique("Costly event ");
            Assert.Null(AddEvent(web, name, badCost, "txtActivityCosts", "a lot"));
        }
    }
}
