/*
 * Queries work logs. Invoke copies WorkLog and the FromDate to ToDate range onto a new
 * WorkLogAccess, keeps the data set from Gets in ResultSet and sets IsFound when its first table
 * has rows.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkLogsFind : IBusinessLogic
    {
        public WorkLog WorkLog { get; set; }
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, the default for a DateTime property, and are
        /// passed on like any other value.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkLogsFind()
        {
        }

        public void Invoke()
        {
            WorkLogAccess access = new WorkLogAccess();
            access.WorkLog = this.WorkLog;
            access.FromDate = this.FromDate;
            access.ToDate = this.ToDate;
            this.ResultSet = access.Gets();
            if (this.ResultSet != null)
            {
                this.IsFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
