using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Customer
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// Customer classification (values as Constants.CUSTOMERCLASS_*)
        /// </summary>
        public enum CustomerClassification
        {
            /// <summary>
            /// Supplier
            /// </summary>
            Supplier = Constants.CUSTOMERCLASS_SUPPLIER,

            /// <summary>
            /// Staff
            /// </summary>
            Staff = Constants.CUSTOMERCLASS_STAFF,

            /// <summary>
            /// Customer
            /// </summary>
            Customer = Constants.CUSTOMERCLASS_CUSTOMER
        }

        /// <summary>
        /// Account Number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Address
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Business
        /// </summary>
        public string Business { get; set; }

        /// <summary>
        /// Businesslicense
        /// </summary>
        public string Businesslicense { get; set; }

        /// <summary>
        /// Company Type
        /// </summary>
        public string CompanyType { get; set; }

        /// <summary>
        /// Contact Information
        /// </summary>
        public ContactInformation ContactInformation { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Customer Class ID
        /// </summary>
        public string CustomerClassID { get; set; }

        /// <summary>
        /// Customer Code
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// Customer ID
        /// </summary>
        public string CustomerID { get; set; }

        /// <summary>
        /// Customer Name
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Customer Nature
        /// </summary>
        public int CustomerNature { get; set; }

        /// <summary>
        /// Customer Source
        /// </summary>
        public string CustomerSource { get; set; }

        /// <summary>
        /// Customer Type ID
        /// </summary>
        public string CustomerTypeID { get; set; }

        /// <summary>
        /// Custom Value1
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Custom Value2
        /// </summary>
        public string CustomValue2 { get; set; }

        /// <summary>
        /// Custom Value3
        /// </summary>
        public string CustomValue3 { get; set; }

        /// <summary>
        /// Custom Value4
        /// </summary>
        public string CustomValue4 { get; set; }

        /// <summary>
        /// Custom Value5
        /// </summary>
        public string CustomValue5 { get; set; }

        /// <summary>
        /// Custom Value6
        /// </summary>
        public string CustomValue6 { get; set; }

        /// <summary>
        /// Custom Value7
        /// </summary>
        public string CustomValue7 { get; set; }

        /// <summary>
        /// Custom Value8
        /// </summary>
        public string CustomValue8 { get; set; }

        /// <summary>
        /// Custom Value9
        /// </summary>
        public string CustomValue9 { get; set; }

        /// <summary>
        /// Custom Value10
        /// </summary>
        public string CustomValue10 { get; set; }

        /// <summary>
        /// Deposit Bank
        /// </summary>
        public string DepositBank { get; set; }

        /// <summary>
        /// Industry
        /// </summary>
        public string Industry { get; set; }

        /// <summary>
        /// Invoice Type
        /// </summary>
        public string InvoiceType { get; set; }

        /// <summary>
        /// Is Client (null: either, as the keyword searches send it)
        /// </summary>
        public bool? IsClient { get; set; }

        /// <summary>
        /// Is Supplier (null: either)
        /// </summary>
        public bool? IsSupplier { get; set; }

        /// <summary>
        /// Legal Representative
        /// </summary>
        public string LegalRepresentative { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Name Abbreviation
        /// </summary>
        public string NameAbbreviation { get; set; }

        /// <summary>
        /// Payer Name
        /// </summary>
        public string PayerName { get; set; }

        /// <summary>
        /// Primary Contact
        /// </summary>
        public string PrimaryContact { get; set; }

        /// <summary>
        /// Registered Capital
        /// </summary>
        public string RegisteredCapital { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Supplier Type ID
        /// </summary>
        public string SupplierTypeID { get; set; }

        /// <summary>
        /// Taxpayer ID
        /// </summary>
        public string TaxpayerID { get; set; }

        /// <summary>
        /// Web Site
        /// </summary>
        public string WebSite { get; set; }
    }
}
