/*
 * Lists the training records of one resume through TrainingExperienceAccess.Gets and reports only
 * whether any came back. Unlike the single-record Find classes, it copies nothing into the
 * TrainingExperience object; callers read the rows from ResultSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一份简历的全部培训经历。
    /// </summary>
    public class ProcessTrainingExperiencesFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的记录（只用ResumeID）。
        /// </summary>
        public TrainingExperience TrainingExperience { get; set; }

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
        public ProcessTrainingExperiencesFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            TrainingExperienceAccess access = new TrainingExperienceAccess();
            access.TrainingExperience = TrainingExperience;
            ResultSet = access.Gets();
            // The null test short-circuits before Tables[0] is read. A null DataSet and an empty
            // first table both give false.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
        }
        #endregion
    }
}
