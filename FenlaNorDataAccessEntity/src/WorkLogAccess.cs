/*
 * Reads and writes work logs through stored procedures. Update saves one log, and Gets lists one
 * creator's logs in a date window. GetsByDepartment lists a department's logs in the same kind of
 * window, and Get and Delete act on a single log by WorkLogID. Every method sets
 * StoredProcedureName, builds a fresh SqlParameter array from WorkLog and the filter properties,
 * and passes it with ConnectionString to a new DataBaseHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class WorkLogAccess : DataAccessBase
    {
        /// <summary>
        /// Holds the row for Update and the key for Get and Delete. It also supplies Creator as the
        /// filter for Gets.
        /// </summary>
        public WorkLog WorkLog { get; set; }
        /// <summary>
        /// Window bounds for Gets and GetsByDepartment. If not set, FromDate and ToDate default to
        /// DateTime.MinValue, which is below the SQL Server datetime range.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        /// <summary>
        /// Read only by GetsByDepartment, which does not touch WorkLog, so WorkLog may be null for
        /// that call.
        /// </summary>
        public string DepartmentID { get; set; }

        public WorkLogAccess() { }

        /// <summary>
        /// Sends eight fields, including CanModify and WorkLogDate, and discards the RunScalar
        /// result. No modifier field is sent, only ModifyTime.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkLog_Update.ToString();
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@WorkLogID", this.WorkLog.WorkLogID),
                                    new SqlParameter("@WorkLogTitle", this.WorkLog.WorkLogTitle),
                                    new SqlParameter("@WorkLogContent", this.WorkLog.WorkLogContent),
                                    new SqlParameter("@Creator", this.WorkLog.Creator),
                                    new SqlParameter("@CreateTime", this.WorkLog.CreateTime),
                                    new SqlParameter("@ModifyTime", this.WorkLog.ModifyTime),
                                    new SqlParameter("@CanModify", this.WorkLog.CanModify),
                                    new SqlParameter("@WorkLogDate", this.WorkLog.WorkLogDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Needs DepartmentID and both dates. Nothing from WorkLog is read.
        /// </summary>
        public DataSet GetsByDepartment()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkLogs_Select_byDepartment.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@DepartmentID", this.DepartmentID),
                new SqlParameter("@FromDate", this.FromDate),
                new SqlParameter("@ToDate", this.ToDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Filters by WorkLog.Creator plus the date window, so WorkLog and both dates must be set.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkLogs_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@Creator", this.WorkLog.Creator),
                new SqlParameter("@FromDate", this.FromDate),
                new SqlParameter("@ToDate", this.ToDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns one log selected by WorkLogID.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkLog_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@WorkLogID", this.WorkLog.WorkLogID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }
        /// <summary>
        /// Unlike the Delete methods of the other access classes, this one calls RunScalar with
        /// ConnectionString and the parameters, the same route as Update. The scalar value is
        /// ignored.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkLog_Delete.ToString(); 
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@WorkLogID", this.WorkLog.WorkLogID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }
    }
}
