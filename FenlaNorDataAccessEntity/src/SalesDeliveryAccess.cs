/*
 * Records, audits, fetches, lists and deletes sales delivery rows through stored procedures. Each
 * method overwrites the inherited StoredProcedureName and reads its values from the SalesDelivery
 * property, except Gets, which reads SalesOrder. It then runs a new DataBaseHelper. Update carries
 * the creation fields Creator and CreateTime, and UpdateStatus carries the audit fields IsAudited,
 * Audit and AuditTime. Both also send the delivery id, SalesOrderContentID and Quantity.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalesDeliveryAccess:DataAccessBase
    {
        public SalesDelivery SalesDelivery { get; set; }
        /// <summary>
        /// Read only by Gets, which lists deliveries by SalesOrder.SalesOrderID; every other method
        /// leaves it unused.
        /// </summary>
        public SalesOrder SalesOrder { get; set; }
        public SalesDeliveryAccess()
        {          

        }          

        /// <summary>
        /// Quantity and SalesOrderContentID travel with the delivery id, so the procedure receives
        /// which order line the delivered amount belongs to; the scalar result is dropped.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.SalesDelivery_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{                                
                                new SqlParameter("@SalesDeliveryID", SalesDelivery.SalesDeliveryID),
                                new SqlParameter("@SalesOrderContentID", SalesDelivery.SalesOrderContentID),
                                new SqlParameter("@Quantity", SalesDelivery.Quantity),                               
                                new SqlParameter("@Remark",SalesDelivery.Remark),                               
                                new SqlParameter("@Creator", SalesDelivery.Creator),
                                new SqlParameter("@CreateTime",SalesDelivery.CreateTime)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Sends the audit state, and repeats the quantity and order line, so whatever those fields
        /// hold at this point is also passed to the procedure; the scalar result is dropped.
        /// </summary>
        public void UpdateStatus()
        {
            StoredProcedureName = StoredProcedure.Name.SalesDelivery_UpdateStatus.ToString();
            SqlParameter[] parameters = new SqlParameter[]{                                
                                         new SqlParameter("@SalesDeliveryID", SalesDelivery.SalesDeliveryID),
                                          new SqlParameter("@SalesOrderContentID", SalesDelivery.SalesOrderContentID),
                                         new SqlParameter("@Quantity", SalesDelivery.Quantity),
                                         new SqlParameter("@IsAudited", SalesDelivery.IsAudited),
                                         new SqlParameter("@Audit", SalesDelivery.Audit),
                                         new SqlParameter("@AuditTime", SalesDelivery.AuditTime)
                                            };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }

      
        /// <summary>
        /// Fetches one delivery; only SalesDelivery.SalesDeliveryID is read.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.SalesDelivery_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesDeliveryID", SalesDelivery.SalesDeliveryID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Needs SalesOrder assigned; SalesDelivery is not read here, so it may be null for this
        /// call.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SalesDeliverys_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@", SalesOrder.SalesOrderID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Passes the delivery id through the helper's Parameters property and calls the
        /// parameterless Run, so this instance's ConnectionString is not handed over here.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SalesDelivery_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalesDeliveryID", SalesDelivery.SalesDeliveryID)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.Parameters = parameters;
            helper.Run();
        }
    }
}
