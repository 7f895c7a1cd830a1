/*
 * Passes the caller-set Recipient to a new mail data-access object and calls its Read; nothing is
 * returned to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailRead : IBusinessLogic
    {
        public Recipient Recipient { get; set; }

        public ProcessMailRead()
        {
        }

        public void Invoke()
        {
            MailAccess da = new MailAccess();

            da.Recipient = this.Recipient;

            da.Read();
        }
    }
}
