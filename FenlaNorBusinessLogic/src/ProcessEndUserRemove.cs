/*
 * Deletes the end user held in EndUser by passing it to EndUserAccess and calling Delete.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除员工。
    /// </summary>
    public class ProcessEndUserRemove : IBusinessLogic
    {
        #region Public Properties
        //获取或设置要删除的员工对象。
        public EndUser EndUser { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessEndUserRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            EndUserAccess access = new EndUserAccess();
            // EndUser must be set before Invoke, since the same reference is handed over with no
            // check here.
            access.EndUser = this.EndUser;
            access.Delete();
        }
        #endregion
    }
}
