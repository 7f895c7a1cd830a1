/*
 * Saves one edited sales order content line: the SalesOrderContent object is given to a new
 * SalesOrderContentAccess and its Update is called, with nothing returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesOrderContentModify : IBusinessLogic
    {
        /// <summary>
        /// 销售出库明细
        /// </summary>
        public SalesOrderContent SalesOrderContent { get; set; }

        public void Invoke()
        {
            SalesOrderContentAccess dalSalesOrderContent = new SalesOrderContentAccess();
            dalSalesOrderContent.SalesOrderContent = this.SalesOrderContent;

            dalSalesOrderContent.Update();
        }
    }
}
