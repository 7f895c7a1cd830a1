/*
 * Saves an edited notice: the Notice object goes to a new NoticeAccess, whose Update is called,
 * and nothing is returned or read back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessNoticeModify : IBusinessLogic
    {
        /// <summary>
        /// 公告
        /// </summary>
        public Notice Notice { get; set; }

        public void Invoke()
        {
            NoticeAccess dalNotice = new NoticeAccess();
            dalNotice.Notice = this.Notice;

            dalNotice.Update();
        }
    }
}
