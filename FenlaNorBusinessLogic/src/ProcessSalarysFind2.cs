/*
 * Runs the salary access's Gets2 query for the given Salary and exposes its rows with a found
 * flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalarysFind2: IBusinessLogic
    {
        public Salary Salary { get; set; }
        public bool IsFound { get; set; }
        public DataSet ResultSet { get; set; }
        public ProcessSalarysFind2()
        {
        }

        public void Invoke()
        {
            SalaryAccess salaryAccess = new SalaryAccess();
            salaryAccess.Salary = Salary;
            ResultSet = salaryAccess.Gets2();
            if (ResultSet != null)
            {
                // False on a null DataSet or an empty first table.
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
