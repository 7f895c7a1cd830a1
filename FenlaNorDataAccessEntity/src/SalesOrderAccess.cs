/*
 * Persists, re-statuses, looks up, lists and deletes sales orders through stored procedures, and
 * takes every order field from the SalesOrder property. StartTime and EndTime serve only as the
 * date window of Gets, and ToStatus only as the target status of UpdateStatus. Each call
 * overwrites the inherited StoredProcedureName before building its parameters and running a fresh
 * DataBaseHelper. GetLatest is the only method that reads no instance state, so it can be called
 * with SalesOrder unset. The others throw NullReferenceException while SalesOrder is null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalesOrderAccess:DataAccessBase
    {
        public SalesOrder SalesOrder { get; set; }
        /// <summary>
        /// Lower bound sent to Gets. An unset DateTime is DateTime.MinValue (year 1), which lies
        /// below the range of SQL Server's datetime type that a DateTime parameter maps to by
        /// default, so assign it before calling Gets.
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Upper bound sent to Gets; the same default-value rule as StartTime applies.
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Target status for UpdateStatus, sent next to the order's current OrderStatus; being an
        /// int, it is 0 when never assigned.
        /// </summary>
        public int ToStatus { get; set; }
        public SalesOrderAccess()
        {
           

        }          

        /// <summary>
        /// Sends thirty order columns keyed by SalesOrderID, including the totals Quantity, Amount
        /// and PaidAmount exactly as held on the object; nothing here recomputes them, and the
        /// RunScalar result is discarded.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrder_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesOrderID", SalesOrder.SalesOrderID),
                new SqlParameter("@SalesOrderNo", SalesOrder.SalesOrderNo),
                new SqlParameter("@ClientCompany", SalesOrder.ClientCompany),
                new SqlParameter("@Contact", SalesOrder.Contact),
                new SqlParameter("@DeliveryAddress", SalesOrder.DeliveryAddress),
                new SqlParameter("@Tel", SalesOrder.Tel),
                new SqlParameter("@PayerName", SalesOrder.PayerName),
                new SqlParameter("@InvoiceType", SalesOrder.InvoiceType),
                new SqlParameter("@SalesCompany", SalesOrder.SalesCompany),
                new SqlParameter("@Salesman", SalesOrder.Salesman),
                new SqlParameter("@OrderStatus", SalesOrder.OrderStatus),
                new SqlParameter("@SaleDate", SalesOrder.SaleDate),
                new SqlParameter("@DeliveryDeadline", SalesOrder.DeliveryDeadline),
                new SqlParameter("@Remark", SalesOrder.Remark),
                new SqlParameter("@Quantity", SalesOrder.Quantity), 
                new SqlParameter("@Amount", SalesOrder.Amount),
                new SqlParameter("@PaidAmount", SalesOrder.PaidAmount),
                new SqlParameter("@Creator", SalesOrder.Creator),
                new SqlParameter("@CreateTime", SalesOrder.CreateTime),
                new SqlParameter("@Audit", SalesOrder.Audit),
                new SqlParameter("@AuditTime", SalesOrder.AuditTime),
                new SqlParameter("@CustomValue1", SalesOrder.CustomValue1),
                new SqlParameter("@CustomValue2", SalesOrder.CustomValue2),
                new SqlParameter("@CustomValue3", SalesOrder.CustomValue3),
                new SqlParameter("@CustomValue4", SalesOrder.CustomValue4),
                new SqlParameter("@CustomValue5", SalesOrder.CustomValue5),
                new SqlParameter("@CustomValue6", SalesOrder.CustomValue6),
                new SqlParameter("@Currency", SalesOrder.Currency),
                new SqlParameter("@Shipper", SalesOrder.Shipper),
                new SqlParameter("@DeliveryTime", SalesOrder.DeliveryTime)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }
        /// <summary>
        /// Sends both the current OrderStatus and ToStatus along with the audit and shipping
        /// fields, so the procedure receives the starting and target status in one call.
        /// </summary>
        public void UpdateStatus()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrder_UpdateStatus.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesOrderID", SalesOrder.SalesOrderID),
                                new SqlParameter("@OrderStatus", SalesOrder.OrderStatus),
                                new SqlParameter("@ToStatus", ToStatus),
                                   new SqlParameter("@Audit", SalesOrder.Audit),
                new SqlParameter("@AuditTime", SalesOrder.AuditTime),
                  new SqlParameter("@Shipper", SalesOrder.Shipper),
                new SqlParameter("@DeliveryTime", SalesOrder.DeliveryTime)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Takes no parameters and uses the connection-string-only Run overload.
        /// </summary>
        public DataSet GetLatest()
        {            
            StoredProcedureName = StoredProcedure.Name.SalesOrder_Select_Latest.ToString();
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);          
            return helper.Run(ConnectionString); 
        }

        /// <summary>
        /// Looks an order up by its SalesOrderNo rather than by SalesOrderID.
        /// </summary>
        public DataSet GetByCode()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrder_Select_byCode.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesOrderNo", SalesOrder.SalesOrderNo)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        
        }

        /// <summary>
        /// Filters by OrderStatus and Creator from SalesOrder and by the StartTime/EndTime window
        /// held on the instance.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrders_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@OrderStatus", SalesOrder.OrderStatus),
                                new SqlParameter("@StartTime", StartTime),
                                new SqlParameter("@EndTime", EndTime),
                                new SqlParameter("@Creator", SalesOrder.Creator)
                                  };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Fetches one order by SalesOrder.SalesOrderID alone.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrder_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesOrderID", SalesOrder.SalesOrderID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Passes the order id through the helper's Parameters property and calls the parameterless
        /// Run, without this instance's ConnectionString.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SalesOrder_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesOrderID", SalesOrder.SalesOrderID)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.Parameters = parameters;
            helper.Run();
        }
    }
}
