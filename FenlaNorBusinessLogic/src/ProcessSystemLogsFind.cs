using System;
using System.Linq;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Lists system logs of one operator (SystemLog.Creator) between dtStartTime and dtEndTime,
    /// passing the name and both bounds straight to the data layer.
    /// </summary>
    public class ProcessSystemLogsFind : IBusinessLogic
    {
        public SystemLog SystemLog { get; set; }
        public DateTime dtStartTime { get; set; }
        public DateTime dtEndTime { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessSystemLogsFind()
        {

        }

        public void Invoke()
        {
            SystemLogAccess SystemLogAccess = new SystemLogAccess();
            SystemLogAccess.SystemLog = this.SystemLog;
            SystemLogAccess.dtStartTime = this.dtStartTime;
            SystemLogAccess.dtEndTime = this.dtEndTime;
            this.ResultSet = SystemLogAccess.Gets();
            if (this.ResultSet != null)
            {
                IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
