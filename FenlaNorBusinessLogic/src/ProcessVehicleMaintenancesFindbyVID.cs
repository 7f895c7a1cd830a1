/*
 * Fetches maintenance records for the Vehicle set before Invoke through
 * VehicleMaintenanceAccess.GetsByVID, keeping the DataSet in ResultSet and a found flag in
 * IsFound.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Lists the vehicle maintenance records of one vehicle, keyed by Vehicle.VehicleID.
    /// </summary>
    public class ProcessVehicleMaintenancesFindbyVID : IBusinessLogic
    {
        #region Public Properties
        public Vehicle Vehicle { get; set; }

        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        public ProcessVehicleMaintenancesFindbyVID()
        {

        }

        public void Invoke()
        {
            VehicleMaintenanceAccess access = new VehicleMaintenanceAccess();
            access.Vehicle = Vehicle;
            ResultSet = access.GetsByVID();
            // A null DataSet and an empty first table both end with IsFound false, so IsFound
            // alone tells whether any rows can be read.
            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsFound = false;
            }
        }
        #endregion
    }
}
