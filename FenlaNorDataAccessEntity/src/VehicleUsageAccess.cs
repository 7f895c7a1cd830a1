/*
 * Records and queries vehicle usage through stored procedures. Update writes one usage row
 * together with the BeingUsed flag. Gets filters by a vehicle's code and status, GetsbyVID filters
 * by the vehicle's ID, and Get and Delete act on one usage by VehicleUsageID. Each method
 * overwrites StoredProcedureName, builds a new parameter array from Vehicle, VehicleUsage or
 * BeingUsed, and hands it to a fresh DataBaseHelper, returning its DataSet for reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class VehicleUsageAccess : DataAccessBase
    {
        /// <summary>
        /// Read only by Gets and GetsbyVID. Update, Get and Delete leave it unused, so it may be
        /// null for them.
        /// </summary>
        public Vehicle Vehicle { get; set; }
        /// <summary>
        /// Source of all usage columns for Update and the key for Get and Delete.
        /// </summary>
        public VehicleUsage VehicleUsage { get; set; }
        /// <summary>
        /// Not part of VehicleUsage; it is sent with Update as an extra parameter. It defaults to
        /// false when not assigned.
        /// </summary>
        public Boolean BeingUsed { get; set; }

        public VehicleUsageAccess() { }

        /// <summary>
        /// Sends the 13 VehicleUsage columns plus BeingUsed through RunScalar and discards the
        /// result.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.VehicleUsage_Update.ToString();
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@VehicleUsageID", this.VehicleUsage.VehicleUsageID),
                                    new SqlParameter("@VehicleID", this.VehicleUsage.VehicleID),
                                    new SqlParameter("@StartTime", this.VehicleUsage.StartTime),
                                    new SqlParameter("@EndTime", this.VehicleUsage.EndTime),
                                    new SqlParameter("@ResponsiblePerson", this.VehicleUsage.ResponsiblePerson),
                                    new SqlParameter("@Destination", this.VehicleUsage.Destination),
                                    new SqlParameter("@Mileage", this.VehicleUsage.Mileage),
                                    new SqlParameter("@Reason", this.VehicleUsage.Reason),
                                    new SqlParameter("@Remark", this.VehicleUsage.Remark),
                                    new SqlParameter("@Creator", this.VehicleUsage.Creator),
                                    new SqlParameter("@CreateTime", this.VehicleUsage.CreateTime),
                                    new SqlParameter("@Modifier", this.VehicleUsage.Modifier),
                                    new SqlParameter("@ModifyTime", this.VehicleUsage.ModifyTime),
                                    new SqlParameter("@BeingUsed", this.BeingUsed)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Filters by Vehicle.VehicleCode and Vehicle.VehicleStatus. Vehicle must be set, but
        /// VehicleUsage may be null for this call.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.VehicleUsages_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
            new SqlParameter("@VehicleCode", this.Vehicle.VehicleCode),
            new SqlParameter("@VehicleStatus", this.Vehicle.VehicleStatus)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Takes Vehicle.VehicleID as its only input. VehicleCode and VehicleStatus are not read
        /// here.
        /// </summary>
        public DataSet GetsbyVID()
        {
            this.StoredProcedureName = StoredProcedure.Name.VehicleUsages_Select_byVID.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
            new SqlParameter("@VehicleCode", this.Vehicle.VehicleID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns one usage row selected by VehicleUsageID.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.VehicleUsage_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@VehicleUsageID", this.VehicleUsage.VehicleUsageID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }
        /// <summary>
        /// Sends the parameters through the Parameters property and calls Run() with no connection
        /// string, unlike the other methods in this class.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.VehicleUsage_Delete.ToString(); 
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@VehicleUsageID", this.VehicleUsage.VehicleUsageID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
    }
}
