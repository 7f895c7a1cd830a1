/*
 * Fetches the recipients of one mail by sending Mail.MailID to the recipients select procedure.
 * Mail must be set before Gets is called, or reading MailID throws.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class RecipientAccess:DataAccessBase
    {
        public Mail Mail { get; set; }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Recipients_Select.ToString();

            SqlParameter[] spm = { new SqlParameter("@MailID", Mail.MailID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }
    }
}
