/*
 * Saves changes to a business event: Invoke passes the BusinessEvent property to a new
 * BusinessEventAccess and calls Update, so BusinessEvent must be filled in before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessBusinessEventModify : IBusinessLogic
    {
        public BusinessEvent BusinessEvent { get; set; }

        public ProcessBusinessEventModify()
        {
        }

        public void Invoke()
        {
            BusinessEventAccess BusinessEventAccess = new BusinessEventAccess();
            BusinessEventAccess.BusinessEvent = this.BusinessEvent;
            BusinessEventAccess.Update();
        }
    }
}
