/*
 * Reads bank statements through three stored procedures: one by statement ID, a date-bounded list
 * for an account, and the latest for an account. Each call names its procedure, builds parameters
 * from BankStatement and the date properties, and returns the DataSet from a new DataBaseHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class BankStatementAccess : DataAccessBase
    {
        /// <summary>
        /// Must be set before any call. Get reads BankStatementID, while Gets and GetLatest read
        /// BankAccountID.
        /// </summary>
        public BankStatement BankStatement { get; set; }
        /// <summary>
        /// Read only by Gets. Left unset, FromDate and ToDate hold DateTime.MinValue, which is
        /// outside the SQL Server datetime range.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        public BankStatementAccess() { }

        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.BankStatement_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@BankStatementID", this.BankStatement.BankStatementID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }

        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.BankStatements_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@BankAccountID", this.BankStatement.BankAccountID),
                new SqlParameter("@FromDate", this.FromDate),
                new SqlParameter("@ToDate", this.ToDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Takes only the account ID, and nothing here orders or limits the rows returned.
        /// </summary>
        public DataSet GetLatest()
        {
            this.StoredProcedureName = StoredProcedure.Name.BankStatement_Select_Latest.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@BankAccountID", this.BankStatement.BankAccountID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

    }
}
