/*
 * Loads the recipients for the given Mail through the recipient access and exposes them as a
 * DataSet plus a found flag.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessRecipientsFind: IBusinessLogic
    {
        public Mail Mail { get; set; }
        public DataSet ResultSet { get; set; }
        #region isfound
        public bool IsFound { get; set; }
        #endregion
       
        public ProcessRecipientsFind()
        {
        }

        public void Invoke()
        {
            RecipientAccess recipientAccess = new RecipientAccess();
            recipientAccess.Mail = Mail;
            ResultSet = recipientAccess.Gets();
            if (ResultSet != null)
            {
                // True only if the first table has at least one row; a null DataSet gives false.
                IsFound=ResultSet.Tables[0].Rows.Count!=0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
