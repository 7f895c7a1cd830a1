/*
 * Loads one vehicle maintenance record through VehicleMaintenanceAccess.Get, keyed by the
 * VehicleMaintenance property. On a match it copies the first row into that object and into the
 * VehicleCode and PlateNumber properties. The caller sets VehicleMaintenance, calls Invoke, then
 * reads IsFound, the filled record, VehicleCode and PlateNumber.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessVehicleMaintenanceFind : IBusinessLogic {
        public VehicleMaintenance VehicleMaintenance {
            get;
            set;
        }
        /// <summary>
        /// VehicleCode and PlateNumber are outputs only: Invoke writes them from the row and never
        /// sends them to the query.
        /// </summary>
        public String VehicleCode {
            get;
            set;
        }
        public String PlateNumber {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }

        public ProcessVehicleMaintenanceFind() {
        }

        public void Invoke() {
            VehicleMaintenanceAccess vehicleMaintenanceAccess = new VehicleMaintenanceAccess();
            vehicleMaintenanceAccess.VehicleMaintenance = this.VehicleMaintenance;

            this.ResultSet = vehicleMaintenanceAccess.Get();

            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    this.VehicleMaintenance.VehicleMaintenanceID = dr["VehicleMaintenanceID"].ToString();
                    this.VehicleMaintenance.VehicleID = dr["VehicleID"].ToString();
                    this.VehicleMaintenance.StartTime = DateTime.Parse(dr["StartTime"].ToString());
                    // EndTime may be DBNull, whose ToString is an empty string that DateTime.Parse
                    // would reject with FormatException. The field is therefore assigned only when
                    // a value is present, and otherwise keeps whatever it held before.
                    if (dr["EndTime"] != DBNull.Value) {
                        this.VehicleMaintenance.EndTime = DateTime.Parse(dr["EndTime"].ToString());
                    }
                    this.VehicleMaintenance.MaintenanceType = dr["MaintenanceType"].ToString();
                    this.VehicleMaintenance.Reason = dr["Reason"].ToString();
                    this.VehicleMaintenance.ResponsiblePerson = dr["ResponsiblePerson"].ToString();
                    // Cost is kept as text: it is copied with ToString and not parsed.
                    this.VehicleMaintenance.Cost = dr["Cost"].ToString();
                    this.VehicleMaintenance.Remark = dr["Remark"].ToString();
                    // Creator and Modifier get the CreatorName and ModifierName columns.
                    this.VehicleMaintenance.Creator = dr["CreatorName"].ToString();
                    this.VehicleMaintenance.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    this.VehicleMaintenance.Modifier = dr["ModifierName"].ToString();
                    this.VehicleMaintenance.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                    this.VehicleCode = dr["VehicleCode"].ToString();
                    this.PlateNumber = dr["PlateNumber"].ToString();
                } else {
                    IsFound = false;
                }
            } else {
                IsFound = false;
            }
        }
    }
}
