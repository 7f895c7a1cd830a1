using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Receipt
    /// </summary>
    public class Receipt
    {
        /// <summary>
        /// Abstract
        /// </summary>
        public string _Abstract { get; set; }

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
        /// Customer Class
        /// </summary>
        public int CustomerClass { get; set; }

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
        /// Payer
        /// </summary>
        public string Payer { get; set; }

        /// <summary>
        /// Receipt Date
        /// </summary>
        public DateTime ReceiptDate { get; set; }

        /// <summary>
        /// Receipt ID
        /// </summary>
        public string ReceiptID { get; set; }

        /// <summary>
        /// Receipt No
        /// </summary>
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Transfer Time
        /// </summary>
        public DateTime TransferTime { get; set; }
    }
}
