/*
 * Runs the return step for a resource borrow record: Invoke gives the ResourceBorrow property to a
 * new ResourceBorrowAccess and calls ReturnResource, so ResourceBorrow must be set first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceBorrowReturn : IBusinessLogic
    {
        public ResourceBorrow ResourceBorrow { get; set; }

        public ProcessResourceBorrowReturn()
        {
        }

        public void Invoke()
        {
            ResourceBorrowAccess resourceBorrowAccess = new ResourceBorrowAccess();
            resourceBorrowAccess.ResourceBorrow = this.ResourceBorrow;
            resourceBorrowAccess.ReturnResource();
        }
    }
}
