/*
 * Passes the caller-set TrainingExperience to a new data-access object and calls its Delete; the
 * record to remove must be assigned before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessTrainingExperienceRemove : IBusinessLogic
    {
        public TrainingExperience TrainingExperience { get; set; }

        public ProcessTrainingExperienceRemove()
        {
        }

        public void Invoke()
        {
            TrainingExperienceAccess da = new TrainingExperienceAccess();

            da.TrainingExperience = this.TrainingExperience;

            da.Delete();
        }
    }
}
