/*
 * Loads one sales delivery through SalesDeliveryAccess.Get, keyed by the SalesDelivery property.
 * On a match it spreads the first row across three objects: the delivery itself, the related
 * Product code and name, and the order line's ordered and delivered quantities.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessSalesDeliveryFind : IBusinessLogic {
        public SalesDelivery SalesDelivery {
            get;
            set;
        }
        public Product Product {
            get;
            set;
        }
        public SalesOrderContent SalesOrderContent {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }

        /// <summary>
        /// Product and SalesOrderContent are created here so that Invoke can write into them
        /// without null checks. SalesDelivery is not created here and must be set by the caller.
        /// </summary>
        public ProcessSalesDeliveryFind() {
            Product = new Product();
            SalesOrderContent = new SalesOrderContent();
        }

        public void Invoke() {
            SalesDeliveryAccess salesDeliveryAccess = new SalesDeliveryAccess();

            salesDeliveryAccess.SalesDelivery = this.SalesDelivery;

            this.ResultSet = salesDeliveryAccess.Get();

            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    this.SalesDelivery.SalesDeliveryID = dr["SalesDeliveryID"].ToString();
                    this.SalesDelivery.SalesOrderContentID = dr["SalesOrderContentID"].ToString();
                    // decimal.Parse, bool.Parse and DateTime.Parse throw FormatException on empty
                    // or badly formatted text. A DBNull column turns into an empty string through
                    // ToString, so every parsed column here must hold a value.
                    this.SalesDelivery.Quantity = decimal.Parse(dr["Quantity"].ToString());
                    this.SalesDelivery.IsAudited = bool.Parse(dr["IsAudited"].ToString());
                    this.SalesDelivery.Remark = dr["Remark"].ToString();
                    this.SalesDelivery.Creator = dr["Creator"].ToString();
                    this.SalesDelivery.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    this.SalesDelivery.Audit = dr["Audit"].ToString();
                    this.SalesDelivery.AuditTime = DateTime.Parse(dr["AuditTime"].ToString());
                    this.Product.ProductCode = dr["ProductCode"].ToString();
                    this.Product.ProductName = dr["ProductName"].ToString();
                    // The order line's total comes from the OrderQuantity column and goes into
                    // SalesOrderContent.Quantity. This is separate from the delivery's own
                    // Quantity column read above.
                    this.SalesOrderContent.Quantity = decimal.Parse(dr["OrderQuantity"].ToString());
                    this.SalesOrderContent.QuantityDelivered = decimal.Parse(dr["QuantityDelivered"].ToString());
                } else {
                    IsFound = false;
                }
            } else {
                IsFound = false;
            }
        }
    }
}
