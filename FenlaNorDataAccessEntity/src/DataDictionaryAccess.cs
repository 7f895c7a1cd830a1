/*
 * Runs the data dictionary stored procedures for one DataDictionary entity held on the instance. A
 * caller assigns DataDictionary, fills the fields a method reads, then calls that method. Each
 * method sets the inherited StoredProcedureName, builds SqlParameter objects from the entity and
 * hands them to a new DataBaseHelper. The three readers return the helper's DataSet. Update calls
 * RunScalar and ignores its result. Delete sets the helper's Parameters property and calls the
 * parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class DataDictionaryAccess : DataAccessBase
    {
        #region data

        /// <summary>
        /// Backing field of DataDictionary. It stays null until a caller assigns the property, and
        /// every method dereferences it, so calling any of them first throws NullReferenceException
        /// while the parameter array is built.
        /// </summary>
        FenlaNor.Common.DataDictionary _datadictionary;

        #endregion

        public DataDictionaryAccess()
        {
        }

        #region property

        public FenlaNor.Common.DataDictionary DataDictionary
        {
            get { return _datadictionary; }
            set { _datadictionary = value; }
        }

        #endregion

        /// <summary>
        /// Sends DataDictionary.DataType as its only argument, so no other field set on the entity
        /// is sent to the procedure.
        /// </summary>
        public DataSet Get()
        {
            // Every method overwrites StoredProcedureName before building its helper, so the value
            // left on the instance afterwards names the procedure of the most recent call.
            StoredProcedureName = StoredProcedure.Name.DataDictionary_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@DataType", this.DataDictionary.DataType)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Keyed on DataDictionary.ID alone, so the caller sets ID before calling.
        /// </summary>
        public DataSet GetByID()
        {
            StoredProcedureName = StoredProcedure.Name.DataDictionary_Select_byID.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@ID", this.DataDictionary.ID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Same shape as Get, but the single argument is DataDictionary.SystemCode.
        /// </summary>
        public DataSet GetBySystemCode()
        {
            StoredProcedureName = StoredProcedure.Name.DataDictionary_Select_bySystemCode.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@SystemCode", this.DataDictionary.SystemCode)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// The array always carries all ten fields, ID included, whatever the caller changed, so
        /// every field must hold the value intended for the row.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.DataDictionary_Update.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@ID", this.DataDictionary.ID),
                                                new SqlParameter("@DataValue1", this.DataDictionary.DataValue1),
                                                new SqlParameter("@DataValue2", this.DataDictionary.DataValue2),
                                                new SqlParameter("@DataValue3", this.DataDictionary.DataValue3),
                                                new SqlParameter("@DataValue4", this.DataDictionary.DataValue4),
                                                new SqlParameter("@DataValue5", this.DataDictionary.DataValue5),
                                                new SqlParameter("@SystemPreset", this.DataDictionary.SystemPreset),
                                                new SqlParameter("@DataType", this.DataDictionary.DataType),
                                                new SqlParameter("@DefaultValue", this.DataDictionary.DefaultValue),
                                                new SqlParameter("@Sequence", this.DataDictionary.Sequence)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is discarded, so Update reports nothing back beyond any
            // exception that reaches it.
            myDataHelper.RunScalar(ConnectionString, parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.DataDictionary_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@ID", this.DataDictionary.ID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike the other methods, Delete hands its parameters over through the Parameters
            // property and calls Run() with no arguments, so this instance's ConnectionString is
            // not passed to the helper here.
            myDataHelper.Parameters = parameters;
            myDataHelper.Run();
        }
    }
}
