/*
 * Passes the caller-set Notice to a new notice data-access object and calls its Delete; nothing is
 * returned to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessNoticeRemove : IBusinessLogic
    {
        public Notice Notice { get; set; }

        public ProcessNoticeRemove()
        {
        }

        public void Invoke()
        {
            NoticeAccess da = new NoticeAccess();

            da.Notice = Notice;

            da.Delete();
        }
    }
}
