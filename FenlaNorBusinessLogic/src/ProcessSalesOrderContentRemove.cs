/*
 * Deletes one sales-order line by giving the caller's SalesOrderContent to SalesOrderContentAccess
 * and calling Delete.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除销售订单明细。
    /// </summary>
    public class ProcessSalesOrderContentRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置销售订单明细对象。
        /// </summary>
        public SalesOrderContent SalesOrderContent { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalesOrderContentRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalesOrderContentAccess access = new SalesOrderContentAccess();
            // Must be set before Invoke. Nothing is checked or returned, so exceptions from Delete
            // propagate to the caller.
            access.SalesOrderContent = this.SalesOrderContent;
            access.Delete();
        }
        #endregion
    }
}
