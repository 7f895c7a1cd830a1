/*
 * Removes a sales delivery: Invoke hands SalesDelivery to a new SalesDeliveryAccess and calls its
 * Delete, returning nothing to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesDeliveryRemove : IBusinessLogic
    {
        public SalesDelivery SalesDelivery { get; set; }
        public ProcessSalesDeliveryRemove()
        {
        }
        public void Invoke()
        {
            SalesDeliveryAccess access = new SalesDeliveryAccess();
            access.SalesDelivery = this.SalesDelivery;
            access.Delete();
        }
    }
}
