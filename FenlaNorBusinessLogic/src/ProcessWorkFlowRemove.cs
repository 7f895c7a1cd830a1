/*
 * Deletes a workflow by handing the caller's WorkFlow to WorkFlowAccess.Delete. No result is
 * returned, and any exception from the delete reaches the caller.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowRemove : IBusinessLogic
    {
        public WorkFlow WorkFlow { get; set; }

        public ProcessWorkFlowRemove()
        {
        }

        public void Invoke()
        {
            WorkFlowAccess da = new WorkFlowAccess();
            da.WorkFlow = this.WorkFlow;
            da.Delete();
        }
    }
}
