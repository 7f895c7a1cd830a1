/*
 * Wraps the stored procedures for monthly income and expenditure summaries. They cover reads by
 * ID, latest, all, by year and first month, a date-range check, a combined insert-or-edit, and
 * delete. Callers fill the MonthlySettlement, StartTime or EndTime properties first. Each method
 * writes its procedure name into the inherited StoredProcedureName, builds a parameter array from
 * those properties and hands both to a new DataBaseHelper. Every method sets StoredProcedureName
 * itself, so calls can come in any order on one instance, but the shared field only reflects the
 * last call.
 */
using System;

namespace FenlaNor.DataAccess.Entity
{
    public class MonthlySettlementAccess : DataAccessBase
    {
        /// <summary>
        /// Supplies every ID and field value sent by Get, Update and Delete, which read it without
        /// a null check, so it must be assigned first.
        /// </summary>
        public Common.MonthlySettlement MonthlySettlement { get; set; }
        /// <summary>
        /// Range bounds used only by Check. Left unset they stay DateTime.MinValue, which is below
        /// the range of the SQL datetime type the parameter is inferred as.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        #region 构造函数
        public MonthlySettlementAccess()
            : base()
        {
        }
        #endregion

        #region 月度收支汇总登记查询相关信息
        /// <summary>
        /// Looks up one record by MonthlySettlement.MonthlySettlementID and returns the procedure's
        /// rows as a DataSet.
        /// </summary>
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Select.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@MonthlySettlementID",  MonthlySettlement.MonthlySettlementID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 最新月度收支汇总相关信息
        /// <summary>
        /// Takes no input; which record counts as latest is decided inside the procedure.
        /// </summary>
        public System.Data.DataSet GetLatest()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Select_Latest.ToString();

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString);
        }
        #endregion

        #region 月度收支汇总登记(全部)
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlements_Select.ToString();

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString);
        }

        /// <summary>
        /// Sends no parameters, so any grouping or filtering by year happens inside the stored
        /// procedure.
        /// </summary>
        public System.Data.DataSet GetsByYear()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlements_Select_byYear.ToString();

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString);
        }

        public System.Data.DataSet GetFirstMonth()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Select_FirstMonth.ToString();

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString);
        }
        #endregion

        #region 月度收支汇总登记检查
        /// <summary>
        /// Passes the StartTime and EndTime pair to the check procedure and returns its result;
        /// whether the bounds are inclusive is left to the procedure.
        /// </summary>
        public System.Data.DataSet Check()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Check.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@StartTime",  StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime",  EndTime),
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 月度收支汇总登记新增/编辑
        /// <summary>
        /// Sends the full record, ID included, to one procedure that serves both insert and edit.
        /// The value returned by RunScalar is discarded, so nothing generated is read back here.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Update.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@MonthlySettlementID", MonthlySettlement.MonthlySettlementID),
                new System.Data.SqlClient.SqlParameter("@TargetMonth",  MonthlySettlement.TargetMonth),
                new System.Data.SqlClient.SqlParameter("@Income",  MonthlySettlement.Income),
                new System.Data.SqlClient.SqlParameter("@Expenditure",  MonthlySettlement.Expenditure),
                new System.Data.SqlClient.SqlParameter("@Creator",  MonthlySettlement.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime",  MonthlySettlement.CreateTime)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion

        #region 月度收支汇总登记删除
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlement_Delete.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@MonthlySettlementID", MonthlySettlement.MonthlySettlementID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike the reads, this hands the parameters over through the helper's Parameters
            // property and calls the parameterless Run, without passing ConnectionString. Which
            // connection that overload uses is set inside DataBaseHelper.
            _DataBaseHelper.Parameters = _Parameters;
            _DataBaseHelper.Run();
        }
        #endregion

    }
}
