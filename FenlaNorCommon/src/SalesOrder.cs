using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Sales Order
    /// </summary>
    public class SalesOrder
    {
        /// <summary>
        /// Sales order status (values as Constants.ORDERSTATUS_*)
        /// </summary>
        public enum SalesOrderStatus
        {
            /// <summary>
            /// Draft
            /// </summary>
            Draft = Constants.ORDERSTATUS_DRAFT,

            /// <summary>
            /// Final
            /// </summary>
            Final = Constants.ORDERSTATUS_FINAL,

            /// <summary>
            /// Audited
            /// </summary>
            Audited = Constants.ORDERSTATUS_AUDITED,

            /// <summary>
            /// Shipped
            /// </summary>
            Shipped = Constants.ORDERSTATUS_SHIPPED,

            /// <summary>
            /// Receivables collected
            /// </summary>
            GetReceivables = Constants.ORDERSTATUS_GETRECEIVABLES,

            /// <summary>
            /// Paid
            /// </summary>
            Paid = Constants.ORDERSTATUS_PAID
        }

        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Time
        /// </summary>
        public DateTime AuditTime { get; set; }

        /// <summary>
        /// Client Company
        /// </summary>
        public string ClientCompany { get; set; }

        /// <summary>
        /// Complete Collection
        /// </summary>
        public bool CompleteCollection { get; set; }

        /// <summary>
        /// Contact
        /// </summary>
        public string Contact { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Currency
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Custom Value1
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Custom Value2
        /// </summary>
        public string CustomValue2 { get; set; }

        /// <summary>
        /// Custom Value3
        /// </summary>
        public string CustomValue3 { get; set; }

        /// <summary>
        /// Custom Value4
        /// </summary>
        public string CustomValue4 { get; set; }

        /// <summary>
        /// Custom Value5
        /// </summary>
        public string CustomValue5 { get; set; }

        /// <summary>
        /// Custom Value6
        /// </summary>
        public string CustomValue6 { get; set; }

        /// <summary>
        /// Delivery Address
        /// </summary>
        public string DeliveryAddress { get; set; }

        /// <summary>
        /// Delivery Deadline
        /// </summary>
        public DateTime DeliveryDeadline { get; set; }

        /// <summary>
        /// Delivery Time
        /// </summary>
        public DateTime DeliveryTime { get; set; }

        /// <summary>
        /// Invoice Type
        /// </summary>
        public string InvoiceType { get; set; }

        /// <summary>
        /// Order Status
        /// </summary>
        public int OrderStatus { get; set; }

        /// <summary>
        /// Paid Amount
        /// </summary>
        public decimal PaidAmount { get; set; }

        /// <summary>
        /// Payer Name
        /// </summary>
        public string PayerName { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Received Amount
        /// </summary>
        public decimal ReceivedAmount { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Sale Date
        /// </summary>
        public DateTime SaleDate { get; set; }

        /// <summary>
        /// Sales Company
        /// </summary>
        public string SalesCompany { get; set; }

        /// <summary>
        /// Salesman
        /// </summary>
        public string Salesman { get; set; }

        /// <summary>
        /// Sales Order ID
        /// </summary>
        public string SalesOrderID { get; set; }

        /// <summary>
        /// Sales Order No
        /// </summary>
        public string SalesOrderNo { get; set; }

        /// <summary>
        /// Shipper
        /// </summary>
        public string Shipper { get; set; }

        /// <summary>
        /// Tel
        /// </summary>
        public string Tel { get; set; }
    }
}
