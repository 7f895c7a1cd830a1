/*
 * Updates a vehicle usage record through VehicleUsageAccess.Update, forwarding both the
 * VehicleUsage entity and the BeingUsed flag. BeingUsed stays false when the caller does not set
 * it.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleUsageModify : IBusinessLogic
    {
        public VehicleUsage VehicleUsage { get; set; }
        public bool BeingUsed { get; set; }

        public ProcessVehicleUsageModify()
        {
        }

        public void Invoke()
        {
            VehicleUsageAccess VehicleUsageAccess = new VehicleUsageAccess();
            VehicleUsageAccess.VehicleUsage = this.VehicleUsage;
            VehicleUsageAccess.BeingUsed = this.BeingUsed;
            VehicleUsageAccess.Update();
        }
    }
}
