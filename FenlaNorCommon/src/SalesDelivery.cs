using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Sales Delivery
    /// </summary>
    public class SalesDelivery
    {
        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Time
        /// </summary>
        public DateTime AuditTime { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Is Audited
        /// </summary>
        public bool IsAudited { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Sales Delivery ID
        /// </summary>
        public string SalesDeliveryID { get; set; }

        /// <summary>
        /// Sales Order Content ID
        /// </summary>
        public string SalesOrderContentID { get; set; }
    }
}
