/*
 * Removes a receipt by passing the caller's Receipt to ReceiptAccess and calling Delete. Receipt
 * must be set before Invoke, since nothing is checked here.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessReceiptRemove : IBusinessLogic
    {
        public Receipt Receipt { get; set; }

        public ProcessReceiptRemove()
        {
        }

        public void Invoke()
        {
            ReceiptAccess ReceiptAccess = new ReceiptAccess();
            ReceiptAccess.Receipt = Receipt;
            ReceiptAccess.Delete();
        }
    }
}
