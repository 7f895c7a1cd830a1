using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Office Supplies Storage
    /// </summary>
    public class OfficeSuppliesStorage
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
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Office Supplies ID
        /// </summary>
        public string OfficeSuppliesID { get; set; }

        /// <summary>
        /// Office Supplies Storage ID
        /// </summary>
        public string OfficeSuppliesStorageID { get; set; }

        /// <summary>
        /// Price
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Vendor
        /// </summary>
        public string Vendor { get; set; }
    }
}
