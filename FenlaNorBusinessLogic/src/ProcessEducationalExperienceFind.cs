/*
 * Reads an education record through EducationExperienceAccess.Get. The caller sets
 * EducationExperience with its ID, calls Invoke, then reads IsFound, ResultSet and the filled-in
 * object.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一条教育经历，把第一行的值写入调用者给出的EducationExperience。
    /// </summary>
    public class ProcessEducationalExperienceFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的教育经历（只用EducationExperienceID）。
        /// </summary>
        public EducationExperience EducationExperience { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询是否成功，true为成功，false为失败。
        /// </summary>
        public Boolean IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessEducationalExperienceFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            EducationExperienceAccess access = new EducationExperienceAccess();
            access.EducationExperience = EducationExperience;
            ResultSet = access.Get();
            // A null set counts as not found. In that case EducationExperience keeps the values
            // the caller passed.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
            if (IsFound)
            {
                DataRow dr = ResultSet.Tables[0].Rows[0];
                // Every field, including the ID, is replaced from the first row, so any other
                // value the caller set on the object is overwritten.
                EducationExperience.EducationExperienceID = dr["EducationExperienceID"].ToString();
                EducationExperience.ResumeID = dr["ResumeID"].ToString();
                EducationExperience.SchoolName = dr["SchoolName"].ToString();
                EducationExperience.Specialty = dr["Specialty"].ToString();
                EducationExperience.Educationalbackground = dr["Educationalbackground"].ToString();
                // Each date cell is turned into text with ToString and parsed back with
                // DateTime.Parse. Both steps use the current culture's date format.
                EducationExperience.StartTime = DateTime.Parse(dr["StartTime"].ToString());
                EducationExperience.EndTime = DateTime.Parse(dr["EndTime"].ToString());
                EducationExperience.Remark = dr["Remark"].ToString();
            }
        }
        #endregion
    }
}
