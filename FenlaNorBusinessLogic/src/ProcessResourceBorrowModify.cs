/*
 * Saves a borrowing record by passing the caller-set ResourceBorrow to a new data-access object
 * whose Update writes it; nothing is returned to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 【保存借用管理】
    /// </summary>
    public class ProcessResourceBorrowModify : IBusinessLogic
    {
        public ResourceBorrow ResourceBorrow { get; set; }

        public ProcessResourceBorrowModify()
        {
        }

        public void Invoke()
        {
            ResourceBorrowAccess da = new ResourceBorrowAccess();

            da.ResourceBorrow = this.ResourceBorrow;

            da.Update();
        }
    }
}
