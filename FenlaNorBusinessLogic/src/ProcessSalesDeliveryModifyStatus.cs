/*
 * Changes a sales delivery's status by handing SalesDelivery to SalesDeliveryAccess.UpdateStatus;
 * Invoke returns nothing and sets no flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //根据客户修改送货单状态
    public class ProcessSalesDeliveryModifyStatus:IBusinessLogic
    {
        public SalesDelivery SalesDelivery
        {
            get;
            set;
        }

        public void Invoke()
        {
            SalesDeliveryAccess sa = new SalesDeliveryAccess();
            sa.SalesDelivery = this.SalesDelivery;
            sa.UpdateStatus();
        }
    }
}
