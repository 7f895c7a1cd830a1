using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Asset Transfer
    /// </summary>
    public class AssetTransfer
    {
        /// <summary>
        /// Asset Transfer ID
        /// </summary>
        public string AssetTransferID { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Department Name1
        /// </summary>
        public string DepartmentName1 { get; set; }

        /// <summary>
        /// Department Name2
        /// </summary>
        public string DepartmentName2 { get; set; }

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
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Storage Location1
        /// </summary>
        public string StorageLocation1 { get; set; }

        /// <summary>
        /// Storage Location2
        /// </summary>
        public string StorageLocation2 { get; set; }

        /// <summary>
        /// Transfer Date
        /// </summary>
        public DateTime TransferDate { get; set; }
    }
}
