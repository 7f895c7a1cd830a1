/*
 * Fetches mails through MailAccess.GetDelete, passing it both the Mail and the Recipient set by
 * the caller. ResultSet holds the returned DataSet. IsMailFound is true only when its first table
 * has at least one row; a null DataSet also yields false. No row is copied back into Mail or
 * Recipient.
 */
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessMailsDeleteFind:IBusinessLogic
    {
        public FenlaNor.Common.Mail Mail { get; set; }
        public FenlaNor.Common.Recipient Recipient { get; set; }
        public ProcessMailsDeleteFind() 
        {
        
        }

        public bool IsMailFound { get; set; }

        public DataSet ResultSet { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MailAccess access = new FenlaNor.DataAccess.Entity.MailAccess();
            access.Mail = this.Mail;
            access.Recipient = this.Recipient;
            ResultSet = access.GetDelete();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsMailFound = false;
                }
                else
                {
                    IsMailFound = true;
                }
            }
            else
            {
                IsMailFound = false;
            }
        }
    }
}
