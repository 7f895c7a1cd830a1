/*
 * Maps project log records to stored procedures through the ProjectLog property. Update writes all
 * fields, Get loads one log by its id, Gets lists the logs of one project, and Delete removes one
 * log. Update, Get and Gets pass the inherited ConnectionString to DataBaseHelper. Delete instead
 * sets the helper's Parameters property and calls its parameterless Run. ProjectLog must be
 * assigned before any call.
 */
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class ProjectLogAccess:DataAccessBase
    {
        /// <summary>
        /// Holds both the values to write and the keys to look up. Each method reads only the
        /// members it sends.
        /// </summary>
        public FenlaNor.Common.ProjectLog ProjectLog { get; set; }

        public ProjectLogAccess()
        {
        }

        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.ProjectLog_Update.ToString();

            // The id, project, title, content and both audit pairs go to one procedure. The result
            // is dropped by RunScalar.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ProjectLogID", this.ProjectLog.ProjectLogID),
                new System.Data.SqlClient.SqlParameter("@ProjectID", this.ProjectLog.ProjectID),
                new System.Data.SqlClient.SqlParameter("@LogTitle", this.ProjectLog.LogTitle),
                new System.Data.SqlClient.SqlParameter("@LogContent", this.ProjectLog.LogContent),
                new System.Data.SqlClient.SqlParameter("@Creator", this.ProjectLog.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.ProjectLog.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.ProjectLog.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.ProjectLog.ModifyTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.ProjectLog_Select.ToString();
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ProjectLogID", this.ProjectLog.ProjectLogID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.ProjectLogs_Select.ToString();
            // Filters on ProjectID only, so the other ProjectLog members may be left unset for
            // this call.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ProjectID", this.ProjectLog.ProjectID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.ProjectLog_Delete.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ProjectLogID", this.ProjectLog.ProjectLogID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Unlike the other methods, parameters go through the helper's Parameters property,
            // and the no-argument Run is used. This class's ConnectionString is therefore not
            // handed to the helper here.
            dbHelper.Parameters = parameters;
            // Whatever Run returns is discarded.
            dbHelper.Run();
        }
    }
}
