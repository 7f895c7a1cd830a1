/*
 * Updates a salary standard by passing the caller's SalaryStandard to SalaryStandardAccess.Update;
 * nothing is returned and no flag is set.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改工资标准
    public class ProcessSalaryStandardModify:IBusinessLogic
    {
        public SalaryStandard SalaryStandard
        {
            get;
            set;
        }

        public void Invoke()
        {
            SalaryStandardAccess ss = new SalaryStandardAccess();
            ss.SalaryStandard = this.SalaryStandard;
            ss.Update();
        }
    }
}
