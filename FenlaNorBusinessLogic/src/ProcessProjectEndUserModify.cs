/*
 * Sends a project and a list of user IDs to ProjectAccess.EndUserUpdate. No result is read back or
 * exposed.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 保存指定项目的授权用户。
    /// </summary>
    public class ProcessProjectEndUserModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置项目（只用ProjectID）。
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// 获取或设置授权用户的EndUserID，以逗号分隔。
        /// </summary>
        public string EndUserIDs { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessProjectEndUserModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ProjectAccess access = new ProjectAccess();
            access.Project = Project;
            // EndUserIDs goes across as one string, exactly as the caller built it, for example
            // "id1,id2,id3". This class does not split, trim or check it.
            access.EndUserIDs = EndUserIDs;
            access.EndUserUpdate();
        }
        #endregion
    }
}
