/*
 * Reads every workflow group through WorkFlowGroupAccess.GetAll into ResultSet; nothing needs to
 * be set before Invoke. IsFound is true only when the result is non-null and its first table has
 * rows.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowGroupFindAll : IBusinessLogic
    {
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkFlowGroupFindAll()
        {
        }

        public void Invoke()
        {
            WorkFlowGroupAccess da = new WorkFlowGroupAccess();
            this.ResultSet = da.GetAll();
            this.IsFound = this.ResultSet != null && this.ResultSet.Tables[0].Rows.Count != 0;
        }
    }
}
