/*
 * Calls UpdateContent on the workflow access with WorkFlow set. Invoke returns nothing and sets no
 * flag, so callers learn no outcome.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using FenlaNor.BusinessLogic;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowContentModify : IBusinessLogic
    {
        #region 是否正确地填写了表单

        public WorkFlow WorkFlow { get; set; }        
        #endregion

        public ProcessWorkFlowContentModify()
        {
        }

        public void Invoke()
        {
            WorkFlowAccess workFlowAccess = new WorkFlowAccess();
            workFlowAccess.WorkFlow = WorkFlow;
            workFlowAccess.UpdateContent();
         }

    }
}
