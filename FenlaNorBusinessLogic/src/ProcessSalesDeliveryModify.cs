/*
 * Saves a sales delivery: Invoke passes SalesDelivery to a new SalesDeliveryAccess and calls
 * Update, so SalesDelivery must be filled in before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesDeliveryModify : IBusinessLogic
    {
        public SalesDelivery SalesDelivery { get; set; }

        public ProcessSalesDeliveryModify()
        {
        }

        public void Invoke()
        {
            SalesDeliveryAccess salesDeliveryAccess = new SalesDeliveryAccess();
            salesDeliveryAccess.SalesDelivery = this.SalesDelivery;
            salesDeliveryAccess.Update();
        }
    }
}
