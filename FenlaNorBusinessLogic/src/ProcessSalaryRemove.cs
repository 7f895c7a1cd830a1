/*
 * Hands the Salary entity to the data-access Delete; no outcome is reported back to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryRemove : IBusinessLogic
    {
        public Salary Salary { get; set; }

        public ProcessSalaryRemove()
        {
        }

        public void Invoke()
        {
            SalaryAccess salaryAccess = new SalaryAccess();
            salaryAccess.Salary = Salary;
            salaryAccess.Delete();
        }
    }
}
