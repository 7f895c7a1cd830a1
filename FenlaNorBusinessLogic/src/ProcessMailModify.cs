/*
 * Saves an edited mail: Mail is given to a new MailAccess and its Update is called, with nothing
 * returned or read back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailModify : IBusinessLogic
    {
        /// <summary>
        /// 邮件
        /// </summary>
        public Mail Mail { get; set; }

        public void Invoke()
        {
            MailAccess dalMail = new MailAccess();
            dalMail.Mail = this.Mail;

            dalMail.Update();
        }
    }
}
