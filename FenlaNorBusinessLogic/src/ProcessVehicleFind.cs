/*
 * Loads one vehicle using the Vehicle object as query input. When a row comes back, its columns
 * are copied into that same object, with dates, status and flags parsed from their string forms.
 * IsFound tells the caller whether the object was filled, and ResultSet keeps the raw query
 * result. A null result or an empty table both leave the Vehicle object as it was.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessVehicleFind : IBusinessLogic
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
            VehicleAccess dalVehicle = new VehicleAccess();
            dalVehicle.Vehicle = this.Vehicle;

            // The same Vehicle object is both the query input and the output filled below, so it
            // must be set before Invoke.
            ResultSet = dalVehicle.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];

                    // Fields are overwritten from the row, VehicleID included, so values the
                    // caller put in are replaced by the stored ones.
                    Vehicle.VehicleID = dr["VehicleID"].ToString();
                    Vehicle.VehicleCode = dr["VehicleCode"].ToString();
                    Vehicle.PlateNumber = dr["PlateNumber"].ToString();
                    Vehicle.VehicleType = dr["VehicleType"].ToString();
                    Vehicle.ResponsiblePerson = dr["ResponsiblePerson"].ToString();
                    // Every date, status and flag column is parsed from its string form, so each
                    // one except ScrappedDate needs a value. DBNull becomes an empty string, and DateTime.Parse,
                    // int.Parse or bool.Parse then throws FormatException. At that point IsFound
                    // is already true and Vehicle is only partly filled.
                    Vehicle.PurchaseDate = DateTime.Parse(dr["PurchaseDate"].ToString());
                    // Price, mileage, displacement, consumption, payload and seating values are
                    // kept as strings. They are copied as text with no parsing, and a DBNull
                    // simply becomes an empty string.
                    Vehicle.PurchasePrice = dr["PurchasePrice"].ToString();
                    Vehicle.FactoryDate = DateTime.Parse(dr["FactoryDate"].ToString());
                    Vehicle.InitialMileage = dr["InitialMileage"].ToString();
                    Vehicle.VehicleChassisNo = dr["VehicleChassisNo"].ToString();
                    Vehicle.EngineNo = dr["EngineNo"].ToString();
                    Vehicle.VehicleModel = dr["VehicleModel"].ToString();
                    Vehicle.VehicleColor = dr["VehicleColor"].ToString();
                    Vehicle.EngineDisplacement = dr["EngineDisplacement"].ToString();
                    Vehicle.FuelConsumption = dr["FuelConsumption"].ToString();
                    Vehicle.Payload = dr["Payload"].ToString();
                    Vehicle.SeatingCapacity = dr["SeatingCapacity"].ToString();
                    Vehicle.VehicleStatus = int.Parse(dr["VehicleStatus"].ToString());
                    Vehicle.MaintenanceMileage = dr["MaintenanceMileage"].ToString();
                    Vehicle.ScrappedStatus = bool.Parse(dr["ScrappedStatus"].ToString());
                    if (!dr.IsNull("ScrappedDate"))
                    {
                        Vehicle.ScrappedDate = DateTime.Parse(dr["ScrappedDate"].ToString());
                    }
                    else
                    {
                        // The page's "no date" value.
                        Vehicle.ScrappedDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
                    }
                    Vehicle.Remark = dr["Remark"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns rather than from columns with the property names.
                    Vehicle.Creator = dr["CreatorName"].ToString();
                    Vehicle.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    Vehicle.Modifier = dr["ModifierName"].ToString();
                    Vehicle.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());

                    return;
                }
                else
                {
                    // An empty table sets IsFound to false and leaves every field of Vehicle
                    // untouched, the same as a null result below.
                    IsFound = false;
                    return;
                }
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
