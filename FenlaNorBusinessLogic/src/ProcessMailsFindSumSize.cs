/*
 * Queries MailAccess.GetsSumSize for the Recipient set by the caller. It then reports the total in
 * MailSize and whether a row came back in IsFound.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Reads the total size of the mail in the recipient's inbox.
    /// </summary>
    public class ProcessMailsFindSumSize : IBusinessLogic
    {
        public Recipient Recipient { get; set; }

        #region isfound
        public bool IsFound { get; set; }
        public long MailSize { get; set; }
        public DataSet ResultSet { get; set; }
        #endregion

        public ProcessMailsFindSumSize()
        {
        }

        public void Invoke()
        {
            MailAccess mailAccess = new MailAccess();
            mailAccess.Recipient = this.Recipient;
            ResultSet = mailAccess.GetsSumSize();
            if (ResultSet != null)
            {
                // Only a present row sets MailSize. An empty or null result leaves MailSize at its
                // previous value, 0 on a new instance.
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // The total is parsed from the column's text into a long, so values above
                    // int.MaxValue (2,147,483,647) still fit.
                    MailSize = long.Parse(ResultSet.Tables[0].Rows[0]["MailSize"].ToString());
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
