/*
 * Saves a work log review by giving a new WorkLogOpinionAccess both the WorkLogOpinion and its
 * WorkLog, then calling Update. Whether a row is added or changed is decided inside that call.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 添加或修改一条工作日志审阅。
    /// </summary>
    public class ProcessWorkLogOpinionModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置审阅所属的工作日志（只用CanModify）。
        /// </summary>
        public WorkLog WorkLog { get; set; }

        /// <summary>
        /// 获取或设置要保存的审阅。
        /// </summary>
        public WorkLogOpinion WorkLogOpinion { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkLogOpinionModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkLogOpinionAccess access = new WorkLogOpinionAccess();
            access.WorkLogOpinion = WorkLogOpinion;
            // Both properties are assigned before Update, the single call that uses them, so their
            // order between themselves does not matter.
            access.WorkLog = WorkLog;
            access.Update();
        }
        #endregion
    }
}
