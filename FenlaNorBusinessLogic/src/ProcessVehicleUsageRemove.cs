/*
 * Passes the caller-set VehicleUsage to a new data-access object and calls its Delete;
 * VehicleUsage must be assigned before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleUsageRemove : IBusinessLogic
    {
        public VehicleUsage VehicleUsage { get; set; }

        public ProcessVehicleUsageRemove()
        {
        }

        public void Invoke() 
        {
            VehicleUsageAccess da = new VehicleUsageAccess();

            da.VehicleUsage = this.VehicleUsage;

            da.Delete();
        }
    }
}
