/*
 * Updates a vehicle record by passing the caller's Vehicle to VehicleAccess.Update, with no result
 * reported back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改车辆
    public class ProcessVehicleModify:IBusinessLogic
    {
        public Vehicle Vehicle
        {
            get;
            set;
        }

        public void Invoke()
        {
            VehicleAccess va = new VehicleAccess();
            va.Vehicle = this.Vehicle;
            va.Update();
        }
    }
}
