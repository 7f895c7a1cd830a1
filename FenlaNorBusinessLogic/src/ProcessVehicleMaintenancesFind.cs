/*
 * Lists maintenance records by giving the Vehicle object to VehicleMaintenanceAccess.Gets. All
 * rows stay in ResultSet, and IsFound says whether the first table has any.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleMaintenancesFind : IBusinessLogic
    {
        /// <summary>
        /// 车辆
        /// </summary>
        public Vehicle Vehicle { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        public void Invoke()
        {
            VehicleMaintenanceAccess dalVehicleMaintenance = new VehicleMaintenanceAccess();
            dalVehicleMaintenance.Vehicle = this.Vehicle;

            ResultSet = dalVehicleMaintenance.Gets();

            if (ResultSet != null)
            {
                // Any row counts as found. A null result and an empty table both yield false, and
                // the rows are not read here.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                return;
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
