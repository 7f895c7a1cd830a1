using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Vehicle
    /// </summary>
    public class Vehicle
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
        /// Engine Displacement
        /// </summary>
        public string EngineDisplacement { get; set; }

        /// <summary>
        /// Engine No
        /// </summary>
        public string EngineNo { get; set; }

        /// <summary>
        /// Factory Date
        /// </summary>
        public DateTime FactoryDate { get; set; }

        /// <summary>
        /// Fuel Consumption
        /// </summary>
        public string FuelConsumption { get; set; }

        /// <summary>
        /// Initial Mileage
        /// </summary>
        public string InitialMileage { get; set; }

        /// <summary>
        /// Maintenance Mileage
        /// </summary>
        public string MaintenanceMileage { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Payload
        /// </summary>
        public string Payload { get; set; }

        /// <summary>
        /// Plate Number
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// Purchase Date
        /// </summary>
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// Purchase Price
        /// </summary>
        public string PurchasePrice { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Responsible Person
        /// </summary>
        public string ResponsiblePerson { get; set; }

        /// <summary>
        /// Scrapped Date
        /// </summary>
        public DateTime ScrappedDate { get; set; }

        /// <summary>
        /// Scrapped Status
        /// </summary>
        public bool ScrappedStatus { get; set; }

        /// <summary>
        /// Seating Capacity
        /// </summary>
        public string SeatingCapacity { get; set; }

        /// <summary>
        /// Vehicle Chassis No
        /// </summary>
        public string VehicleChassisNo { get; set; }

        /// <summary>
        /// Vehicle Code
        /// </summary>
        public string VehicleCode { get; set; }

        /// <summary>
        /// Vehicle Color
        /// </summary>
        public string VehicleColor { get; set; }

        /// <summary>
        /// Vehicle ID
        /// </summary>
        public string VehicleID { get; set; }

        /// <summary>
        /// Vehicle Model
        /// </summary>
        public string VehicleModel { get; set; }

        /// <summary>
        /// Vehicle Status
        /// </summary>
        public int VehicleStatus { get; set; }

        /// <summary>
        /// Vehicle Type
        /// </summary>
        public string VehicleType { get; set; }
    }
}
