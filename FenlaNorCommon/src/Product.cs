using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Product
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Brand
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// Clothing Properties
        /// </summary>
        public bool ClothingProperties { get; set; }

        /// <summary>
        /// Color
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Common Properties
        /// </summary>
        public bool CommonProperties { get; set; }

        /// <summary>
        /// Cost Price
        /// </summary>
        public decimal CostPrice { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Custom Value1
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Custom Value2
        /// </summary>
        public string CustomValue2 { get; set; }

        /// <summary>
        /// Custom Value3
        /// </summary>
        public string CustomValue3 { get; set; }

        /// <summary>
        /// Custom Value4
        /// </summary>
        public string CustomValue4 { get; set; }

        /// <summary>
        /// Custom Value5
        /// </summary>
        public string CustomValue5 { get; set; }

        /// <summary>
        /// Custom Value6
        /// </summary>
        public string CustomValue6 { get; set; }

        /// <summary>
        /// Lot Number
        /// </summary>
        public string LotNumber { get; set; }

        /// <summary>
        /// Medical Properties
        /// </summary>
        public bool MedicalProperties { get; set; }

        /// <summary>
        /// Model
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Place Of Origin
        /// </summary>
        public string PlaceOfOrigin { get; set; }

        /// <summary>
        /// Product Category
        /// </summary>
        public string ProductCategory { get; set; }

        /// <summary>
        /// Product Code
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Product ID
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// Product Name
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Product Size
        /// </summary>
        public string ProductSize { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Sales Price
        /// </summary>
        public decimal SalesPrice { get; set; }

        /// <summary>
        /// Sales Status
        /// </summary>
        public int SalesStatus { get; set; }

        /// <summary>
        /// Specification
        /// </summary>
        public string Specification { get; set; }

        /// <summary>
        /// Supplier Properties
        /// </summary>
        public bool SupplierProperties { get; set; }

        /// <summary>
        /// Unit
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Validity Period
        /// </summary>
        public string ValidityPeriod { get; set; }
    }
}
