/*
 * Queries education experience records through EducationExperienceAccess, using the
 * EducationExperience the caller sets, and stores the DataSet and whether it has rows.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有教育背景
    public class ProcessEducationalExperiencesFind:IBusinessLogic
    {
        public EducationExperience EducationExperience
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }
        
        public bool IsFound
        {
            get;
            set;
        }

        public void Invoke()
        {
            EducationExperienceAccess ee = new EducationExperienceAccess();

            ee.EducationExperience = this.EducationExperience;
            ResultSet = ee.Gets();
            // IsFound stays false for a null DataSet; otherwise it shows whether Tables[0] has any
            // row, so zero rows gives false and three rows gives true.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
