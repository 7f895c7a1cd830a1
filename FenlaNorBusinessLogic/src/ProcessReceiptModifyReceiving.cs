using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改收款单收款状态（收款、反收款）。
    /// </summary>
    public class ProcessReceiptModifyReceiving : IBusinessLogic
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
        public ProcessReceiptModifyReceiving()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // Saves the cashier step held in Receipt; UpdateReceiving writes the bank statement line.
            ReceiptAccess access = new ReceiptAccess();
            access.Receipt = Receipt;
            access.UpdateReceiving();
        }
        #endregion
    }
}
