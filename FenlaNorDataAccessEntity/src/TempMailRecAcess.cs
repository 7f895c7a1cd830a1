/*
 * Runs three parameterless temporary mail record procedures through DataBaseHelper. Count and Gets
 * pass the inherited connection string and return the helper's DataSet. Find calls the helper's
 * no-argument Run and returns nothing.
 */
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class TempMailRecAcess:DataAccessBase
    {
        public TempMailRecAcess()
        {
        }

        public DataSet Count()
        {
            this.StoredProcedureName = StoredProcedure.Name.TempMailRec_Count.ToString();
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString);
        }

        public void Find()
        {
            this.StoredProcedureName = StoredProcedure.Name.TempMailRec_Find.ToString();
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The result of Run is discarded, so Find has effect only inside the database.
            dbHelper.Run();
        }

        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.TempMailRecs_Find.ToString();
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString);
        }
    }
}
