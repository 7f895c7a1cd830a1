/*
 * Asks SystemErrorLogAccess.Count for error log figures around two cut-off times, keeps the
 * DataSet in ResultSet, and sets IsFound when its first table has rows.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSystemErrorLogsCount : IBusinessLogic
    {
        /// <summary>
        /// 当前时间30天前
        /// </summary>
        public DateTime dtDate30 { get; set; }

        /// <summary>
        /// 当前时间半年前
        /// </summary>
        public DateTime dtDate180 { get; set; }

        /// <summary>
        /// 获取半年以上，一个月以上的临界时间点及相应统计
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 记录存在与否
        /// </summary>
        public bool IsFound { get; set; }

        public ProcessSystemErrorLogsCount()
        {
        }

        public void Invoke()
        {
            SystemErrorLogAccess SystemErrorLogAccess = new SystemErrorLogAccess();
            // Both cut-offs come from the caller; one left unset stays default(DateTime), which
            // equals DateTime.MinValue, and is passed on as is.
            SystemErrorLogAccess.dtDate30 = this.dtDate30;
            SystemErrorLogAccess.dtDate180 = this.dtDate180;
            this.ResultSet = SystemErrorLogAccess.Count();

            // A null result counts as not found.
            if (ResultSet != null)
            {
                this.IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
