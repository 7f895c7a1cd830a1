/*
 * Lists sales order content rows matching SalesOrderContent, narrowed by the Unshipped switch, and
 * sets IsFound from the row count of the first table.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesOrderContentsFind : IBusinessLogic
    {
        /// <summary>
        /// 销售出库明细
        /// </summary>
        public SalesOrderContent SalesOrderContent { get; set; }

        /// <summary>
        /// 执行未发货查询
        /// </summary>
        public bool Unshipped { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        public void Invoke()
        {
            SalesOrderContentAccess dalSalesOrderContent = new SalesOrderContentAccess();
            dalSalesOrderContent.SalesOrderContent = this.SalesOrderContent;
            // Unshipped is copied as it stands and is false if the caller never sets it.
            dalSalesOrderContent.Unshipped = this.Unshipped;

            ResultSet = dalSalesOrderContent.Gets();
            // Gets must return a DataSet with at least one table here, since the row count is read
            // directly; the rows themselves stay in ResultSet.
            IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
        }
    }
}
