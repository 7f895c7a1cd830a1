/*
 * Wraps the stored procedures for work records: full and status updates, lookups by ID, number,
 * workflow, creator and responsible user, and deletion. Callers must fill the keys beforehand from
 * three places: the Work entity, the WorkStep entity (Responsible and EndTime), and this class's
 * own StartTime and EndTime. Each method stores a procedure name from StoredProcedure.Name in the
 * inherited StoredProcedureName, builds SqlParameter objects and runs them through a fresh
 * DataBaseHelper with this.ConnectionString. Delete is the exception: it sets the helper's
 * Parameters and calls its parameterless Run.
 */
#region assembly using

using System;

#endregion

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// WorkAccess 的摘要说明
    /// </summary>
    public class WorkAccess : DataAccessBase
    {
        #region public Work Work { get; set; }

        /// <summary>
        /// Main source of parameter values. Every method except GetsForAudit and GetLatest reads
        /// it, so it must be non-null for all others.
        /// </summary>
        public FenlaNor.Common.Work Work
        {
            get;
            set;
        }

        #endregion public Work Work { get; set; }

        #region public WorkStep WorkStep { get; set; }

        /// <summary>
        /// Only UpdateStatus, GetsForAudit and GetsApproved read it. They take EndTime or
        /// Responsible from it, so it must be assigned before those calls.
        /// </summary>
        public FenlaNor.Common.WorkStep WorkStep
        {
            get;
            set;
        }

        #endregion public WorkStep WorkStep { get; set; }

        #region public DateTime StartTime { get; set; }

        /// <summary>
        /// Lower bound sent only by GetsApproved. If never set, it stays DateTime.MinValue and is
        /// sent as that value.
        /// </summary>
        public DateTime StartTime
        {
            get;
            set;
        }

        #endregion public DateTime StartTime { get; set; }

        #region public DateTime EndTime { get; set; }

        /// <summary>
        /// Sent only by GetsApproved, and separate from WorkStep.EndTime, which UpdateStatus sends.
        /// If unset, it is also DateTime.MinValue.
        /// </summary>
        public DateTime EndTime
        {
            get;
            set;
        }

        #endregion public DateTime EndTime { get; set; }

        #region public WorkAccess()

        public WorkAccess()
        {
        }

        #endregion public WorkAccess()

        #region public void Update()

        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_Update.ToString();
            // Sends all thirteen Work fields, WorkID included, so the whole row goes in one call.
            // The parameter spelled @WorkFLowType must match the procedure's declared name
            // exactly.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkID", this.Work.WorkID),
                new System.Data.SqlClient.SqlParameter("@WorkNo", this.Work.WorkNo),
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.Work.WorkFlowID),
                new System.Data.SqlClient.SqlParameter("@FormID", this.Work.FormID),
                new System.Data.SqlClient.SqlParameter("@FormVersion", this.Work.FormVersion),
                new System.Data.SqlClient.SqlParameter("@WorkContent", this.Work.WorkContent),
                new System.Data.SqlClient.SqlParameter("@WorkStatus", this.Work.WorkStatus),
                new System.Data.SqlClient.SqlParameter("@Creator", this.Work.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.Work.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.Work.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.Work.ModifyTime),
                new System.Data.SqlClient.SqlParameter("@WorkFlowContent", this.Work.WorkFlowContent),
                new System.Data.SqlClient.SqlParameter("@WorkFLowType", this.Work.WorkFLowType)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The scalar result is discarded, so nothing is returned to the caller.
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void Update()

        #region public void UpdateStatus()

        public void UpdateStatus()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_UpdateStatus.ToString();
            // Mixes two entities: WorkID and WorkStatus come from Work, while EndTime comes from
            // WorkStep. Both must be assigned, or the call throws NullReferenceException before
            // any database work.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkID", this.Work.WorkID),
                new System.Data.SqlClient.SqlParameter("@WorkStatus", this.Work.WorkStatus),
                new System.Data.SqlClient.SqlParameter("@EndTime", this.WorkStep.EndTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void UpdateStatus()

        #region public System.Data.DataSet Get()

        public System.Data.DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_Select.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkID", this.Work.WorkID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet Get()

        #region public System.Data.DataSet GetsForAudit()

        public System.Data.DataSet GetsForAudit()
        {
            this.StoredProcedureName = StoredProcedure.Name.Works_Select_ForAudit.ToString();
            // Filters only by WorkStep.Responsible, so Work may be null for this call.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@Responsible", this.WorkStep.Responsible)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetsForAudit()

        #region public System.Data.DataSet GetsApproved()

        public System.Data.DataSet GetsApproved()
        {
            this.StoredProcedureName = StoredProcedure.Name.Works_Select_Approved.ToString();
            // Combines four values from three sources: WorkStep.Responsible, Work.Creator, and
            // this object's StartTime and EndTime. How they combine is decided inside the
            // procedure, but all four are always sent.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@Responsible", this.WorkStep.Responsible),
                new System.Data.SqlClient.SqlParameter("@Creator", this.Work.Creator),
                new System.Data.SqlClient.SqlParameter("@StartTime", this.StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", this.EndTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetsApproved()

        #region public System.Data.DataSet GetsFromMe()

        public System.Data.DataSet GetsFromMe()
        {
            this.StoredProcedureName = StoredProcedure.Name.Works_Select_FromMe.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@Creator", this.Work.Creator)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetsFromMe()

        #region public System.Data.DataSet GetLatest()

        public System.Data.DataSet GetLatest()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_Select_Latest.ToString();
            // The only query with no parameters. It uses the Run overload that takes just the
            // connection string, so no entity needs to be set.
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString);
        }

        #endregion public System.Data.DataSet GetLatest()

        #region public System.Data.DataSet GetByWorkFlowID()

        public System.Data.DataSet GetByWorkFlowID()
        {
            this.StoredProcedureName = StoredProcedure.Name.Works_Select_byWorkFlowID.ToString();
            // Filters by Work.WorkFlowID alone; the other Work fields are not sent.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.Work.WorkFlowID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetByWorkFlowID()

        #region public System.Data.DataSet GetByCode()

        public System.Data.DataSet GetByCode()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_Select_byCode.ToString();
            // Looks up by WorkNo instead of WorkID, so only Work.WorkNo needs a value.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkNo", this.Work.WorkNo)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetByCode()

        #region public void Delete()

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Work_Delete.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkID", this.Work.WorkID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Parameters are assigned to the helper and the parameterless Run is called, so
            // this.ConnectionString is not passed. The connection is left to DataBaseHelper, and
            // any result it returns is discarded.
            dbHelper.Parameters = sqlParameters;
            dbHelper.Run();
        }

        #endregion public void Delete()
    }
}
