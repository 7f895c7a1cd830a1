/*
 * Deletes one work log review: the WorkLogOpinion set before Invoke is passed to a fresh
 * WorkLogOpinionAccess, and Delete is called.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除一条工作日志审阅。
    /// </summary>
    public class ProcessWorkLogOpinionRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的审阅（只用WorkLogOpinionID）。
        /// </summary>
        public WorkLogOpinion WorkLogOpinion { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkLogOpinionRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkLogOpinionAccess access = new WorkLogOpinionAccess();
            access.WorkLogOpinion = WorkLogOpinion;
            // No check or result follows the delete. A null WorkLogOpinion is passed through as
            // is, and any exception from Delete reaches the caller.
            access.Delete();
        }
        #endregion
    }
}
