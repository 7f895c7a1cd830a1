/*
 * Lists vehicles for the given Vehicle through the vehicle access and exposes them as a DataSet
 * with a found flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessVehiclesFind:IBusinessLogic
    {
        public Vehicle Vehicle { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessVehiclesFind()
        {
        }

        public void Invoke()
        {
            VehicleAccess vehicleAccess = new VehicleAccess();
            vehicleAccess.Vehicle = Vehicle;
            ResultSet = vehicleAccess.Gets();
            if (ResultSet != null)
            {
                // False on a null DataSet or an empty first table.
                IsFound=ResultSet.Tables[0].Rows.Count!=0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
