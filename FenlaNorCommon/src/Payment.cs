using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Payment
    /// </summary>
    public class Payment
    {
        /// <summary>
        /// Payment status (values as Constants.ORDERSTATUS_*)
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Draft
            /// </summary>
            Draft = Constants.ORDERSTATUS_DRAFT,

            /// <summary>
            /// Final
            /// </summary>
            Final = Constants.ORDERSTATUS_FINAL,

            /// <summary>
            /// Audited, waiting to be paid
            /// </summary>
            Payable = Constants.ORDERSTATUS_AUDITED,

            /// <summary>
            /// Paid
            /// </summary>
            Paid = Constants.ORDERSTATUS_PAID
        }

        /// <summary>
        /// Abstract
        /// </summary>
        public string _Abstract { get; set; }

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
        /// Expenditure Category
        /// </summary>
        public string ExpenditureCategory { get; set; }

        /// <summary>
        /// Expenditure Subcategory
        /// </summary>
        public string ExpenditureSubcategory { get; set; }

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
        /// Other Side
        /// </summary>
        public string OtherSide { get; set; }

        /// <summary>
        /// Payment Account
        /// </summary>
        public string PaymentAccount { get; set; }

        /// <summary>
        /// Payment Date
        /// </summary>
        public DateTime PaymentDate { get; set; }

        /// <summary>
        /// Payment ID
        /// </summary>
        public string PaymentID { get; set; }

        /// <summary>
        /// Payment No
        /// </summary>
        public string PaymentNo { get; set; }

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
