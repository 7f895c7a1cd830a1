/*
 * Runs the receiving update for a sales receipt. Invoke sets SalesReceipt and the SalesOrer
 * property of a new SalesReceiptAccess from this object's two inputs, then calls UpdateReceiving.
 * Both inputs must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptModifyReceiving : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }
        public SalesOrder SalesOrder { get; set; }

        public ProcessSalesReceiptModifyReceiving()
        {
        }

        public void Invoke()
        {
            SalesReceiptAccess access = new SalesReceiptAccess();
            access.SalesReceipt = this.SalesReceipt;
            access.SalesOrer = this.SalesOrder;
            access.UpdateReceiving();
        }
    }
}
