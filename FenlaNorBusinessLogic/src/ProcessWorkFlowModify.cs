/*
 * Updates a workflow by passing the caller's WorkFlow to WorkFlowAccess and calling Update.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改工作流。
    /// </summary>
    public class ProcessWorkFlowModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置工作流对象。
        /// </summary>
        public WorkFlow WorkFlow { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkFlowModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkFlowAccess access = new WorkFlowAccess();
            // WorkFlow must be set before Invoke. No check or result handling happens here, so
            // errors from Update reach the caller.
            access.WorkFlow = WorkFlow;
            access.Update();
        }
        #endregion
    }
}
