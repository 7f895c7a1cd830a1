/*
 * Looks up mail recipients from the MailToStr string through the recipient data-access object,
 * keeps the DataSet and records whether its first table has rows.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMailRecipientFind : IBusinessLogic
    {
        public String MailToStr { get; set; }

        public ProcessMailRecipientFind()
        {
        }

        public Boolean IsRecipientFound { get; set; }

        public DataSet ResultSet { get; set; }

        public void Invoke()
        {
            MailRecipientAccess da = new MailRecipientAccess();

            da.MailToStr = this.MailToStr;

            this.ResultSet = da.Get();

            // Both a null DataSet and an empty first table leave IsRecipientFound false; the rows
            // can be reached only through ResultSet.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsRecipientFound = false;
                }
                else
                {
                    this.IsRecipientFound = true;
                }
            }
            else
            {
                this.IsRecipientFound = false;
            }
        }
    }
}
