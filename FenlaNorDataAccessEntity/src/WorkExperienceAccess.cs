/*
 * Reads, saves and deletes the work-experience rows of a resume by calling stored procedures
 * through DataBaseHelper. All inputs are read from the WorkExperience entity set on this object.
 * Each method overwrites the inherited StoredProcedureName, builds its parameters, and runs them
 * with the inherited ConnectionString, so WorkExperience must be assigned before any call.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class WorkExperienceAccess : DataAccessBase
    {
        public WorkExperienceAccess() : base()
        { }

        public WorkExperience WorkExperience { get; set; }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.WorkExperience_Update.ToString();

            // Eight slots are filled in order, and the length must grow with any new field.
            // StartTime and EndTime are sent as stored on the entity, with no check that one comes
            // before the other.
            SqlParameter[] Parameters = new SqlParameter[8];
            Parameters[0] = new SqlParameter("@WorkExperienceID", WorkExperience.WorkExperienceID);
            Parameters[1] = new SqlParameter("@ResumeID", WorkExperience.ResumeID);
            Parameters[2] = new SqlParameter("@CompanyName", WorkExperience.CompanyName);
            Parameters[3] = new SqlParameter("@Position", WorkExperience.Position);
            Parameters[4] = new SqlParameter("@WorkingConditions", WorkExperience.WorkingConditions);
            Parameters[5] = new SqlParameter("@StartTime", WorkExperience.StartTime);
            Parameters[6] = new SqlParameter("@EndTime", WorkExperience.EndTime);
            Parameters[7] = new SqlParameter("@Remark", WorkExperience.Remark);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.WorkExperience_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@WorkExperienceID", WorkExperience.WorkExperienceID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        /// <summary>
        /// Lists all entries for one resume by ResumeID, whereas Get and Delete use
        /// WorkExperienceID.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.WorkExperiences_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ResumeID", WorkExperience.ResumeID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.WorkExperience_Delete.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@WorkExperienceID", WorkExperience.WorkExperienceID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The parameters are assigned to the helper's property and the parameterless Run is
            // called, unlike the other methods here, which also pass ConnectionString.
            dataBaseHelper.Parameters = Parameters;
            dataBaseHelper.Run();
        }
    }
}
