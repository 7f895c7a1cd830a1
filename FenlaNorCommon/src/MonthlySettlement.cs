using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Monthly Settlement
    /// </summary>
    public class MonthlySettlement
    {
        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Expenditure
        /// </summary>
        public decimal Expenditure { get; set; }

        /// <summary>
        /// Income
        /// </summary>
        public decimal Income { get; set; }

        /// <summary>
        /// Monthly Settlement ID
        /// </summary>
        public string MonthlySettlementID { get; set; }

        /// <summary>
        /// Target Month
        /// </summary>
        public string TargetMonth { get; set; }

        /// <summary>
        /// Check Result
        /// </summary>
        public string CheckResult { get; set; }

        /// <summary>
        /// Create User
        /// </summary>
        public string CreateUser { get; set; }

        /// <summary>
        /// Month
        /// </summary>
        public string Month { get; set; }
    }
}
