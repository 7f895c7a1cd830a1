/*
 * Updates a project together with its customer list. Project and CustomerIDs go to ProjectAccess,
 * then Update runs.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改项目。
    /// </summary>
    public class ProcessProjectModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置项目。
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// 获取或设置客户编号组。
        /// </summary>
        public string CustomerIDs { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessProjectModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ProjectAccess access = new ProjectAccess();
            access.Project = Project;
            // CustomerIDs is one string of IDs handed over unparsed. Both properties must be set
            // before Invoke, since Update runs immediately after.
            access.CustomerIDs = CustomerIDs;
            access.Update();
        }
        #endregion
    }
}
