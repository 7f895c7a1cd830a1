/*
 * Asks the data-access layer for the size total of mail tied to the given Mail and Recipient, and
 * exposes it as a long in MailSize alongside the raw rows.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailsDeleteFindSumSize:IBusinessLogic
    {
        public Mail Mail { get; set; }
        public Recipient Recipient { get; set; }
        
        #region isfound
        public bool IsFound { get; set; }
        public long MailSize { get; set; }
        public DataSet ResultSet { get; set; }
        #endregion
       
        public ProcessMailsDeleteFindSumSize()
        {
        }

        public void Invoke()
        {
            MailAccess mailAccess = new MailAccess();
            mailAccess.Mail = this.Mail;
            mailAccess.Recipient = this.Recipient;
            ResultSet = mailAccess.GetDeleteSumSize();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;

                    // The value is read from the first row only, and the cell must hold integer
                    // text for long.Parse. When no row comes back, MailSize keeps whatever value
                    // it held before.
                    MailSize =long.Parse(ResultSet.Tables[0].Rows[0]["MailSize"].ToString());
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
