/*
 * Looks up mail recipients. It sends the MailToStr string as the only parameter to the recipient
 * select procedure and returns the resulting DataSet.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class MailRecipientAccess:DataAccessBase
    {
        public string MailToStr { get; set; }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Recipient_Select.ToString();
            // This placeholder is overwritten by the DataSet that Run returns.
            DataSet dt = new DataSet();

            SqlParameter[] spm = { new SqlParameter("@MailToStr", MailToStr) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            dt = db.Run(ConnectionString, spm);

            return dt;
        }
    }
}
