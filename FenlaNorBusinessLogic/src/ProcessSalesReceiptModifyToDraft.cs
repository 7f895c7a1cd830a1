/*
 * Calls SalesReceiptAccess.UpdateToDraft for the SalesReceipt property on a new access object;
 * SalesReceipt must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptModifyToDraft : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }

        public ProcessSalesReceiptModifyToDraft()
        {
        }

        public void Invoke()
        {
            SalesReceiptAccess SalesReceiptAccess = new SalesReceiptAccess();
            SalesReceiptAccess.SalesReceipt = this.SalesReceipt;
            SalesReceiptAccess.UpdateToDraft();
        }
    }
}
