/*
 * Maps vehicle maintenance records onto SQL Server stored procedures. A VehicleMaintenance entity
 * serves single-record work, and a Vehicle entity serves the list queries. Each method names its
 * procedure in the inherited StoredProcedureName, copies fields into SqlParameter objects and
 * passes them to a new DataBaseHelper. Gets filters by vehicle code and status, GetsByVID by
 * vehicle ID, and Get and Delete by maintenance ID. Update sends the full record plus the
 * BeingMaintained flag. The readers return a DataSet. Update ignores RunScalar's result, and
 * Delete uses the Parameters property with the parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class VehicleMaintenanceAccess : DataAccessBase
    {
        /// <summary>
        /// Read by Update, Get and Delete. Gets and GetsByVID never touch it, so it may stay null
        /// for those calls.
        /// </summary>
        public FenlaNor.Common.VehicleMaintenance VehicleMaintenance { get; set; }
        /// <summary>
        /// Read only by Gets and GetsByVID; the other methods work with it left null.
        /// </summary>
        public FenlaNor.Common.Vehicle Vehicle { get; set; }

        /// <summary>
        /// Lives on the access object rather than on the entity and is sent only by Update. As a
        /// bool it starts false, so an Update that never sets it sends false.
        /// </summary>
        public bool BeingMaintained { get; set; }

        public VehicleMaintenanceAccess()
        {
        }

        /// <summary>
        /// Sends fourteen parameters: thirteen fields of VehicleMaintenance plus BeingMaintained
        /// from this object. Both the creator pair and the modifier pair go out on every call, so
        /// the caller fills all of them.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.VehicleMaintenance_Update.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@VehicleMaintenanceID", this.VehicleMaintenance.VehicleMaintenanceID),
                                                new SqlParameter("@VehicleID", this.VehicleMaintenance.VehicleID),
                                                new SqlParameter("@StartTime", this.VehicleMaintenance.StartTime),
                                                new SqlParameter("@EndTime", this.VehicleMaintenance.EndTime),
                                                new SqlParameter("@MaintenanceType", this.VehicleMaintenance.MaintenanceType),
                                                new SqlParameter("@Reason", this.VehicleMaintenance.Reason),
                                                new SqlParameter("@ResponsiblePerson", this.VehicleMaintenance.ResponsiblePerson),
                                                new SqlParameter("@Cost", this.VehicleMaintenance.Cost),
                                                new SqlParameter("@Remark", this.VehicleMaintenance.Remark),
                                                new SqlParameter("@Creator", this.VehicleMaintenance.Creator),
                                                new SqlParameter("@CreateTime", this.VehicleMaintenance.CreateTime),
                                                new SqlParameter("@BeingMaintained", this.BeingMaintained),
                                                new SqlParameter("@Modifier", this.VehicleMaintenance.Modifier),
                                                new SqlParameter("@ModifyTime", this.VehicleMaintenance.ModifyTime),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // The return value of RunScalar is discarded, so Update gives the caller no result.
            myDataHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Lists maintenance records filtered by Vehicle.VehicleCode and Vehicle.VehicleStatus.
        /// Vehicle must be assigned, while VehicleMaintenance is not read here.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.VehicleMaintenances_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@VehicleCode", this.Vehicle.VehicleCode),
                                                 new SqlParameter("@VehicleStatus", this.Vehicle.VehicleStatus),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Lists the maintenance records of one vehicle, keyed on Vehicle.VehicleID rather than on
        /// VehicleMaintenance.VehicleID.
        /// </summary>
        public DataSet GetsByVID()
        {
            StoredProcedureName = StoredProcedure.Name.VehicleMaintenances_Select_byVID.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@VehicleID", this.Vehicle.VehicleID),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Reads one record, with VehicleMaintenanceID as the only argument.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.VehicleMaintenance_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@VehicleMaintenanceID", this.VehicleMaintenance.VehicleMaintenanceID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.VehicleMaintenance_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@VehicleMaintenanceID", this.VehicleMaintenance.VehicleMaintenanceID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            myDataHelper.Parameters = parameters;
            // As in the other access classes, Delete sets the Parameters property and calls Run()
            // without ConnectionString, unlike the readers and Update.
            myDataHelper.Run();
        }
    }
}
