/*
 * Stores and reads training history entries linked by ResumeID, through stored procedures. The
 * caller sets TrainingExperience. Update writes it, Get fetches one by TrainingExperienceID, Gets
 * lists entries for a ResumeID, and Delete removes one. Each method names its procedure in the
 * inherited StoredProcedureName, then hands named SqlParameters to a new DataBaseHelper.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using System.Data.Sql;

namespace FenlaNor.DataAccess.Entity
{
    public class TrainingExperienceAccess : DataAccessBase
    {
        public TrainingExperience TrainingExperience { get; set; }
        public TrainingExperienceAccess()
        { 
        }


        /// <summary>
        /// Sends all 8 fields, keyed by TrainingExperienceID. TrainingExperience here refers to the
        /// property, not the type, so a null property throws NullReferenceException before the
        /// procedure runs.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.TrainingExperience_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]
            {new SqlParameter("@TrainingExperienceID",TrainingExperience.TrainingExperienceID)
                ,new SqlParameter("@ResumeID",TrainingExperience.ResumeID)
                ,new SqlParameter("@AgencyName",TrainingExperience.AgencyName)
                ,new SqlParameter("@ProjectName",TrainingExperience.ProjectName)
                ,new SqlParameter("@ObtainCertificates",TrainingExperience.ObtainCertificates)
                ,new SqlParameter("@StartTime",TrainingExperience.StartTime)
                ,new SqlParameter("@EndTime",TrainingExperience.EndTime)
                ,new SqlParameter("@Remark",TrainingExperience.Remark)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);

        }

        /// <summary>
        /// Only TrainingExperience.TrainingExperienceID needs a value; the DataSet comes back as
        /// the helper returns it.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName =StoredProcedure.Name.TrainingExperience_Select.ToString();
            SqlParameter[] parameters=new SqlParameter[]{
            new SqlParameter("@TrainingExperienceID",this.TrainingExperience.TrainingExperienceID)
            };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        
        }

        /// <summary>
        /// Lists entries by ResumeID rather than by entry ID, so only ResumeID needs to be set.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.TrainingExperiences_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ResumeID",this.TrainingExperience.ResumeID)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);

        }


        /// <summary>
        /// Sends only TrainingExperienceID. Like the other Delete methods, it sets Parameters and
        /// calls the parameterless Run, leaving the connection to DataBaseHelper; any result is not
        /// used.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.TrainingExperience_Delte.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@TrainingExperienceID",this.TrainingExperience.TrainingExperienceID)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.Parameters = parameters;
            db.Run();
        }

    }
}
