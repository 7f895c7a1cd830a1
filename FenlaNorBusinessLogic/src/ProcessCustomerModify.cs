/*
 * Passes the caller's Customer to CustomerAccess and calls Update. Customer must be set before
 * Invoke, and nothing is returned or reported.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改客户资料。  
    /// </summary>
    public class ProcessCustomerModify : IBusinessLogic 
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要修改的客户对象。
        /// </summary>
        public Customer Customer { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessCustomerModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // Each call builds its own access object, so no state is kept between invocations.
            CustomerAccess access = new CustomerAccess();
            access.Customer = Customer;
            access.Update();
        }
        #endregion
    }
}
