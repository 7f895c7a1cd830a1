using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Sales Receipt
    /// </summary>
    public class SalesReceipt
    {
        /// <summary>
        /// Abstract: the page and ProcessSalesReceiptFind use this name, SalesReceiptAccess the other; both hold one value
        /// </summary>
        public string _Abstract { get { return Abstract; } set { Abstract = value; } }

        /// <summary>
        /// Abstract
        /// </summary>
        public string Abstract { get; set; }

        /// <summary>
        /// Account Receivable
        /// </summary>
        public string AccountReceivable { get; set; }

        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Time
        /// </summary>
        public DateTime AuditTime { get; set; }

        /// <summary>
        /// Bank Statement ID
        /// </summary>
        public string BankStatementID { get; set; }

        /// <summary>
        /// Cashier
        /// </summary>
        public string Cashier { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Income Category
        /// </summary>
        public string IncomeCategory { get; set; }

        /// <summary>
        /// Income Subcategory
        /// </summary>
        public string IncomeSubcategory { get; set; }

        /// <summary>
        /// Order Status
        /// </summary>
        public int OrderStatus { get; set; }

        /// <summary>
        /// Original Document
        /// </summary>
        public char OriginalDocument { get; set; }

        /// <summary>
        /// Other Bank Account
        /// </summary>
        public string OtherBankAccount { get; set; }

        /// <summary>
        /// Receipt Date
        /// </summary>
        public DateTime ReceiptDate { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Sales Order ID
        /// </summary>
        public string SalesOrderID { get; set; }

        /// <summary>
        /// Sales Receipt ID
        /// </summary>
        public string SalesReceiptID { get; set; }

        /// <summary>
        /// Transfer Time
        /// </summary>
        public DateTime TransferTime { get; set; }
    }
}
