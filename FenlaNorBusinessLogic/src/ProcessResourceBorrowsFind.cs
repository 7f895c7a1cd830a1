/*
 * Lists resource borrow records matching the ResourceBorrow object. All rows stay in ResultSet,
 * and IsFound reports whether the first table has any.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceBorrowsFind : IBusinessLogic
    {
        /// <summary>
        /// 资源申请
        /// </summary>
        public ResourceBorrow ResourceBorrow { get; set; }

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
            ResourceBorrowAccess dalResourceBorrow = new ResourceBorrowAccess();
            dalResourceBorrow.ResourceBorrow = this.ResourceBorrow;

            ResultSet = dalResourceBorrow.Gets();

            if (ResultSet != null)
            {
                // Only the row count is checked: the rows are not read or copied back into
                // ResourceBorrow, and a null result counts as not found.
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
