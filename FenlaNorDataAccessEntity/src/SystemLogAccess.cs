/*
 * Writes and maintains the system log through stored procedures: adding an entry, listing entries
 * by creator and time, counting against two reference dates, and deleting by a cutoff date. Input
 * comes from the SystemLog object and the dt-prefixed date properties, and each method reads only
 * the ones it sends. Every call names its procedure in the inherited StoredProcedureName and runs
 * it through a new DataBaseHelper.
 */
using System;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class SystemLogAccess : DataAccessBase
    {
        public Common.SystemLog SystemLog { get; set; }
        public DateTime dtStartTime { get; set; }
        public DateTime dtEndTime { get; set; }

        /// <summary>
        /// Reference dates sent only by Count; how rows are counted against each date is decided by
        /// the procedure.
        /// </summary>
        public DateTime dtDate30 { get; set; }
        public DateTime dtDate180 { get; set; }
        
        #region 构造函数
        public SystemLogAccess(): base()
        {
        }
        #endregion
        
        #region 新增
        /// <summary>
        /// Sends only the action type, message and creator; no time value is passed from here.
        /// </summary>
        public void Add()
        {
            StoredProcedureName = StoredProcedure.Name.SystemLog_Update.ToString();
            
            //设置存储过程输入参数
            SqlParameter[] _Parameters =new SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("ActionType", SystemLog.ActionType),
                new System.Data.SqlClient.SqlParameter("ActionMessage", SystemLog.ActionMessage),
                new System.Data.SqlClient.SqlParameter("Creator", SystemLog.Creator)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion

        #region 查询所有相关信息
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SystemLogs_Select.ToString();

            SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@CreatorName",  SystemLog.Creator),
                new System.Data.SqlClient.SqlParameter("@dtStartTime",  dtStartTime),
                new System.Data.SqlClient.SqlParameter("@dtStartTime",  dtEndTime)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }

        public System.Data.DataSet Count()
        {
            StoredProcedureName = StoredProcedure.Name.SystemLogs_Count.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@dtDate30",  dtDate30),
                new System.Data.SqlClient.SqlParameter("@dtDate180",  dtDate180)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 系统日志删除维护
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SystemLogs_Delete.ToString();
                      
            //设置存储过程输入参数
            SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@tDate",  dtEndTime)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.Parameters = _Parameters;
            _DataBaseHelper.Run();
        }

        
        #endregion
                
    }
}
