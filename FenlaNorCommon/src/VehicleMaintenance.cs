using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Vehicle Maintenance
    /// </summary>
    public class VehicleMaintenance
    {
        /// <summary>
        /// Cost
        /// </summary>
        public string Cost { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Maintenance Type
        /// </summary>
        public string MaintenanceType { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Reason
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Responsible Person
        /// </summary>
        public string ResponsiblePerson { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Vehicle ID
        /// </summary>
        public string VehicleID { get; set; }

        /// <summary>
        /// Vehicle Maintenance ID
        /// </summary>
        public string VehicleMaintenanceID { get; set; }
    }
}
