/*
 * Looks up one work-experience record from the caller's WorkExperience criteria and, when found,
 * overwrites that same object with the first returned row. Callers should check IsFound before
 * reading it.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkExperienceFind : IBusinessLogic
    {
        public WorkExperience WorkExperience { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessWorkExperienceFind()
        {
        }

        public void Invoke()
        {
            WorkExperienceAccess da = new WorkExperienceAccess();

            da.WorkExperience = this.WorkExperience;

            this.ResultSet = da.Get();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;

                    // Only the first row is mapped; any further rows stay in ResultSet.
                    DataRow dr = this.ResultSet.Tables[0].Rows[0];


                    WorkExperience.WorkExperienceID = dr["WorkExperienceID"].ToString();
                    WorkExperience.ResumeID = dr["ResumeID"].ToString();
                    WorkExperience.CompanyName = dr["CompanyName"].ToString();
                    WorkExperience.Position = dr["Position"].ToString();
                    // WorkingConditions, StartTime and EndTime are parsed from their text, which
                    // throws if a column is null or malformed.
                    WorkExperience.WorkingConditions = Int32.Parse(dr["WorkingConditions"].ToString());
                    WorkExperience.StartTime = DateTime.Parse(dr["StartTime"].ToString());
                    WorkExperience.EndTime = DateTime.Parse(dr["EndTime"].ToString());
                    WorkExperience.Remark = dr["Remark"].ToString();
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
