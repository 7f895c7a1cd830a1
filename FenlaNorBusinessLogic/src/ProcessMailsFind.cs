/*
 * Lists mail through MailAccess.Gets, filtered by both the Mail and the Recipient the caller sets,
 * and leaves the returned DataSet in ResultSet.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailsFind : IBusinessLogic
    {
        public Mail Mail { get; set; }
        public Recipient Recipient { get;set;}

        public ProcessMailsFind()
        {
        }

        public bool IsMailFound { get; set; }
        public DataSet ResultSet { get; set; }

        public void Invoke()
        {
            MailAccess MailAccess = new MailAccess();
            MailAccess.Mail = Mail;
            MailAccess.Recipient = Recipient;
            this.ResultSet = MailAccess.Gets();
            // IsMailFound ends up true only for a non-null DataSet whose first table has rows. No
            // entity is filled here, so callers read the rows from ResultSet.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsMailFound = true;
                }
                else
                {
                    IsMailFound = false;
                }
            }
            else
            {
                IsMailFound = false;
            }
        }
    }
}
