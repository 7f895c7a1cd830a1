/*
 * Calls SalaryStandardAccess.Reset for the SalaryStandard property on a new access object;
 * SalaryStandard must be set before Invoke, and no checks are made here.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryStandardReset : IBusinessLogic
    {
        public SalaryStandard SalaryStandard { get; set; }

        public ProcessSalaryStandardReset()
        {
        }

        public void Invoke()
        {
            SalaryStandardAccess SalaryStandardAccess = new SalaryStandardAccess();
            SalaryStandardAccess.SalaryStandard = this.SalaryStandard;
            SalaryStandardAccess.Reset();
        }
    }
}
