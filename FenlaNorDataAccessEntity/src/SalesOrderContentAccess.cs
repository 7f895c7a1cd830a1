/*
 * Manages sales order lines through stored procedures. Update writes a whole line, Gets lists the
 * lines of one order, and Get and Delete act on a single line by its ID. Each method sets
 * StoredProcedureName, fills a new SqlParameter array from SalesOrderContent (plus Unshipped for
 * Gets) and runs it through a new DataBaseHelper. The SalesOrderContent property must therefore be
 * set before any call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalesOrderContentAccess : DataAccessBase
    {
        /// <summary>
        /// Supplies SalesOrderContentID for Get, Delete and Update, and SalesOrderID for Update and
        /// Gets.
        /// </summary>
        public SalesOrderContent SalesOrderContent { get; set; }

        /// <summary>
        /// Filter flag read only by Gets. It defaults to false when not assigned, and because it is
        /// a plain Boolean the procedure always receives a value for it.
        /// </summary>
        public Boolean Unshipped { get; set; }
        public SalesOrderContentAccess() { }

        /// <summary>
        /// Sends nine columns and discards the RunScalar result. Amount is sent exactly as stored
        /// on the object; nothing here recomputes it from Quantity and SalesPrice.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.SalesOrderContent_Update.ToString();
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@SalesOrderContentID", this.SalesOrderContent.SalesOrderContentID),
                                    new SqlParameter("@SalesOrderID", this.SalesOrderContent.SalesOrderID),
                                    new SqlParameter("@ProductID", this.SalesOrderContent.ProductID),
                                    new SqlParameter("@Quantity", this.SalesOrderContent.Quantity),
                                    new SqlParameter("@SystemPrice", this.SalesOrderContent.SystemPrice),
                                    new SqlParameter("@SalesPrice", this.SalesOrderContent.SalesPrice),
                                    new SqlParameter("@Amount", this.SalesOrderContent.Amount),
                                    new SqlParameter("@Remark", this.SalesOrderContent.Remark),
                                    new SqlParameter("@CreateTime", this.SalesOrderContent.CreateTime)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Lists the lines of SalesOrderContent.SalesOrderID, passing Unshipped along as a second
        /// filter.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.SalesOrderContents_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@SalesOrderID", this.SalesOrderContent.SalesOrderID),
                new SqlParameter("@Unshipped", this.Unshipped)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns one line selected by SalesOrderContentID.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.SalesOrderContent_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@SalesOrderContentID", this.SalesOrderContent.SalesOrderContentID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }
        /// <summary>
        /// Uses the Parameters property and the argument-less Run(), so ConnectionString is not
        /// handed to the helper on this path, unlike the other methods here.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.SalesOrderContent_Delete.ToString(); 
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@SalesOrderContentID", this.SalesOrderContent.SalesOrderContentID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
    }
}
