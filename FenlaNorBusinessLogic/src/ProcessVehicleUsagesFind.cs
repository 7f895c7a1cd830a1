/*
 * Lists vehicle usage records for the given VehicleUsage and Vehicle via VehicleUsageAccess.Gets.
 * IsFound is true when the first table has rows.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleUsagesFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// Criteria copied to the access layer before Gets. Neither object is written back.
        /// </summary>
        public VehicleUsage VehicleUsage { get; set; }

        public Vehicle Vehicle { get; set; }

        public DataSet ResultSet { get; set; }

        /// <summary>
        /// False for a null DataSet or for zero rows.
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        public ProcessVehicleUsagesFind()
        {
        
        }

        public void Invoke()
        {
            VehicleUsageAccess access = new VehicleUsageAccess();
            access.VehicleUsage = VehicleUsage;
            access.Vehicle = Vehicle;
            ResultSet = access.Gets();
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
