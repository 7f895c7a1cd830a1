/*
 * Lists project log entries that match the caller's ProjectLog by calling the data-access object's
 * Gets and keeps the resulting DataSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectLogsFind : IBusinessLogic
    {
        public ProjectLog ProjectLog { get; set; }

        public Boolean IsFound { get; set; }

        public DataSet ResultSet { get; set; }

        public ProcessProjectLogsFind()
        {
        }

        public void Invoke()
        {
            ProjectLogAccess da = new ProjectLogAccess();

            da.ProjectLog = this.ProjectLog;

            this.ResultSet = da.Gets();

            // IsFound stays false for a null result or an empty first table; ProjectLog serves
            // only as criteria and is never written back.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
