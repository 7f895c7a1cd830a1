/*
 * Deletes an education-experience record by handing the caller's EducationExperience to
 * EducationExperienceAccess and calling Delete. The object must be set before Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除教育经历。
    /// </summary>
    public class ProcessEducationExperienceRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置教育经历。
        /// </summary>
        public EducationExperience EducationExperience { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessEducationExperienceRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            EducationExperienceAccess access = new EducationExperienceAccess();
            access.EducationExperience = EducationExperience;
            // No try/catch surrounds Delete, so any exception from it reaches the caller
            // unchanged.
            access.Delete();
        }
        #endregion
    }
}
