/*
 * Deletes sales receipts by passing SalesReceipt to SalesReceiptAccess.Delete. Invoke exposes no
 * result, so callers cannot tell from here how much was removed.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //根据客户移除售中单据
    public class ProcessSalesReceiptRemove:IBusinessLogic
    {
        public SalesReceipt SalesReceipt
        {
            get;
            set;
        }

        public void Invoke()
        {
            SalesReceiptAccess sa = new SalesReceiptAccess();
            sa.SalesReceipt = this.SalesReceipt;
            sa.Delete();
        }
    }
}
