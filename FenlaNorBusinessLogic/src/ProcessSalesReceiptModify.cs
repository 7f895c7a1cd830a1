/*
 * Passes the caller-set SalesReceipt to a new receipt data-access object and calls Update to save
 * it; no result is returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptModify : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }

        public ProcessSalesReceiptModify()
        {
        }

        public void Invoke() 
        {
            SalesReceiptAccess da = new SalesReceiptAccess();

            da.SalesReceipt = this.SalesReceipt;

            da.Update();
        }
    }
}
