using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Ancillary Equipment
    /// </summary>
    public class AncillaryEquipment
    {
        /// <summary>
        /// Ancillary Equipment ID
        /// </summary>
        public string AncillaryEquipmentID { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Equipment Code
        /// </summary>
        public string EquipmentCode { get; set; }

        /// <summary>
        /// Equipment Name
        /// </summary>
        public string EquipmentName { get; set; }

        /// <summary>
        /// Fixed Asset ID
        /// </summary>
        public string FixedAssetID { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Original Value
        /// </summary>
        public decimal OriginalValue { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Specification Model
        /// </summary>
        public string SpecificationModel { get; set; }

        /// <summary>
        /// Start Using Date
        /// </summary>
        public DateTime StartUsingDate { get; set; }

        /// <summary>
        /// Unit
        /// </summary>
        public string Unit { get; set; }
    }
}
