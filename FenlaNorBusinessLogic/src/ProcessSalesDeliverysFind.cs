/*
 * Lists sales deliveries for the caller's SalesOrder by handing the order to the delivery
 * data-access object and keeping the result of its Gets in ResultSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesDeliverysFind : IBusinessLogic
    {
        public SalesOrder SalesOrder { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessSalesDeliverysFind()
        {
        }

        public void Invoke() 
        {
            SalesDeliveryAccess da = new SalesDeliveryAccess();

            da.SalesOrder = this.SalesOrder;

            this.ResultSet = da.Gets();

            // IsFound is true only for a non-null DataSet whose first table has rows; SalesOrder
            // is left as given.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
