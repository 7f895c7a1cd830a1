/*
 * Deletes a vehicle maintenance record: the caller's VehicleMaintenance is assigned to
 * VehicleMaintenanceAccess and its Delete is called, with no result returned.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleMaintenanceRemove : IBusinessLogic
    {
        public FenlaNor.Common.VehicleMaintenance VehicleMaintenance { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.VehicleMaintenanceAccess access = new FenlaNor.DataAccess.Entity.VehicleMaintenanceAccess();
            access.VehicleMaintenance = this.VehicleMaintenance;
            access.Delete();
        }
    }
}
