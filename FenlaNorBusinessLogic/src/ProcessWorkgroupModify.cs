/*
 * Updates a workgroup by passing the caller's Workgroup to WorkgroupAccess and calling Update.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改工作组。 
    /// </summary>
    public class ProcessWorkgroupModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置工作组。
        /// </summary>
        public Workgroup Workgroup { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkgroupModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkgroupAccess access = new WorkgroupAccess();
            // Workgroup must be set before Invoke. This layer adds no validation, so any exception
            // from Update reaches the caller.
            access.Workgroup = Workgroup;
            access.Update();
        }
        #endregion
    }
}
