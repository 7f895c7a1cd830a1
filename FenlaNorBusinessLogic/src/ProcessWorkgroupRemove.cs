/*
 * Deletes one workgroup by passing the Workgroup set before Invoke to a new WorkgroupAccess and
 * calling Delete.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除一个工作组。
    /// </summary>
    public class ProcessWorkgroupRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的工作组（只用WorkgroupID）。
        /// </summary>
        public Workgroup Workgroup { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkgroupRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkgroupAccess access = new WorkgroupAccess();
            access.Workgroup = Workgroup;
            // Nothing is read back after the delete, and there is no try/catch here, so any
            // exception from Delete reaches the caller.
            access.Delete();
        }
        #endregion
    }
}
