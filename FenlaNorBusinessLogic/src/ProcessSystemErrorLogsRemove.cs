/*
 * Deletes system error logs up to dtEndTime by passing that time to SystemErrorLogAccess.Delete on
 * a new access object; if dtEndTime is never set, default(DateTime) is passed.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSystemErrorLogsRemove : IBusinessLogic
    {
        /// <summary>
        /// 删除截止时间
        /// </summary>
        public DateTime dtEndTime { get; set; }

        /// <summary>
        /// 归档之后删除SystemErrorLog
        /// </summary>
        public ProcessSystemErrorLogsRemove()
        {
        }

        public void Invoke()
        {
            SystemErrorLogAccess SystemErrorLogAccess = new SystemErrorLogAccess();
            SystemErrorLogAccess.dtEndTime = this.dtEndTime;
            SystemErrorLogAccess.Delete();
        }
    }
}
