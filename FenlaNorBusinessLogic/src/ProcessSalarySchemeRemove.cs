/*
 * SalaryScheme must be set before Invoke, which passes it to a new SalarySchemeAccess and calls
 * Delete; no status or found flag is returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Deletes the given salary scheme through the data layer.
    /// </summary>
    public class ProcessSalarySchemeRemove : IBusinessLogic
    {
        public SalaryScheme SalaryScheme { get; set; }

        public ProcessSalarySchemeRemove()
        {
        }

        public void Invoke()
        {
            SalarySchemeAccess salarySchemeAccess = new SalarySchemeAccess();
            // Must come before Delete, which reads it.
            salarySchemeAccess.SalaryScheme = SalaryScheme;
            salarySchemeAccess.Delete();
        }
    }
}
