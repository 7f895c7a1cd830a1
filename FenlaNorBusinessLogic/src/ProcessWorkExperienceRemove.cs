/*
 * Passes the caller-set WorkExperience to a new data-access object and calls Delete; the record
 * must be assigned before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkExperienceRemove : IBusinessLogic
    {
        public WorkExperience WorkExperience { get; set; }

        public ProcessWorkExperienceRemove()
        {
        }

        public void Invoke()
        {
            WorkExperienceAccess da = new WorkExperienceAccess();

            da.WorkExperience = this.WorkExperience;

            da.Delete();
        }
    }
}
