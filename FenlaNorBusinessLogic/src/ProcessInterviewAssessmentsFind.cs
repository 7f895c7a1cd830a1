/*
 * Lists interview assessments matching the caller's InterviewAssessment via
 * InterviewAssessmentAccess.Gets. It exposes the resulting DataSet and a found flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询面试评估表列表。
    /// </summary>
    public class ProcessInterviewAssessmentsFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// Holds the search criteria passed to the access layer. It is not written back after the
        /// query.
        /// </summary>
        public InterviewAssessment InterviewAssessment { get; set; }

        /// <summary>
        /// Holds the DataSet from Gets, stored exactly as returned.
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// False when Gets returns null or its first table has no rows, and true otherwise.
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessInterviewAssessmentsFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            InterviewAssessmentAccess access = new InterviewAssessmentAccess();
            access.InterviewAssessment = this.InterviewAssessment;
            ResultSet = access.Gets();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                }
            }
            else
            {
                IsFound = false;
            }

        }
        #endregion
    }
}
