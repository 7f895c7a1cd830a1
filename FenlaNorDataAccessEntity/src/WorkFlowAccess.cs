/*
 * Wraps the stored procedures for workflow definitions: full update, content-only update, status
 * update, lookups by group, ID and form, and deletion. Every value comes from the WorkFlow
 * property, which must be set first. Each method records a procedure name from
 * StoredProcedure.Name in the inherited StoredProcedureName and runs a new DataBaseHelper. It
 * passes this.ConnectionString, except in Delete, which sets the helper's Parameters and calls its
 * parameterless Run.
 */
#region assembly using


#endregion

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// WorkFlowAccess 的摘要说明
    /// </summary>
    public class WorkFlowAccess : DataAccessBase
    {
        #region public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Sole source of parameter values for every method. A null value throws
        /// NullReferenceException at the first field read.
        /// </summary>
        public FenlaNor.Common.WorkFlow WorkFlow
        {
            get;
            set;
        }

        #endregion public WorkFlow WorkFlow { get; set; }

        #region public WorkFlowAccess()

        public WorkFlowAccess()
        {
        }

        #endregion public WorkFlowAccess()

        #region public void Update()

        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Update.ToString();
            // Sends ten fields, including Creator and CreateTime, but not WorkFlowContent, which
            // only UpdateContent sends.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.WorkFlow.WorkFlowID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowName", this.WorkFlow.WorkFlowName),
                new System.Data.SqlClient.SqlParameter("@WorkFlowGroupID", this.WorkFlow.WorkFlowGroupID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowType", this.WorkFlow.WorkFlowType),
                new System.Data.SqlClient.SqlParameter("@FormID", this.WorkFlow.FormID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowStatus", this.WorkFlow.WorkFlowStatus),
                new System.Data.SqlClient.SqlParameter("@Creator", this.WorkFlow.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.WorkFlow.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.WorkFlow.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.WorkFlow.ModifyTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The scalar result is ignored, so the caller cannot tell from this method what the
            // procedure reported.
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void Update()

        #region public System.Data.DataSet GetByGroupID()

        public System.Data.DataSet GetByGroupID()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Select_byWorkFlowGroupID.ToString();
            // Sends group and status together. A WorkFlowStatus left over from an earlier use of
            // the same entity is therefore sent along with the group ID.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowGroupID", this.WorkFlow.WorkFlowGroupID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowStatus", this.WorkFlow.WorkFlowStatus)               
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetByGroupID()

        #region public System.Data.DataSet GetByID()

        public System.Data.DataSet GetByID()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Select_byWorkFlowID.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.WorkFlow.WorkFlowID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetByID()

        #region public System.Data.DataSet GetByFormID()

        public System.Data.DataSet GetByFormID()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Select_byFormID.ToString();
            // Selects by FormID alone, so a workflow can be looked up from its form without
            // knowing WorkFlowID.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@FormID", this.WorkFlow.FormID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet GetByFormID()

        #region public void UpdateContent()

        public void UpdateContent()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Content_Update.ToString();
            // Sends only the ID and WorkFlowContent, the one field the other update methods leave
            // out. Content is therefore written separately from the fields Update sends.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.WorkFlow.WorkFlowID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowContent", this.WorkFlow.WorkFlowContent)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void UpdateContent()

        #region public void UpdateStatus()

        public void UpdateStatus()
        {
            // StoredProcedureName is overwritten on every call, so after any method it names the
            // last procedure this instance ran.
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_UpdateStatus.ToString();
            // Sends eight fields: the same set as Update minus Creator and CreateTime. Name,
            // group, type and form are still sent along with the status.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.WorkFlow.WorkFlowID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowName", this.WorkFlow.WorkFlowName),
                new System.Data.SqlClient.SqlParameter("@WorkFlowGroupID", this.WorkFlow.WorkFlowGroupID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowType", this.WorkFlow.WorkFlowType),
                new System.Data.SqlClient.SqlParameter("@FormID", this.WorkFlow.FormID),
                new System.Data.SqlClient.SqlParameter("@WorkFlowStatus", this.WorkFlow.WorkFlowStatus),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.WorkFlow.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.WorkFlow.ModifyTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void UpdateStatus()

        #region public void Delete()

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkFlow_Delete.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@WorkFlowID", this.WorkFlow.WorkFlowID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Delete alone passes parameters through the Parameters property and calls the
            // parameterless Run without this.ConnectionString; the connection is left to
            // DataBaseHelper.
            dbHelper.Parameters = sqlParameters;
            dbHelper.Run();
        }

        #endregion public void Delete()
    }
}
