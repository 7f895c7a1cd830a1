/*
 * Fetches every customer through CustomerAccess.GetAll with no filter. The caller reads ResultSet
 * and IsFound after Invoke.
 */
using System.Data;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询全部客户。
    /// </summary>
    public class ProcessCustomerFindAll : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置是否找到客户。
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessCustomerFindAll()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            CustomerAccess access = new CustomerAccess();
            ResultSet = access.GetAll();
            // IsFound is true only when the set is non-null, has at least one table and its first
            // table has a row. The checks stop early in that order.
            IsFound = ResultSet != null && ResultSet.Tables.Count > 0 && ResultSet.Tables[0].Rows.Count > 0;
        }
        #endregion
    }
}
