/*
 * Saves a salary item: Invoke passes SalaryItem to a new SalaryItemAccess and calls Update, so
 * SalaryItem must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryItemModify : IBusinessLogic
    {
        public SalaryItem SalaryItem { get; set; }

        public ProcessSalaryItemModify()
        {
        }

        public void Invoke()
        {
            SalaryItemAccess SalaryItemAccess = new SalaryItemAccess();
            SalaryItemAccess.SalaryItem = this.SalaryItem;
            SalaryItemAccess.Update();
        }
    }
}
