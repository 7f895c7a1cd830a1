/*
 * Updates a salary record by passing the caller's Salary to SalaryAccess and calling Update;
 * Salary must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryModify : IBusinessLogic
    {
        public Salary Salary { get; set; }

        public ProcessSalaryModify()
        {
        }

        public void Invoke()
        {
            SalaryAccess SalaryAccess = new SalaryAccess();
            SalaryAccess.Salary = Salary;
            SalaryAccess.Update();
        }
    }
}
