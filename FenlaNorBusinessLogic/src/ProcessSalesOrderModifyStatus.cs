/*
 * Moves a sales order to a new status. SalesOrder and ToStatus are copied to SalesOrderAccess,
 * then UpdateStatus runs.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改销售订单状态。
    /// </summary>
    public class ProcessSalesOrderModifyStatus : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置销售订单。
        /// </summary>
        public SalesOrder SalesOrder { get; set; }

        /// <summary>
        /// 获取或设置最后状态。
        /// </summary>
        public int ToStatus { get; set; }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalesOrderModifyStatus()
        {
           
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalesOrderAccess access = new SalesOrderAccess();
            access.SalesOrder = SalesOrder;
            // ToStatus is an int passed unchecked, and an unset property sends 0. Both values must
            // be set before Invoke.
            access.ToStatus = ToStatus;
            access.UpdateStatus();
        }
        #endregion
    }
}
