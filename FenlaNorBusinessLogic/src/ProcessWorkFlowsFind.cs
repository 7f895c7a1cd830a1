/*
 * Runs WorkFlowAccess.GetByGroupID with the caller's WorkFlow as the filter and stores the DataSet
 * in ResultSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// The workflows of WorkFlow.WorkFlowGroupID with WorkFlow.WorkFlowStatus (0 lists all).
    /// </summary>
    public class ProcessWorkFlowsFind : IBusinessLogic
    {
        public WorkFlow WorkFlow { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkFlowsFind()
        {
        }

        public void Invoke()
        {
            WorkFlowAccess da = new WorkFlowAccess();
            da.WorkFlow = this.WorkFlow;
            this.ResultSet = da.GetByGroupID();
            // This is false both when the data layer returns null and when the first table is
            // empty. The null test guards the read of Tables[0].
            this.IsFound = this.ResultSet != null && this.ResultSet.Tables[0].Rows.Count != 0;
        }
    }
}
