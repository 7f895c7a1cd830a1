/*
 * Deletes a work log by handing WorkLog to WorkLogAccess.Delete; nothing is returned to the
 * caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //移除工作日志
    public class ProcessWorkLogRemove:IBusinessLogic
    {
        public WorkLog WorkLog
        {
            get;
            set;
        }

        public void Invoke()
        {
            WorkLogAccess wl = new WorkLogAccess();
            wl.WorkLog = this.WorkLog;
            wl.Delete();
        }
    }
}
