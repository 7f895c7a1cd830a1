/*
 * Records the lending of a resource by handing the caller's ResourceBorrow to ResourceBorrowAccess
 * and calling LendResource.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic{
    /// <summary>
    /// 借出资源。
    /// </summary>
    public class ProcessResourceBorrowLend : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置资源借用。
        /// </summary>
        public ResourceBorrow ResourceBorrow { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessResourceBorrowLend()
        {
            
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ResourceBorrowAccess access = new ResourceBorrowAccess();
            // ResourceBorrow must be set before Invoke. No check or result handling happens here,
            // so errors from LendResource reach the caller.
            access.ResourceBorrow = ResourceBorrow;
            access.LendResource();
        }
        #endregion
    }
}
