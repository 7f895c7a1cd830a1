using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Bank Account
    /// </summary>
    public class BankAccount
    {
        /// <summary>
        /// Account Balance
        /// </summary>
        public decimal AccountBalance { get; set; }

        /// <summary>
        /// Account Number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Account Status
        /// </summary>
        public int AccountStatus { get; set; }

        /// <summary>
        /// Bank Account ID
        /// </summary>
        public string BankAccountID { get; set; }

        /// <summary>
        /// Corporate Account
        /// </summary>
        public bool CorporateAccount { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Currency
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Customer Name
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Deposit Bank
        /// </summary>
        public string DepositBank { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Parent ID
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }
    }
}
