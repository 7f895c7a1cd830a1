/*
 * Forwards the project to ProjectAccess.Delete and returns nothing. No result property is set.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除指定项目（连同其计划、日志、客户、授权用户和进度记录）。
    /// </summary>
    public class ProcessProjectRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的项目（只用ProjectID）。
        /// </summary>
        public Project Project { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessProjectRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ProjectAccess access = new ProjectAccess();
            access.Project = Project;
            // Only Project is handed over, and Delete is called at once with no check here on
            // whether ProjectID is set.
            access.Delete();
        }
        #endregion
    }
}
