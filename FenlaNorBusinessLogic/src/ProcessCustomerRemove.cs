/*
 * Hands the customer to CustomerAccess.Delete and returns nothing. No result property is set, so
 * the caller gets no outcome from this class.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除客户（供应商）及其地址、联系方式。
    /// </summary>
    public class ProcessCustomerRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的客户（只用CustomerID）。属性名沿用调用方的拼写。
        /// </summary>
        public Customer Custoemr { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessCustomerRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            CustomerAccess access = new CustomerAccess();
            // Setting Custoemr, with its CustomerID, before Invoke is the only precondition this
            // class places. The object is passed on unchanged.
            access.Customer = Custoemr;
            access.Delete();
        }
        #endregion
    }
}
