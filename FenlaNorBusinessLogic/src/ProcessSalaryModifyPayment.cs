/*
 * Updates the payment state of a salary record by giving both Salary and Staff to a new
 * SalaryAccess and calling UpdatePayment, so set both properties before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    public class ProcessSalaryModifyPayment : IBusinessLogic {
        public Salary Salary {
            get;
            set;
        }
        public Staff Staff {
            get;
            set;
        }

        public ProcessSalaryModifyPayment() {
        }

        public void Invoke() {
            SalaryAccess salaryAccess = new SalaryAccess();
            salaryAccess.Salary = this.Salary;
            salaryAccess.Staff = this.Staff;

            salaryAccess.UpdatePayment();
        }
    }
}
