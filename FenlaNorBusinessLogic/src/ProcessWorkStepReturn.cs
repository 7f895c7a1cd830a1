/*
 * Sends a work step back: Invoke hands WorkStep, CurrentWorkStepID and PreviousStepID to a new
 * WorkStepAccess and calls its Return. That call sees whatever the three properties hold when
 * Invoke runs.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkStepReturn : IBusinessLogic
    {
        public WorkStep WorkStep { get; set; }
        public String CurrentWorkStepID { get; set; }
        public String PreviousStepID { get; set; }

        public ProcessWorkStepReturn()
        {
        }

        public void Invoke()
        {
            WorkStepAccess da = new WorkStepAccess();

            da.WorkStep = this.WorkStep;
            da.CurrentWorkStepID = this.CurrentWorkStepID;
            da.PreviousStepID = this.PreviousStepID;

            da.Return();
        }
    }
}
