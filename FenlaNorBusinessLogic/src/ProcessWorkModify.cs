/*
 * Updates a work item by passing Work to WorkAccess.Update; Invoke reports no result.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改工作
    public class ProcessWorkModify:IBusinessLogic
    {
        public Work Work
        {
            get;
            set;
        }

        public void Invoke()
        {
            WorkAccess wa = new WorkAccess();

            wa.Work = this.Work;

            wa.Update();
        }
    }
}
