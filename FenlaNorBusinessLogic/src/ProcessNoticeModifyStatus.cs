/*
 * Passes the caller-set Notice to a new notice data-access object and calls UpdateStatus; Notice
 * must be assigned before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessNoticeModifyStatus : IBusinessLogic
    {
        public Notice Notice { get; set; }

        public ProcessNoticeModifyStatus()
        {
        }

        public void Invoke()
        {
            NoticeAccess da = new NoticeAccess();

            da.Notice = Notice;

            da.UpdateStatus();
        }
    }
}
