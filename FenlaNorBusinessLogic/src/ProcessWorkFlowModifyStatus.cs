/*
 * Passes the WorkFlow set before Invoke to WorkFlowAccess.UpdateStatus; nothing is read back, and
 * any exception reaches the caller.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowModifyStatus : IBusinessLogic
    {
        public WorkFlow WorkFlow { get; set; }

        public ProcessWorkFlowModifyStatus()
        {
        }

        public void Invoke()
        {
            WorkFlowAccess da = new WorkFlowAccess();
            da.WorkFlow = this.WorkFlow;
            da.UpdateStatus();
        }
    }
}
