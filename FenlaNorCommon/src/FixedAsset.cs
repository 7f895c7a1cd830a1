using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Fixed Asset
    /// </summary>
    public class FixedAsset
    {
        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Status
        /// </summary>
        public bool AuditStatus { get; set; }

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
        /// Currency
        /// </summary>
        public string Currency { get; set; }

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
        /// Department ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// Fixed Asset Classification
        /// </summary>
        public string FixedAssetClassification { get; set; }

        /// <summary>
        /// Fixed Asset Code
        /// </summary>
        public string FixedAssetCode { get; set; }

        /// <summary>
        /// Fixed Asset ID
        /// </summary>
        public string FixedAssetID { get; set; }

        /// <summary>
        /// Fixed Asset Name
        /// </summary>
        public string FixedAssetName { get; set; }

        /// <summary>
        /// Fixed Asset Type
        /// </summary>
        public string FixedAssetType { get; set; }

        /// <summary>
        /// Increasing Mode
        /// </summary>
        public string IncreasingMode { get; set; }

        /// <summary>
        /// Original Value
        /// </summary>
        public decimal OriginalValue { get; set; }

        /// <summary>
        /// Specification Model
        /// </summary>
        public string SpecificationModel { get; set; }

        /// <summary>
        /// Start Using Date
        /// </summary>
        public DateTime StartUsingDate { get; set; }

        /// <summary>
        /// Storage Location
        /// </summary>
        public string StorageLocation { get; set; }

        /// <summary>
        /// Use Situation
        /// </summary>
        public int UseSituation { get; set; }
    }
}
