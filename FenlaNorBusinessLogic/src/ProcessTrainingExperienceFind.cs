/*
 * Loads one training experience through TrainingExperienceAccess.Get, using the TrainingExperience
 * property as the key. On a match it overwrites that same object's fields with the first row's
 * values. The caller checks IsFound, then reads the filled object.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessTrainingExperienceFind : IBusinessLogic {
        public TrainingExperience TrainingExperience {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }

        public ProcessTrainingExperienceFind() {
        }

        public void Invoke() {
            TrainingExperienceAccess trainingExperienceAccess = new TrainingExperienceAccess();
            trainingExperienceAccess.TrainingExperience = this.TrainingExperience;

            this.ResultSet = trainingExperienceAccess.Get();

            // Null and empty results both set IsFound false and leave the object unchanged.
            // TrainingExperience must be non-null whenever a row comes back.
            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    this.TrainingExperience.TrainingExperienceID = dr["TrainingExperienceID"].ToString();
                    this.TrainingExperience.ResumeID = dr["ResumeID"].ToString();
                    this.TrainingExperience.AgencyName = dr["AgencyName"].ToString();
                    this.TrainingExperience.ProjectName = dr["ProjectName"].ToString();
                    this.TrainingExperience.ObtainCertificates = dr["ObtainCertificates"].ToString();
                    // Both StartTime and EndTime must hold a date. A DBNull value becomes an empty
                    // string through ToString, and DateTime.Parse throws FormatException on it.
                    this.TrainingExperience.StartTime = DateTime.Parse(dr["StartTime"].ToString());
                    this.TrainingExperience.EndTime = DateTime.Parse(dr["EndTime"].ToString());
                    this.TrainingExperience.Remark = dr["Remark"].ToString();
                } else {
                    IsFound = false;
                }
            } else {
                IsFound = false;
            }
        }
    }
}
