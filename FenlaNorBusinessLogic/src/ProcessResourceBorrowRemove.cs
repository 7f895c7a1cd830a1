/*
 * Deletes a resource borrow record by handing ResourceBorrow to a new ResourceBorrowAccess and
 * calling Delete. ResourceBorrow is a public field rather than a property, and nothing is
 * returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceBorrowRemove : IBusinessLogic
    {
        /// <summary>
        /// 资源申请
        /// </summary>
        public ResourceBorrow ResourceBorrow;
        

        public void Invoke()
        {
            ResourceBorrowAccess dalResourceBorrow = new ResourceBorrowAccess();
            dalResourceBorrow.ResourceBorrow = this.ResourceBorrow;

            dalResourceBorrow.Delete();
        }
    }
}
