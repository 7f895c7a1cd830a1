/*
 * Saves the caller's SalesOrder through SalesOrderAccess.Update and reports nothing back.
 * SalesOrder must be set before Invoke, since it is handed over as it stands.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 保存销售订单（新建或修改）。
    /// </summary>
    public class ProcessSalesOrderModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置销售订单。
        /// </summary>
        public SalesOrder SalesOrder { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalesOrderModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalesOrderAccess access = new SalesOrderAccess();
            access.SalesOrder = SalesOrder;
            access.Update();
        }
        #endregion
    }
}
