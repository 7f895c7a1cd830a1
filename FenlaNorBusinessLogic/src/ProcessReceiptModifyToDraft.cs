/*
 * Sets a receipt back to draft: Invoke gives Receipt to a new ReceiptAccess and calls
 * UpdateToDraft, which decides what changes in the stored receipt. Receipt must be set first, and
 * no result comes back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：修改报销单的状态为草稿。
    /// </summary>
    public class ProcessReceiptModifyToDraft : IBusinessLogic
    {
        public Receipt Receipt { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessReceiptModifyToDraft()
        {
        }
        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            ReceiptAccess access = new ReceiptAccess();
            access.Receipt = this.Receipt;
            access.UpdateToDraft();
        }
    }
}
