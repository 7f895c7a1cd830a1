/*
 * Sends the WorkFlowGroup entity to the data-access Update; Invoke returns nothing and sets no
 * status, so the caller gets no outcome.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowGroupModify:IBusinessLogic
    {
        public WorkFlowGroup WorkFlowGroup { get; set; }
       
        public ProcessWorkFlowGroupModify()
        {
        }

        public void Invoke()
        {
            WorkFlowGroupAccess workFlowGroupAccess = new WorkFlowGroupAccess();
            workFlowGroupAccess.WorkFlowGroup = WorkFlowGroup;
            workFlowGroupAccess.Update();
        }
    }
}
