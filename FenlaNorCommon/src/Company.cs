using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Company
    /// </summary>
    public class Company
    {
        /// <summary>
        /// Company ID
        /// </summary>
        public string CompanyID { get; set; }

        /// <summary>
        /// Company name
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Company foreign name
        /// </summary>
        public string CompanyForeignName { get; set; }

        /// <summary>
        /// Address
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Phone
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Fax
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// Taxpayer ID
        /// </summary>
        public string TaxpayerID { get; set; }

        /// <summary>
        /// Deposit bank
        /// </summary>
        public string DepositBank { get; set; }

        /// <summary>
        /// Account number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Website
        /// </summary>
        public string Website { get; set; }

        /// <summary>
        /// E-Mail
        /// </summary>
        public string EMail { get; set; }

        /// <summary>
        /// Is master
        /// </summary>
        public Nullable<bool> IsMaster { get; set; }
    }
}
