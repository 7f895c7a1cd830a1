/*
 * Passes the caller-set Mail to a new mail data-access object and calls DeleteDraft on it; Mail
 * must be assigned before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailRemove : IBusinessLogic
    {
        public Mail Mail { get; set; }

        public ProcessMailRemove()
        {
        }

        public void Invoke()
        {
            MailAccess da = new MailAccess();

            da.Mail = this.Mail;

            da.DeleteDraft();
        }
    }
}
