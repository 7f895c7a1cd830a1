/*
 * Deletes a salary standard by passing the caller's SalaryStandard to SalaryStandardAccess and
 * calling Delete.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic{
    /// <summary>
    /// 删除工资标准。
    /// </summary>
    public class ProcessSalaryStandardRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的工资标准。
        /// </summary>
        public SalaryStandard SalaryStandard{get;set;}
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalaryStandardRemove()
        {
            
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalaryStandardAccess access = new SalaryStandardAccess();
            // SalaryStandard must be set before Invoke. There is no result or error handling here,
            // so failures from Delete reach the caller.
            access.SalaryStandard = SalaryStandard;
            access.Delete();
        }
        #endregion
    }
}
