using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Office Supplies
    /// </summary>
    public class OfficeSupplies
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
        /// Inventory
        /// </summary>
        public decimal Inventory { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Office Supplies Category
        /// </summary>
        public string OfficeSuppliesCategory { get; set; }

        /// <summary>
        /// Office Supplies Code
        /// </summary>
        public string OfficeSuppliesCode { get; set; }

        /// <summary>
        /// Office Supplies ID
        /// </summary>
        public string OfficeSuppliesID { get; set; }

        /// <summary>
        /// Office Supplies Name
        /// </summary>
        public string OfficeSuppliesName { get; set; }

        /// <summary>
        /// Specification Model
        /// </summary>
        public string SpecificationModel { get; set; }

        /// <summary>
        /// Subclass
        /// </summary>
        public string Subclass { get; set; }

        /// <summary>
        /// Unit
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Use Situation
        /// </summary>
        public int UseSituation { get; set; }
    }
}
