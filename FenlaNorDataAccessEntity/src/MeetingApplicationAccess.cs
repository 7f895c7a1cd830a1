/*
 * Stores, audits, searches, reads and removes meeting applications through stored procedures. A
 * caller sets MeetingApplication, plus FromTime and ToTime for Gets, and then calls one method.
 * Each method writes its procedure name into the inherited StoredProcedureName and runs it through
 * a new DataBaseHelper with the inherited ConnectionString. Update, UpdateStatus and Delete use
 * RunScalar and drop what it returns, while Gets and Get return the helper's DataSet.
 */
using System;
using FenlaNor.Common;
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class MeetingApplicationAccess : DataAccessBase
    {
        public FenlaNor.Common.MeetingApplication MeetingApplication { get; set; }
        /// <summary>
        /// FromTime and ToTime are read only by Gets. As DateTime values they are never null, so an
        /// unset one is sent as DateTime.MinValue. That value lies below the range of the SQL
        /// datetime type that SqlParameter infers for a DateTime, so both should be set before
        /// calling Gets.
        /// </summary>
        public DateTime FromTime { get; set; }
        public DateTime ToTime { get; set; }

        public MeetingApplicationAccess() { }

        /// <summary>
        /// 会议室的新增或修改
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.MeetingApplication_Update.ToString();
            // All 13 descriptive fields are sent together with MeetingApplicationID. The status
            // and audit fields are not part of this call; UpdateStatus writes those.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@MeetingApplicationID",this.MeetingApplication.MeetingApplicationID),
                new SqlParameter("@MeetingRoomID",this.MeetingApplication.MeetingRoomID),
                new SqlParameter("@MeetingName",this.MeetingApplication.MeetingName),
                new SqlParameter("@MeetingTheme",this.MeetingApplication.MeetingTheme),
                new SqlParameter("@InternalStaff",this.MeetingApplication.InternalStaff),
                new SqlParameter("@InternalUser",this.MeetingApplication.InternalUser),
                new SqlParameter("@InternalGroup",this.MeetingApplication.InternalGroup),
                new SqlParameter("@ExternalStaff",this.MeetingApplication.ExternalStaff),
                new SqlParameter("@StartTime",this.MeetingApplication.StartTime),
                new SqlParameter("@EndTime",this.MeetingApplication.EndTime),
                new SqlParameter("@MeetingDescription",this.MeetingApplication.MeetingDescription),
                new SqlParameter("@Creator",this.MeetingApplication.Creator),
                new SqlParameter("@CreateTime",this.MeetingApplication.CreateTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 会议室审批
        /// </summary>
        public void UpdateStatus()
        {
            this.StoredProcedureName = StoredProcedure.Name.MeetingApplication_UpdateStatus.ToString();
            // Only the ID and the four audit values are sent, so this call carries none of the
            // meeting details that Update sends.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@MeetingApplicationID",this.MeetingApplication.MeetingApplicationID),
                new SqlParameter("@MeetingApplicationStatus",this.MeetingApplication.MeetingApplicationStatus),
                new SqlParameter("@AuditOpinion",this.MeetingApplication.AuditOpinion),
                new SqlParameter("@Audit",this.MeetingApplication.Audit),
                new SqlParameter("@AuditTime",this.MeetingApplication.AuditTime)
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
            this.StoredProcedureName = StoredProcedure.Name.MeetingApplications_Select.ToString();
            // The time window comes from this object's FromTime and ToTime, not from
            // MeetingApplication.StartTime or EndTime. The room and status filters come from
            // MeetingApplication. How an unset filter is treated is decided inside the procedure.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@MeetingRoomID",this.MeetingApplication.MeetingRoomID),
                new SqlParameter("@FromTime",this.FromTime),
                new SqlParameter("@ToTime",this.ToTime),
                new SqlParameter("@MeetingApplicationStatus",this.MeetingApplication.MeetingApplicationStatus)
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
            this.StoredProcedureName = StoredProcedure.Name.MeetingApplication_Select.ToString();
            // Only MeetingApplicationID is read from the object, and the procedure's DataSet is
            // returned as it is.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@MeetingApplicationID",this.MeetingApplication.MeetingApplicationID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.MeetingApplication_Delete.ToString();
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@MeetingApplicationID",this.MeetingApplication.MeetingApplicationID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // This Delete goes through RunScalar with the connection string, unlike the Delete
            // methods in the other access classes, which use the Parameters property and the
            // parameterless Run.
            dbHelper.RunScalar(this.ConnectionString, arrParameters);
        } 
    }
}
