/*
 * Hands the Mail object to a new MailAccess and calls its DeleteOut; no result or status comes
 * back to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailDeleteOut : IBusinessLogic
    {
        /// <summary>
        /// 邮件
        /// </summary>
        public Mail Mail { get; set; }

        public void Invoke()
        {
            MailAccess dalMail = new MailAccess();
            dalMail.Mail = this.Mail;

            dalMail.DeleteOut();
        }
    }
}
