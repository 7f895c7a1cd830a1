/*
 * Submits a work step by passing the caller-set WorkStep and CurrentWorkStepID to a new
 * data-access object and calling Submit; both should be assigned before Invoke.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 【提交审核】
    /// </summary>
    public class ProcessWorkStepSubmit : IBusinessLogic
    {
        public WorkStep WorkStep { get; set; }
        public String CurrentWorkStepID { get; set; }

        public ProcessWorkStepSubmit()
        {
        }

        public void Invoke()
        {
            WorkStepAccess da = new WorkStepAccess();

            da.WorkStep = this.WorkStep;
            da.CurrentWorkStepID = this.CurrentWorkStepID;

            da.Submit();
        }
    }
}
