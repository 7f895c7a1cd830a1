/*
 * Deletes one useful link: Invoke gives the UsefulLink set before the call to a new
 * UsefulLinkAccess and calls its Delete.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除一个常用链接。
    /// </summary>
    public class ProcessUsefulLinkRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的常用链接（只用UsefulLinkID）。
        /// </summary>
        public UsefulLink UsefulLink { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessUsefulLinkRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            UsefulLinkAccess access = new UsefulLinkAccess();
            access.UsefulLink = UsefulLink;
            // Nothing is read back after the delete, and there is no try/catch here, so any
            // exception from Delete reaches the caller.
            access.Delete();
        }
        #endregion
    }
}
