/*
 * Keeps vehicle records through stored procedures. A caller assigns the Vehicle property, then
 * calls Update to add or change a vehicle, Gets or Get to read, or Delete to remove one. Each call
 * replaces the inherited StoredProcedureName, builds its parameters from Vehicle and runs them
 * through a new DataBaseHelper. The queries return the helper's DataSet, Update drops the value
 * from RunScalar, and Delete runs through the Parameters property without returning anything.
 */
using FenlaNor.Common;
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class VehicleAccess : DataAccessBase
    {
        /// <summary>
        /// Every method reads this property, so it must be assigned first, or building the
        /// parameter array throws NullReferenceException.
        /// </summary>
        public FenlaNor.Common.Vehicle Vehicle { get; set; }

        public VehicleAccess() { }

        /// <summary>
        /// 车辆的新增或修改
        /// </summary>
        public void Update() 
        {
            this.StoredProcedureName = StoredProcedure.Name.Vehicle_Update.ToString();
            // All 26 vehicle fields are sent in one call, so the procedure receives the whole
            // record every time, whether the call adds or changes a vehicle. Adding a column means
            // adding a parameter here under the name the procedure declares.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@VehicleID",this.Vehicle.VehicleID),
                new SqlParameter("@VehicleCode",this.Vehicle.VehicleCode),
                new SqlParameter("@PlateNumber",this.Vehicle.PlateNumber),
                new SqlParameter("@VehicleType",this.Vehicle.VehicleType),
                new SqlParameter("@ResponsiblePerson",this.Vehicle.ResponsiblePerson),
                new SqlParameter("@PurchaseDate",this.Vehicle.PurchaseDate),
                new SqlParameter("@PurchasePrice",this.Vehicle.PurchasePrice),
                new SqlParameter("@FactoryDate",this.Vehicle.FactoryDate),
                new SqlParameter("@InitialMileage",this.Vehicle.InitialMileage),
                new SqlParameter("@VehicleChassisNo",this.Vehicle.VehicleChassisNo),
                new SqlParameter("@EngineNo",this.Vehicle.EngineNo),
                new SqlParameter("@VehicleModel",this.Vehicle.VehicleModel),
                new SqlParameter("@VehicleColor",this.Vehicle.VehicleColor),
                new SqlParameter("@EngineDisplacement",this.Vehicle.EngineDisplacement),
                new SqlParameter("@FuelConsumption",this.Vehicle.FuelConsumption),
                new SqlParameter("@Payload",this.Vehicle.Payload),
                new SqlParameter("@SeatingCapacity",this.Vehicle.SeatingCapacity),
                new SqlParameter("@VehicleStatus",this.Vehicle.VehicleStatus),
                new SqlParameter("@MaintenanceMileage",this.Vehicle.MaintenanceMileage),
                new SqlParameter("@ScrappedStatus",this.Vehicle.ScrappedStatus),
                new SqlParameter("@ScrappedDate",this.Vehicle.ScrappedDate),
                new SqlParameter("@Remark",this.Vehicle.Remark),
                new SqlParameter("@Creator",this.Vehicle.Creator),
                new SqlParameter("@CreateTime",this.Vehicle.CreateTime),
                new SqlParameter("@Modifier",this.Vehicle.Modifier),
                new SqlParameter("@ModifyTime",this.Vehicle.ModifyTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, arrParameters);
        }
        /// <summary>
        /// 多条件查询
        /// </summary>
        /// <returns></returns>
        public DataSet Gets() 
        {
            this.StoredProcedureName = StoredProcedure.Name.Vehicles_Select.ToString();
            // Only VehicleCode and VehicleStatus filter the search. Vehicle is used here without
            // the this prefix, but it is the same property.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@VehicleCode",Vehicle.VehicleCode),
                new SqlParameter("@VehicleStatus",Vehicle.VehicleStatus)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <returns></returns>
        public DataSet Get() 
        {
            this.StoredProcedureName = StoredProcedure.Name.Vehicle_Select.ToString();
            // The vehicle is read by VehicleID alone, and the procedure's DataSet is returned
            // unchanged.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@VehicleID",this.Vehicle.VehicleID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 删除车辆
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Vehicle_Delete.ToString();
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@VehicleID",this.Vehicle.VehicleID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // As in the other Delete methods built this way, the parameters go through the
            // Parameters property and the parameterless Run. The inherited ConnectionString is not
            // passed to the helper, and nothing comes back to the caller.
            dbHelper.Parameters = arrParameters;
            dbHelper.Run();
        }
    }
}
