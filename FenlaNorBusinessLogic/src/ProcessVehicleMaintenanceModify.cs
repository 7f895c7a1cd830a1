/*
 * Updates a vehicle maintenance record: Invoke copies VehicleMaintenance and the BeingMaintained
 * flag onto a new VehicleMaintenanceAccess and calls its Update.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：修改车辆保养的详细信息。
    /// </summary>
    public class ProcessVehicleMaintenanceModify : IBusinessLogic
    {
        public VehicleMaintenance VehicleMaintenance { get; set; }
        /// <summary>
        /// Passed to the access object as is; what it changes in the update is decided by
        /// VehicleMaintenanceAccess.Update.
        /// </summary>
        public bool BeingMaintained { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessVehicleMaintenanceModify()
        {
        }

        public void Invoke()
        {
            VehicleMaintenanceAccess access = new VehicleMaintenanceAccess();
            access.VehicleMaintenance = this.VehicleMaintenance;
            access.BeingMaintained = this.BeingMaintained;
            access.Update();
        }
    }
}
