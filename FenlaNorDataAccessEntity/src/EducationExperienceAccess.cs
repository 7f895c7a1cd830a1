/*
 * Reads, updates and deletes education-experience records through stored procedures, taking every
 * key and value from the EducationExperience property, which must be set before any method runs.
 * Each method writes a procedure name from StoredProcedure.Name into the inherited
 * StoredProcedureName, builds SqlParameter objects from the entity, and hands both to a fresh
 * DataBaseHelper. Update and the two reads pass this.ConnectionString explicitly. Delete instead
 * sets the helper's Parameters property and calls its parameterless Run.
 */
#region assembly using


#endregion

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// EducationExperienceAccess 的摘要说明
    /// </summary>
    public class EducationExperienceAccess : DataAccessBase
    {
        #region public EducationExperience EducationExperience { get; set; }

        /// <summary>
        /// Entity that supplies every parameter value. No method checks it, so a null here throws
        /// NullReferenceException at the first field read, before any database call.
        /// </summary>
        public FenlaNor.Common.EducationExperience EducationExperience
        {
            get;
            set;
        }

        #endregion public EducationExperience EducationExperience { get; set; }

        #region public EducationExperienceAccess()

        public EducationExperienceAccess()
        {
        }

        #endregion public EducationExperienceAccess()

        #region public void Update()

        public void Update()
        {
            // ToString on the enum member yields its identifier text, so the procedure called is
            // named exactly like the member. The inherited field keeps this name after the call
            // returns.
            this.StoredProcedureName = StoredProcedure.Name.EducationExperience_Update.ToString();
            // All eight entity fields are sent, EducationExperienceID included, so the whole
            // record goes in one call. Each parameter name must match the procedure's declared
            // name.
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@EducationExperienceID", this.EducationExperience.EducationExperienceID),
                new System.Data.SqlClient.SqlParameter("@ResumeID", this.EducationExperience.ResumeID),
                new System.Data.SqlClient.SqlParameter("@SchoolName", this.EducationExperience.SchoolName),
                new System.Data.SqlClient.SqlParameter("@Specialty", this.EducationExperience.Specialty),
                new System.Data.SqlClient.SqlParameter("@Educationalbackground", this.EducationExperience.Educationalbackground),
                new System.Data.SqlClient.SqlParameter("@StartTime", this.EducationExperience.StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", this.EducationExperience.EndTime),
                new System.Data.SqlClient.SqlParameter("@Remark", this.EducationExperience.Remark)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // RunScalar's return value is discarded, so the caller gets no result back from this
            // method.
            dbHelper.RunScalar(this.ConnectionString, sqlParameters);
        }

        #endregion public void Update()

        #region public System.Data.DataSet Get()

        public System.Data.DataSet Get()
        {
            // Selects by EducationExperienceID only; the other entity fields are not sent.
            this.StoredProcedureName = StoredProcedure.Name.EducationExperience_Select.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@EducationExperienceID", this.EducationExperience.EducationExperienceID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet Get()

        #region public System.Data.DataSet Gets()

        public System.Data.DataSet Gets()
        {
            // Filters by ResumeID instead of the record ID, so here only ResumeID needs a value on
            // the entity.
            this.StoredProcedureName = StoredProcedure.Name.EducationExperiences_Select.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@ResumeID", this.EducationExperience.ResumeID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            return dbHelper.Run(this.ConnectionString, sqlParameters);
        }

        #endregion public System.Data.DataSet Gets()

        #region public void Delete()

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.EducationExperience_Delete.ToString();
            System.Data.SqlClient.SqlParameter[] sqlParameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@EducationExperienceID", this.EducationExperience.EducationExperienceID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Unlike the other methods, parameters go through the Parameters property and no
            // connection string is passed; which connection is used is left to DataBaseHelper.
            dbHelper.Parameters = sqlParameters;
            dbHelper.Run();
        }

        #endregion public void Delete()
    }
}
