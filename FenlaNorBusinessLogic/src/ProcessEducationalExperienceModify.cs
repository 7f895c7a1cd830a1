/*
 * Updates an education experience record: Invoke passes EducationExperience to a new
 * EducationExperienceAccess and calls its Update. The property must be set first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessEducationalExperienceModify : IBusinessLogic
    {
        public EducationExperience EducationExperience { get; set; }


        public ProcessEducationalExperienceModify()
        {
        }

        public void Invoke()
        {
            EducationExperienceAccess access = new EducationExperienceAccess();
            access.EducationExperience = EducationExperience;
            access.Update();
        }
    }
}
