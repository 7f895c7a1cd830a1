/*
 * Stored procedure wrappers for sub dictionary entries, looked up by ID, by SystemCode or by the
 * parent DataDictionaryID. Every method reads the SubDictionary property, so it must be set first.
 * Update sends the full entry through RunScalar and drops its result, the read methods return the
 * DataSet from DataBaseHelper, and Delete attaches its parameter to the helper and calls the
 * parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SubDictionaryAccess:DataAccessBase
    {
        public SubDictionary SubDictionary { get; set; }

        public void Update() 
        {
            StoredProcedureName = StoredProcedure.Name.SubDictionary_Update.ToString();

            // Sends the ID and parent DataDictionaryID together with all five data values and the
            // preset, default and sequence fields. Unused DataValue slots still go out as whatever
            // the entity holds.
            SqlParameter[] spm = { new SqlParameter("@ID", SubDictionary.ID),
                                   new SqlParameter("@DataDictionaryID", SubDictionary.DataDictionaryID),
                                   new SqlParameter("@DataValue1", SubDictionary.DataValue1),
                                   new SqlParameter("@DataValue2", SubDictionary.DataValue2),
                                   new SqlParameter("@DataValue3", SubDictionary.DataValue3),
                                   new SqlParameter("@DataValue4", SubDictionary.DataValue4),
                                   new SqlParameter("@DataValue5", SubDictionary.DataValue5),
                                   new SqlParameter("@SystemPreset", SubDictionary.SystemPreset),
                                   new SqlParameter("@DefaultValue", SubDictionary.DefaultValue),
                                   new SqlParameter("@Sequence", SubDictionary.Sequence) 
            };
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is not kept.
            db.RunScalar(ConnectionString, spm);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.SubDictionary_Select.ToString();

            // Looks up one entry by ID. None of its other fields are sent.
            SqlParameter[] spm = { new SqlParameter("@ID", SubDictionary.ID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet GetbySystemCode()
        {
            StoredProcedureName = StoredProcedure.Name.SubDictionary_Select_bySystemCode.ToString();

            // Keyed on SystemCode rather than ID, so only SystemCode needs to be filled for this
            // call.
            SqlParameter[] spm = { new SqlParameter("@SystemCode", SubDictionary.SystemCode) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SubDictionarys_Select.ToString();

            // Lists the entries that belong to one parent dictionary, using its DataDictionaryID.
            SqlParameter[] spm = { new SqlParameter("@", SubDictionary.DataDictionaryID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SubDictionary_Delete.ToString();

            SqlParameter[] spm = { new SqlParameter("@ID", SubDictionary.ID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            db.Parameters = spm;
            // Parameters are set on the helper and the parameterless Run is used, so this class's
            // ConnectionString is not passed.
            db.Run();
        }
    }
}
