/*
 * Wraps the form group stored procedures in the same pattern as the other access classes. Each
 * method sets StoredProcedureName, builds parameters from the FormGroup property and runs them
 * through a fresh DataBaseHelper. GetAll sends no parameters, so it is the only method that works
 * without FormGroup being set.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class FormGroupAccess : DataAccessBase
    {
        /// <summary>
        /// Supplies the ID for Get and Delete, and the ID and name for Update. If it is null, those
        /// methods throw.
        /// </summary>
        public FormGroup FormGroup { get; set; }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.FormGroup_Select.ToString();

            // The empty DataSet created here is replaced by the result of Run.
            DataSet dt = new DataSet();

            SqlParameter[] spm = { new SqlParameter("@FormGroupID", FormGroup.FormGroupID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);

            dt = db.Run(ConnectionString, spm);

            return dt;
        }

        public DataSet GetAll()
        {
            StoredProcedureName = StoredProcedure.Name.FormGroups_Select.ToString();

            DataSet dt;

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);

            // Uses the Run overload that takes only a connection string, because this listing
            // sends no arguments.
            dt = db.Run(ConnectionString);

            return dt;
        }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.FormGroup_Update.ToString();
 
            // Only the ID and name are sent. Update sends no other FormGroup data.
            SqlParameter[] spm = { new SqlParameter("FormGroupID", FormGroup.FormGroupID), 
                                   new SqlParameter("FormGroupName", FormGroup.FormGroupName) 
            };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is discarded.
            db.RunScalar(ConnectionString, spm);   
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.FormGroup_Delete.ToString();

            SqlParameter[] spm = { 
                                   new SqlParameter("@FormGroupID", FormGroup.FormGroupID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            db.Parameters = spm;
            // Uses the parameterless Run with Parameters set beforehand, so no connection string
            // from this class is passed.
            db.Run();
        } 
    }
}
