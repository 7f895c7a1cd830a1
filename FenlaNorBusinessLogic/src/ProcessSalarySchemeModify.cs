using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Saves the given salary scheme (creates or modifies it) through the data layer.
    /// </summary>
    public class ProcessSalarySchemeModify : IBusinessLogic
    {
        public SalaryScheme SalaryScheme { get; set; }

        public ProcessSalarySchemeModify()
        {
        }

        public void Invoke()
        {
            SalarySchemeAccess salarySchemeAccess = new SalarySchemeAccess();
            salarySchemeAccess.SalaryScheme = SalaryScheme;
            salarySchemeAccess.Update();
        }
    }
}
