/*
 * Loads one vehicle usage record and fills it in place. Invoke passes VehicleUsage to
 * VehicleUsageAccess and stores the DataSet from Get in ResultSet. When the first table has a row,
 * it copies that row into VehicleUsage. The vehicle code and plate number from the same row go
 * into the separate VehicleCode and PlateNumber properties. IsFound is false for a null DataSet or
 * an empty table.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleUsageFind : IBusinessLogic
    {
        public FenlaNor.Common.VehicleUsage VehicleUsage { get; set; }

        /// <summary>
        /// VehicleCode and PlateNumber are set only on the found path; a failed lookup leaves any
        /// earlier values in place.
        /// </summary>
        public string VehicleCode { get; set; }
        public string PlateNumber { get; set; }

        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.VehicleUsageAccess access = new FenlaNor.DataAccess.Entity.VehicleUsageAccess();
            access.VehicleUsage = this.VehicleUsage;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;

                    // Only the first row is used; any further rows stay in ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    VehicleUsage.VehicleUsageID = row["VehicleUsageID"].ToString();
                    VehicleUsage.VehicleID = row["VehicleID"].ToString();
                    // StartTime, EndTime and the two audit times go through DateTime.Parse with no
                    // DBNull check, so an empty column throws FormatException. Mileage stays text.
                    VehicleUsage.StartTime = DateTime.Parse(row["StartTime"].ToString());
                    VehicleUsage.EndTime = DateTime.Parse(row["EndTime"].ToString());
                    VehicleUsage.ResponsiblePerson = row["ResponsiblePerson"].ToString();
                    VehicleUsage.Destination = row["Destination"].ToString();
                    VehicleUsage.Mileage = row["Mileage"].ToString();
                    VehicleUsage.Reason = row["Reason"].ToString();
                    VehicleUsage.Remark = row["Remark"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns.
                    VehicleUsage.Creator = row["CreatorName"].ToString();
                    VehicleUsage.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    VehicleUsage.Modifier = row["ModifierName"].ToString();
                    VehicleUsage.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                    VehicleCode = row["VehicleCode"].ToString();
                    PlateNumber = row["PlateNumber"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
