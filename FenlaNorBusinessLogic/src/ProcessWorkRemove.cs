/*
 * Deletes a work duty by handing the caller's Work to WorkAccess and calling Delete.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除工作职责。
    /// </summary>
    public class ProcessWorkRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的工作职责。
        /// </summary>
        public Work Work { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkAccess access = new WorkAccess();
            // Work must be set before Invoke. Nothing is returned, and failures from Delete reach
            // the caller.
            access.Work = Work;
            access.Delete();
        }
        #endregion
    }
}
