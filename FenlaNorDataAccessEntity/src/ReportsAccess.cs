/*
 * Runs five report stored procedures that share one set of filter properties: a date range, a bank
 * account or subcategory, and a private-account switch. Callers set those properties, then call
 * one Get_F_1_x method. That method names its procedure in the inherited StoredProcedureName,
 * builds the parameters and returns the DataSet from a new DataBaseHelper. The first four reports
 * send the same four parameters, and the fifth swaps BankAccountID for SubcategoryID.
 */
using System;

namespace FenlaNor.DataAccess.Entity
{
    public class ReportsAccess : DataAccessBase
    {
        /// <summary>
        /// Every report sends StartTime and EndTime. Left unset, they stay DateTime.MinValue, which
        /// is below the range of the SQL datetime type the parameters are inferred as.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Used only by Get_F_1_5.
        /// </summary>
        public string SubcategoryID { get; set; }
        /// <summary>
        /// Used by Get_F_1_1 through Get_F_1_4, never by Get_F_1_5.
        /// </summary>
        public string BankAccountID { get; set; }
        /// <summary>
        /// Sent to every report as a boolean; how it changes the rows is decided inside each
        /// procedure.
        /// </summary>
        public bool EnablePrivateAccount { get; set; }
        
        #region 构造函数
        public ReportsAccess(): base()
        {
        }
        #endregion
        
        #region 收支汇总统计表
        /// <summary>
        /// Income and expenditure summary for the date range and bank account.
        /// </summary>
        public System.Data.DataSet Get_F_1_1()
        {
            StoredProcedureName = StoredProcedure.Name.Reports_F_1_1.ToString();
            
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@StartTime", StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", EndTime),
                new System.Data.SqlClient.SqlParameter("@BankAccountID", BankAccountID),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateAccount", EnablePrivateAccount)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 收入汇总统计表
        /// <summary>
        /// Income-only summary with the same four filters as Get_F_1_1.
        /// </summary>
        public System.Data.DataSet Get_F_1_2()
        {
            StoredProcedureName = StoredProcedure.Name.Reports_F_1_2.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@StartTime", StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", EndTime),
                new System.Data.SqlClient.SqlParameter("@BankAccountID", BankAccountID),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateAccount", EnablePrivateAccount)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 支出汇总统计表
        /// <summary>
        /// Expenditure-only summary with the same four filters as Get_F_1_1.
        /// </summary>
        public System.Data.DataSet Get_F_1_3()
        {
            StoredProcedureName = StoredProcedure.Name.Reports_F_1_3.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@StartTime", StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", EndTime),
                new System.Data.SqlClient.SqlParameter("@BankAccountID", BankAccountID),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateAccount", EnablePrivateAccount)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 流水账查询
        /// <summary>
        /// Running ledger of entries in the range, with the same filters as the summaries.
        /// </summary>
        public System.Data.DataSet Get_F_1_4()
        {
            StoredProcedureName = StoredProcedure.Name.Reports_F_1_4.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@StartTime", StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", EndTime),
                new System.Data.SqlClient.SqlParameter("@BankAccountID", BankAccountID),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateAccount", EnablePrivateAccount)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 科目收支明细统计表
        /// <summary>
        /// Per-subcategory detail. It takes SubcategoryID in place of BankAccountID, so a bank
        /// account set earlier has no effect here.
        /// </summary>
        public System.Data.DataSet Get_F_1_5()
        {
            StoredProcedureName = StoredProcedure.Name.Reports_F_1_5.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@SubcategoryID", SubcategoryID),
                new System.Data.SqlClient.SqlParameter("@StartTime", StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", EndTime),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateAccount", EnablePrivateAccount)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion
        
    }
}
