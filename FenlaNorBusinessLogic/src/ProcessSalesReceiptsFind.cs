/*
 * Lists sales receipts that match the caller's SalesReceipt through the data-access object's Gets,
 * keeps the DataSet and sets IsFound from the row count of its first table.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptsFind : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessSalesReceiptsFind()
        {
        }

        public void Invoke()
        {
            SalesReceiptAccess da = new SalesReceiptAccess();

            da.SalesReceipt = this.SalesReceipt;

            this.ResultSet = da.Gets();

            // IsFound is true when that first table has one or more rows, otherwise false.
            if (this.ResultSet.Tables[0].Rows.Count == 0)
            {
                this.IsFound = false;
            }
            else
            {
                this.IsFound = true;
            }
        }
    }
}
