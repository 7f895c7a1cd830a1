/*
 * Lists sales orders matching SalesOrder within StartTime and EndTime, keeping all rows in
 * ResultSet. IsFound is set from whether the first table has any rows, and a null result counts as
 * not found.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesOrdersFind : IBusinessLogic
    {
        /// <summary>
        /// 销售出库
        /// </summary>
        public SalesOrder SalesOrder { get; set; }

        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 截止时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        public void Invoke()
        {
            SalesOrderAccess dalSalesOrder = new SalesOrderAccess();
            dalSalesOrder.SalesOrder = this.SalesOrder;
            // The time bounds are copied unchanged; if the caller never sets them they are
            // DateTime.MinValue.
            dalSalesOrder.StartTime = this.StartTime;
            dalSalesOrder.EndTime = this.EndTime;

            ResultSet = dalSalesOrder.Gets();

            if (ResultSet != null)
            {
                // Rows are not read or copied anywhere here; callers work with ResultSet directly.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                return;
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
