/*
 * Merges customers by passing Customer and MergedCustomerID unchanged to CustomerAccess.Merger;
 * Invoke returns nothing and sets no flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //合并客户
    public class ProcessCustomerMerger:IBusinessLogic
    {
        public Customer Customer
        {
            get;
            set;
        }

        public string MergedCustomerID
        {
            get;
            set;
        }
        public void Invoke()
        {
            CustomerAccess ca = new CustomerAccess();
            ca.Customer = this.Customer;
            ca.MergedCustomerID = this.MergedCustomerID;
            ca.Merger();
        }
    }
}
