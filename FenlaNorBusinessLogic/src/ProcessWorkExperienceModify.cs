/*
 * Saves an edited work experience by giving the WorkExperience property to a new
 * WorkExperienceAccess and calling its Update method, so set WorkExperience before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessWorkExperienceModify : IBusinessLogic {
        public WorkExperience WorkExperience {
            get;
            set;
        }

        public ProcessWorkExperienceModify() {
        }

        public void Invoke() {
            WorkExperienceAccess workExperienceAccess = new WorkExperienceAccess();

            workExperienceAccess.WorkExperience = this.WorkExperience;
       
            workExperienceAccess.Update();
        }
    }
}
