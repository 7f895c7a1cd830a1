using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Sales Order Content
    /// </summary>
    public class SalesOrderContent
    {
        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Product ID
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Quantity Delivered
        /// </summary>
        public decimal QuantityDelivered { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Sales Order Content ID
        /// </summary>
        public string SalesOrderContentID { get; set; }

        /// <summary>
        /// Sales Order ID
        /// </summary>
        public string SalesOrderID { get; set; }

        /// <summary>
        /// Sales Price
        /// </summary>
        public decimal SalesPrice { get; set; }

        /// <summary>
        /// System Price
        /// </summary>
        public decimal SystemPrice { get; set; }
    }
}
