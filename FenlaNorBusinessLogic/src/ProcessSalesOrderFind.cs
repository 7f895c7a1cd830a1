/*
 * Loads one sales order and spreads its first row over several objects for the caller. The caller
 * sets SalesOrder, which serves as the query passed to SalesOrderAccess, and LanguageSerial before
 * calling Invoke. Invoke keeps the whole DataSet in ResultSet and sets IsFound. When a row exists,
 * it writes that row back into the same SalesOrder object, fills only the names on Customer,
 * Company and SalesOrderSalesman, and picks the invoice type and currency text for the chosen
 * language.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询销售订单列表。
    /// </summary>
    public class ProcessSalesOrderFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的销售订单排。
        /// </summary>
        public SalesOrder SalesOrder { get; set; }

        /// <summary>
        /// 获取或设置客户信息。
        /// </summary>
        public Customer Customer { get; set; }

        /// <summary>
        /// 获取或设置公司信息。
        /// </summary>
        public Company Company { get; set; }

        /// <summary>
        /// 获取或设置业务员信息。
        /// </summary>
        public EndUser SalesOrderSalesman { get; set; }

        /// <summary>
        /// 获取或设置当前语言类别对应序列号。
        /// </summary>
        public int LanguageSerial { get; set; }
        
        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询结果是否有数据。是则为true，否则为false。
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// 获取发票名称
        /// </summary>
        public string strInvoiceType { get; set; }

        /// <summary>
        /// 获取币别
        /// </summary>
        public string strCurrency { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalesOrderFind()
        {
            // Customer, Company and SalesOrderSalesman are created here so that Invoke can fill
            // their names without null checks.
            this.Customer = new Customer();
            this.Company = new Company();
            this.SalesOrderSalesman = new EndUser();
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // The query object and the object that receives the results are the same SalesOrder
            // instance, so the caller's SalesOrder is overwritten in place.
            SalesOrderAccess access = new SalesOrderAccess();
            access.SalesOrder = this.SalesOrder;
            // The full DataSet stays in ResultSet, so callers can still reach rows and tables that
            // Invoke does not copy.
            ResultSet = access.Get();
            // There is no null check here, so a null ResultSet throws NullReferenceException.
            if (ResultSet.Tables[0].Rows.Count != 0)
            {
                // IsFound is set before any parsing, so if a Parse call below throws, IsFound is
                // already true and SalesOrder is left partly filled.
                IsFound = true;
                //-----生成返回结果集-----
                DataRow row = ResultSet.Tables[0].Rows[0];
                // Only the first row of the first table is read, and any further rows are ignored.
                // SalesOrder must not be null here.
                SalesOrder.SalesOrderID = row["SalesOrderID"].ToString();
                SalesOrder.SalesOrderNo = row["SalesOrderNo"].ToString();
                SalesOrder.ClientCompany = row["ClientCompany"].ToString();
                SalesOrder.Contact = row["Contact"].ToString();
                SalesOrder.DeliveryAddress = row["DeliveryAddress"].ToString();
                SalesOrder.Tel = row["Tel"].ToString();
                SalesOrder.PayerName = row["PayerName"].ToString();
                SalesOrder.InvoiceType = row["InvoiceType"].ToString();
                SalesOrder.SalesCompany = row["SalesCompany"].ToString();
                SalesOrder.Salesman = row["Salesman"].ToString();
                // A DBNull column becomes "" through ToString, so Int32.Parse, DateTime.Parse and
                // Decimal.Parse throw FormatException on it. For example, a NULL Quantity gives
                // Decimal.Parse(""), which throws. The dates are parsed with the current culture.
                SalesOrder.OrderStatus = Int32.Parse(row["OrderStatus"].ToString());
                SalesOrder.SaleDate = DateTime.Parse(row["SaleDate"].ToString());
                SalesOrder.DeliveryDeadline = DateTime.Parse(row["DeliveryDeadline"].ToString());
                SalesOrder.Remark = row["Remark"].ToString();
                SalesOrder.Quantity = Decimal.Parse(row["Quantity"].ToString());
                SalesOrder.Amount = Decimal.Parse(row["Amount"].ToString());
                SalesOrder.PaidAmount = Decimal.Parse(row["PaidAmount"].ToString());
                // Creator and Audit are filled from the CreatorName and AuditName columns, not
                // from columns named Creator or Audit.
                SalesOrder.Creator = row["CreatorName"].ToString();
                SalesOrder.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                SalesOrder.Audit = row["AuditName"].ToString();
                // AuditTime and DeliveryTime are parsed only when present, so orders that were
                // never audited or shipped keep their defaults if those columns are NULL.
                if (!String.IsNullOrEmpty(row["AuditTime"].ToString()))
                    SalesOrder.AuditTime = DateTime.Parse(row["AuditTime"].ToString());
                // The custom values are copied as text with no conversion. A NULL column gives an
                // empty string.
                SalesOrder.CustomValue1 = row["CustomValue1"].ToString();
                SalesOrder.CustomValue2 = row["CustomValue2"].ToString();
                SalesOrder.CustomValue3 = row["CustomValue3"].ToString();
                SalesOrder.CustomValue4 = row["CustomValue4"].ToString();
                SalesOrder.CustomValue5 = row["CustomValue5"].ToString();
                SalesOrder.CustomValue6 = row["CustomValue6"].ToString();
                // Only the names of the customer, company and salesman are filled in. Their other
                // fields keep their defaults.
                Customer.CustomerName = row["CustomerName"].ToString();
                // SalesOrder.Currency and SalesOrder.InvoiceType keep the Currency and InvoiceType
                // columns unchanged. The language-specific text goes to strCurrency and
                // strInvoiceType further below.
                SalesOrder.Currency = row["Currency"].ToString();
                SalesOrder.Shipper = row["ShipperName"].ToString();
                if (!String.IsNullOrEmpty(row["DeliveryTime"].ToString()))
                    SalesOrder.DeliveryTime = DateTime.Parse(row["DeliveryTime"].ToString());
                SalesOrder.ReceivedAmount = Decimal.Parse(row["ReceivedAmount"].ToString());
                // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
                // spaces. A bit column's text fits, but a NULL column gives "", and Boolean.Parse
                // throws on that.
                SalesOrder.CompleteCollection = Boolean.Parse(row["CompleteCollection"].ToString());
                
                // These columns fill objects that the constructor created, so they work even when
                // the caller supplied no Company or salesman.
                Company.CompanyName = row["CompanyName"].ToString();
                SalesOrderSalesman.EndUserName = row["SalesmanName"].ToString();

                //-----根据语言类别获取发票类型及币别-----
                if (this.LanguageSerial == 1)
                {
                    // The column suffix matches LanguageSerial: a value of 3, for example, reads
                    // IVDataValue3 and CUDataValue3. Any value outside 1 to 5 leaves both strings
                    // as they were, either null or the result of an earlier call.
                    this.strInvoiceType = row["IVDataValue1"].ToString();
                    this.strCurrency = row["CUDataValue1"].ToString();
                }
                else if (this.LanguageSerial == 2)
                {
                    this.strInvoiceType = row["IVDataValue2"].ToString();
                    this.strCurrency = row["CUDataValue2"].ToString();
                }
                else if (this.LanguageSerial == 3)
                {
                    this.strInvoiceType = row["IVDataValue3"].ToString();
                    this.strCurrency = row["CUDataValue3"].ToString();
                }
                else if (this.LanguageSerial == 4)
                {
                    this.strInvoiceType = row["IVDataValue4"].ToString();
                    this.strCurrency = row["CUDataValue4"].ToString();
                }
                else if (this.LanguageSerial == 5)
                {
                    this.strInvoiceType = row["IVDataValue5"].ToString();
                    this.strCurrency = row["CUDataValue5"].ToString();
                }
            }
            else
            {
                // No property is reset when nothing is found. SalesOrder and the name fields keep
                // whatever they held before, and ResultSet holds the empty table.
                IsFound = false;
            }
        }
        #endregion
    }
}
