/*
 * Changes a salary standard's status: Invoke passes SalaryStandard to a new SalaryStandardAccess
 * and calls UpdateStatus, so SalaryStandard must be set before Invoke.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryStandardModifyStatus : IBusinessLogic
    {
        public SalaryStandard SalaryStandard { get; set; }

        public ProcessSalaryStandardModifyStatus()
        {
        }

        public void Invoke()
        {
            SalaryStandardAccess SalaryStandardAccess = new SalaryStandardAccess();
            SalaryStandardAccess.SalaryStandard = this.SalaryStandard;
            SalaryStandardAccess.UpdateStatus();
        }
    }
}
