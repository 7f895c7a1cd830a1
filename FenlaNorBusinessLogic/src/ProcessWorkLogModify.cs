/*
 * Passes the caller-set WorkLog to a new work-log data-access object and calls Update to save it.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkLogModify : IBusinessLogic
    {
        public WorkLog WorkLog { get; set; }

        public ProcessWorkLogModify()
        {
        }

        public void Invoke()
        {
            WorkLogAccess da = new WorkLogAccess();

            da.WorkLog = this.WorkLog;

            da.Update();
        }
    }
}
