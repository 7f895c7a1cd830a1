using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Bank Statement
    /// </summary>
    public class BankStatement
    {
        /// <summary>
        /// Account Amount
        /// </summary>
        public decimal AccountAmount { get; set; }

        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Bank Account ID
        /// </summary>
        public string BankAccountID { get; set; }

        /// <summary>
        /// Bank Statement ID
        /// </summary>
        public string BankStatementID { get; set; }

        /// <summary>
        /// Bank Statement Status
        /// </summary>
        public bool BankStatementStatus { get; set; }

        /// <summary>
        /// Bank Statement Type
        /// </summary>
        public bool BankStatementType { get; set; }

        /// <summary>
        /// Business ID
        /// </summary>
        public string BusinessID { get; set; }

        /// <summary>
        /// Business Time
        /// </summary>
        public DateTime BusinessTime { get; set; }

        /// <summary>
        /// Business Type
        /// </summary>
        public string BusinessType { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Other Side
        /// </summary>
        public string OtherSide { get; set; }

        /// <summary>
        /// Revoker
        /// </summary>
        public string Revoker { get; set; }

        /// <summary>
        /// Revoke Time
        /// </summary>
        public DateTime RevokeTime { get; set; }
    }
}
