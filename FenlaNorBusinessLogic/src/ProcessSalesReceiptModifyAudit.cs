/*
 * Runs the audit update for a sales receipt: Invoke gives SalesReceipt to a new SalesReceiptAccess
 * and calls UpdateAudit, with no result returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptModifyAudit : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }

        public ProcessSalesReceiptModifyAudit()
        {
        }
        
        public void Invoke()
        {
            SalesReceiptAccess access = new SalesReceiptAccess();
            access.SalesReceipt = this.SalesReceipt;
            access.UpdateAudit();
        }
    }
}
