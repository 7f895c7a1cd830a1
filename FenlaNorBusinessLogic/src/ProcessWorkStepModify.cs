/*
 * Sends the WorkStep entity to the data-access Update; Invoke returns nothing and sets no status.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkStepModify:IBusinessLogic
    {
        public WorkStep WorkStep { get; set; }
       
        public ProcessWorkStepModify()
        {
        }

        public void Invoke()
        {
            WorkStepAccess workStepAccess = new WorkStepAccess();
            workStepAccess.WorkStep = WorkStep;
            workStepAccess.Update();
        }
    }
}
