/*
 * Handles the confirmed merge by checking a session right bit, rejecting missing or identical
 * customer IDs, reloading the current customer's stored row, and copying it field by field into a
 * new Customer with its Address and ContactInformation. That object and the merged customer's ID
 * go to ProcessCustomerMerger, and then the return handler runs.
 */
using System;
using System.Data;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_CustomerMerger
{
    /// <summary>
    /// The merge button (btnMerger) asks for confirmation (Scripts/crm.js) and then presses this hidden
    /// button: the customer chosen in dropCustomer (hidMergerCustomerID) is merged into the current one
    /// (hidCustomerID) by ProcessCustomerMerger. The current customer keeps its own details; the merged
    /// customer's contacts, business events and bank accounts move to it and the merged customer is
    /// deleted. The merge right is the one that shows btnMerger on the first load.
    /// </summary>
    protected void btnMergerTrue_Click(object sender, EventArgs e)
    {
        // CRRight2 is parsed as an int and masked with the single bit set in the binary string. If
        // the session value is missing or that bit is clear, the method returns without merging or
        // returning.
        if (Session["CRRight2"] == null || (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
            return;
        // An empty ID on either side, or a customer merged into itself, ends the request with
        // nothing changed.
        if (string.IsNullOrEmpty(hidCustomerID.Value) || string.IsNullOrEmpty(hidMergerCustomerID.Value) || hidCustomerID.Value == hidMergerCustomerID.Value)
            return;

        // The current customer is reloaded by ID instead of being read from the form, so the
        // merger receives the stored values.
        ProcessCustomerFind find = new ProcessCustomerFind();
        find.Customer = new Customer();
        find.Customer.CustomerID = hidCustomerID.Value;
        find.Invoke();
        // If the customer is no longer found, nothing is merged and the return handler is not
        // called.
        if (!find.IsCustomerFound)
            return;
        // Only the first row of the first result table is read.
        DataRow row = find.ResultSet.Tables[0].Rows[0];

        // Address and ContactInformation must exist before their fields are assigned below;
        // otherwise those assignments would throw a NullReferenceException.
        Customer customer = new Customer();
        customer.Address = new Address();
        customer.ContactInformation = new ContactInformation();
        // Each column is copied with ToString, so a DBNull value becomes an empty string.
        customer.CustomerID = row["CustomerID"].ToString();
        customer.NameAbbreviation = row["NameAbbreviation"].ToString();
        customer.TaxpayerID = row["TaxpayerID"].ToString();
        customer.Businesslicense = row["Businesslicense"].ToString();
        customer.DepositBank = row["DepositBank"].ToString();
        customer.AccountNumber = row["AccountNumber"].ToString();
        customer.WebSite = row["WebSite"].ToString();
        customer.CustomerSource = row["CustomerSource"].ToString();
        customer.Remark = row["Remark"].ToString();
        customer.PayerName = row["PayerName"].ToString();
        customer.RegisteredCapital = row["RegisteredCapital"].ToString();
        customer.LegalRepresentative = row["LegalRepresentative"].ToString();
        customer.CompanyType = row["CompanyType"].ToString();
        customer.Business = row["Business"].ToString();
        customer.CustomValue1 = row["CustomValue1"].ToString();
        customer.CustomValue2 = row["CustomValue2"].ToString();
        customer.CustomValue3 = row["CustomValue3"].ToString();
        customer.CustomValue4 = row["CustomValue4"].ToString();
        customer.CustomValue5 = row["CustomValue5"].ToString();
        customer.CustomValue6 = row["CustomValue6"].ToString();
        customer.CustomValue7 = row["CustomValue7"].ToString();
        customer.CustomValue8 = row["CustomValue8"].ToString();
        customer.CustomValue9 = row["CustomValue9"].ToString();
        customer.CustomValue10 = row["CustomValue10"].ToString();
        // The address and contact-information IDs are copied together with their fields.
        customer.Address.AddressID = row["AddressID"].ToString();
        customer.Address.AddressLine = row["AddressLine"].ToString();
        customer.Address.ForeignAddressLine = row["ForeignAddressLine"].ToString();
        customer.Address.City = row["City"].ToString();
        customer.Address.State = row["State"].ToString();
        customer.Address.Country = row["Country"].ToString();
        customer.Address.PostalCode = row["PostalCode"].ToString();
        customer.ContactInformation.ContactInformationID = row["ContactInformationID"].ToString();
        customer.ContactInformation.Phone = row["Phone"].ToString();
        customer.ContactInformation.MobileTelephone = row["MobileTelephone"].ToString();
        customer.ContactInformation.Fax = row["Fax"].ToString();
        customer.ContactInformation.Email = row["Email"].ToString();
        customer.ContactInformation.IM = row["IM"].ToString();
        customer.ContactInformation.Microblog = row["Microblog"].ToString();

        // The merger receives the whole current customer together with the merged customer's ID.
        ProcessCustomerMerger merger = new ProcessCustomerMerger();
        merger.Customer = customer;
        merger.MergedCustomerID = hidMergerCustomerID.Value;
        merger.Invoke();

        // This is reached only after Invoke has run; it then behaves as if the return button had
        // been pressed.
        btnReturn_Click(sender, e);
    }
}
