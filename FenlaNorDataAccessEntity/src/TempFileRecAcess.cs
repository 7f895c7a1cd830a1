/*
 * Runs the temporary file record procedures. Count and Gets send no parameters and return a
 * DataSet. Find sends MailIDs and Mail.YearMonth and returns nothing, so both properties must be
 * set before Find is called.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class TempFileRecAcess:DataAccessBase
    {
        public string MailIDs { get; set; }
        public Mail Mail { get; set; }
        public DataSet Count()
        {
            StoredProcedureName = StoredProcedure.Name.TempFileRec_Count.ToString();
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString);
        }
        public void Find()
        {
            StoredProcedureName = StoredProcedure.Name.TempFileRec_Find.ToString();

            SqlParameter[] spm = { new SqlParameter("@MailIDs", MailIDs),
                                   new SqlParameter("@YearMonth", Mail.YearMonth)
            };
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            
            // Parameters go on the helper and the parameterless Run is called, as in the Delete
            // methods. Whatever that call produces is not returned from Find.
            db.Parameters = spm;
            db.Run();
        }
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.TempFileRecs_Find.ToString();
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString);
        }
    }
}
