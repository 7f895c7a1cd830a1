using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;

namespace FenlaNor.DataAccess
{
    /// <summary>
    /// DataBaseHelper class for SqlServer
    /// </summary>
    public class DataBaseHelper : DataAccessBase
    {
        #region Properties

        /// <summary>
        /// SqlParameter property
        /// </summary>
        public SqlParameter[] Parameters { get; set; }

        /// <summary>
        /// SQL Statement
        /// </summary>
        public string SQLStatement { get; set; }


        #endregion

        #region Constructors

        #region Constructor1
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DataBaseHelper()
            : base()
        {
        }
        #endregion

        #region Constructor2
        /// <summary>
        /// Constructor override with stored procedure name
        /// </summary>
        /// <param name="storedprocedurename"></param>
        public DataBaseHelper(string storedprocedurename) : base()
        {
            // Every Run and RunScalar overload executes this procedure name. ExecuteSQL ignores it
            // and uses SQLStatement.
            StoredProcedureName = storedprocedurename;
        }
        #endregion

        #endregion

        #region Public methods

        #region Run1
        /// <summary>
        /// Run with SqlTransaction
        /// </summary>		
        public void Run(SqlTransaction transaction)
        {
            // Runs inside the caller's transaction. The caller owns the connection and must commit
            // or roll back.
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.StoredProcedure, StoredProcedureName, Parameters);
        }
        #endregion

        #region Run2
        /// <summary>
        /// Run with SqlParameters
        /// </summary>		
        public void Run(SqlTransaction transaction, SqlParameter[] parameters)
        {
            // Same as the other transaction overload, but uses the given array and ignores
            // Parameters.
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.StoredProcedure, StoredProcedureName, parameters);
        }
        #endregion

        #region Run3
        /// <summary>
        /// return one DataSet
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet Run(string connectionstring, SqlParameter[] parameters)
        {
            DataSet ds;
            // This overload derives the procedure's parameters and copies the values across by
            // position, so the order of the array matters and the parameter names do not.
            ds = SqlHelper.ExecuteDataset(connectionstring, StoredProcedureName, parameters);

            return ds;
        }
        #endregion

        #region RunScalar1
        /// <summary>
        /// return the first cell of the DataBase
        /// </summary>		
        public object RunScalar(string connectionstring, SqlParameter[] parameters)
        {
            object id;
            // Values are assigned by position, as with the DataSet overload. Returns null when the
            // procedure produces no rows.
            id = SqlHelper.ExecuteScalar(connectionstring, StoredProcedureName, parameters);
            return id;
        }
        #endregion

        #region RunScalar2
        /// <summary>
        /// return the first cell of the DataBase in transaction
        /// </summary>		
        public object RunScalar(SqlTransaction transaction, SqlParameter[] parameters)
        {
            object id;
            // Positional binding inside the caller's transaction. The connection is not closed
            // here.
            id = SqlHelper.ExecuteScalar(transaction, StoredProcedureName, parameters);
            return id;
        }
        #endregion

        #region Run4
        /// <summary>
        /// return one DataSet without parameters
        /// </summary>
        /// <returns></returns>
        public DataSet Run(string connectionstring)
        {
            DataSet dataset;
            // Calls the procedure with no parameters, so any parameter it declares must have a
            // default.
            dataset = SqlHelper.ExecuteDataset(connectionstring, CommandType.StoredProcedure, StoredProcedureName);
            return dataset;
        }
        #endregion

        #region Run5
        /// <summary>
        /// no return value
        /// </summary>
        public void Run()
        {
            // Binds Parameters by name against this instance's ConnectionString. Assign Parameters
            // before calling.
            SqlHelper.ExecuteNonQuery(ConnectionString, CommandType.StoredProcedure, StoredProcedureName, Parameters);
        }
        #endregion

        #region Run6
        /// <summary>
        /// return SqlDataReader
        /// </summary>		
        public SqlDataReader Run(SqlParameter[] parameters)
        {
            SqlDataReader id;
            // The reader holds an open connection until it is closed. Callers must close or
            // dispose it.
            id = SqlHelper.ExecuteReader(ConnectionString, CommandType.StoredProcedure, StoredProcedureName, parameters);
            return id;
        }
        #endregion

        #region ExecuteSQL
        /// <summary>
        /// Runs SQLStatement as plain text and returns the first column of the first row, or null
        /// if there are no rows.
        /// </summary>
        public object ExecuteSQL()
        {
            return SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, SQLStatement);
        }

        public int ExecuteSQL2()
        {
            // Returns the number of rows affected by SQLStatement.
            return SqlHelper.ExecuteNonQuery(ConnectionString, CommandType.Text, SQLStatement);
        }
        #endregion

        #endregion
    }
}
