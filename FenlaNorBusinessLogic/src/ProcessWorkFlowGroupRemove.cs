/*
 * Deletes through WorkFlowGroupAccess.Delete using the WorkFlowGroup the caller assigns before
 * Invoke. Nothing is returned and no outcome flag is set.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowGroupRemove : IBusinessLogic
    {
        public WorkFlowGroup WorkFlowGroup { get; set; }

        public ProcessWorkFlowGroupRemove()
        {

        }

        public void Invoke()
        {
            WorkFlowGroupAccess WorkFlowGroupAccess = new WorkFlowGroupAccess();
            WorkFlowGroupAccess.WorkFlowGroup = this.WorkFlowGroup;
            WorkFlowGroupAccess.Delete();
        }
    }
}
