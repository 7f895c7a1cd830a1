using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Office Supplies Registration
    /// </summary>
    public class OfficeSuppliesRegistration
    {
        /// <summary>
        /// Applicant
        /// </summary>
        public string Applicant { get; set; }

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
        /// Office Supplies Registration ID
        /// </summary>
        public string OfficeSuppliesRegistrationID { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Registration Type
        /// </summary>
        public int RegistrationType { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }
    }
}
