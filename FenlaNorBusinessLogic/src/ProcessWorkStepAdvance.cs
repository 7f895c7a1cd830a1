/*
 * Advances a work item to its next step. Invoke copies Work, WorkStep, CurrentWorkStepID and
 * NextStepID onto a new WorkStepAccess and then calls Advance, so Advance sees whatever the four
 * properties hold when Invoke runs.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkStepAdvance : IBusinessLogic
    {
        public Work Work { get; set; }
        public WorkStep WorkStep { get; set; }
        public String CurrentWorkStepID { get; set; }
        public String NextStepID { get; set; }

        public ProcessWorkStepAdvance()
        {
        }

        public void Invoke()
        {
            WorkStepAccess da = new WorkStepAccess();

            da.Work = this.Work;
            da.WorkStep = this.WorkStep;
            da.CurrentWorkStepID = this.CurrentWorkStepID;
            da.NextStepID = this.NextStepID;

            da.Advance();
        }
    }
}
