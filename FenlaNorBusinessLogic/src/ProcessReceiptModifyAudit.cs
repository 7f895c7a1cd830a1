/*
 * Changes a receipt's audit state by passing the caller's Receipt to ReceiptAccess and calling
 * UpdateAudit.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改收款单审核状态。
    /// </summary>
    public class ProcessReceiptModifyAudit : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置收款单。
        /// </summary>
        public Receipt Receipt { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessReceiptModifyAudit()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ReceiptAccess access = new ReceiptAccess();
            // Receipt must be set before Invoke. Nothing is returned, and errors from UpdateAudit
            // reach the caller.
            access.Receipt = Receipt;
            access.UpdateAudit();
        }
        #endregion
    }
}
