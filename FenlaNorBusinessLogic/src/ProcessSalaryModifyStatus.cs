using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Updates the audit status of the Salary (SalaryID, AuditStatus, Audit, AuditTime) through the
    /// data layer. The property must be set before Invoke.
    /// </summary>
    public class ProcessSalaryModifyStatus : IBusinessLogic
    {
        public Salary Salary { get; set; }

        public ProcessSalaryModifyStatus()
        {
        }

        public void Invoke()
        {
            SalaryAccess salaryAccess = new SalaryAccess();
            salaryAccess.Salary = this.Salary;
            salaryAccess.UpdateStatus();
        }
    }
}
