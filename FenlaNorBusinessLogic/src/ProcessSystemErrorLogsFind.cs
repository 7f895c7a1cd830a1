/*
 * Fetches system error log entries between dtStartTime and dtEndTime through
 * SystemErrorLogAccess.Gets and stores the DataSet in ResultSet.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessSystemErrorLogsFind : IBusinessLogic{
        public DateTime dtStartTime {
            get;
            set;
        }
        public DateTime dtEndTime {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }

        public ProcessSystemErrorLogsFind() {
        }

        public void Invoke() {
            SystemErrorLogAccess systemErrorLogAccess = new SystemErrorLogAccess();

            // Both bounds are copied before Gets runs. A bound that was never set keeps
            // DateTime.MinValue.
            systemErrorLogAccess.dtStartTime = this.dtStartTime;
            systemErrorLogAccess.dtEndTime = this.dtEndTime;

            this.ResultSet = systemErrorLogAccess.Gets();

            // A null DataSet or an empty first table sets IsFound false, while any row sets it
            // true.
            if (ResultSet != null) {
               this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
