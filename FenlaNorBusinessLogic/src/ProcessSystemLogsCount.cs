/*
 * Asks SystemLogAccess.Count for log counts using the two dates dtDate30 and dtDate180 that the
 * caller sets, and exposes the returned DataSet as ResultSet.
 */
using System;
using System.Linq;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSystemLogsCount : IBusinessLogic
    {
        public DateTime dtDate30 { get; set; }
        public DateTime dtDate180 { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessSystemLogsCount()
        {

        }

        public void Invoke()
        {
            SystemLogAccess SystemLogAccess = new SystemLogAccess();
            SystemLogAccess.dtDate30 = this.dtDate30;
            SystemLogAccess.dtDate180 = this.dtDate180;
            this.ResultSet = SystemLogAccess.Count();
            if (this.ResultSet != null)
            {
                // IsFound reports whether the first table came back with any rows, and a null
                // DataSet leaves it false. The counts themselves are read by the caller from
                // ResultSet.
                IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
