/*
 * Lists, reads, updates and deletes workflow groups through stored procedures, using the
 * WorkFlowGroup property's ID and name as parameters and a new DataBaseHelper for each call.
 * GetAll needs no property set, while the other methods read WorkFlowGroup and throw
 * NullReferenceException if it is null.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class WorkFlowGroupAccess : DataAccessBase
    {
        #region Property		
        public WorkFlowGroup WorkFlowGroup { get; set; }
        #endregion 

        #region Constructor		
        public WorkFlowGroupAccess() : base() { }      
        #endregion    
	
	    
        #region Public Method	
        /// <summary>
        /// Runs without parameters and returns Run's DataSet as is.
        /// </summary>
        public DataSet GetAll()
        {
            StoredProcedureName = StoredProcedure.Name.WorkFlowGroups_Select.ToString();

            DataSet ds;
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString);
            return ds;
        }
        public void Update()
        {
            // Sends only the ID and name; the parameter names here lack the @ prefix that Delete
            // and Get use.
            StoredProcedureName = StoredProcedure.Name.WorkFlowGroup_Update.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("WorkFlowGroupID", WorkFlowGroup.WorkFlowGroupID),   
                new SqlParameter("WorkFlowGroupName",WorkFlowGroup.WorkFlowGroupName)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.WorkFlowGroup_Delete.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@WorkFlowGroupID", WorkFlowGroup.WorkFlowGroupID)                     
            };

            // Hands the parameters over through the Parameters property and calls the
            // parameterless Run, so ConnectionString is not passed from here and nothing is
            // returned.
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.Parameters = sqlParameter;
            dbh.Run();
        }
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.WorkFlowGroup_Select.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@WorkFlowGroupID", WorkFlowGroup.WorkFlowGroupID)                     
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        #endregion
    }
}
