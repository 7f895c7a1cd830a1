/*
 * Saves edits to a training experience by assigning the caller's TrainingExperience to
 * TrainingExperienceAccess and calling Update. The property must be set before Invoke, and nothing
 * is returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessTrainingExperienceModify : IBusinessLogic
    {
        public TrainingExperience TrainingExperience { get; set; }

        public ProcessTrainingExperienceModify()
        {
        }

        public void Invoke()
        {
            TrainingExperienceAccess TrainingExperienceAccess = new TrainingExperienceAccess();
            TrainingExperienceAccess.TrainingExperience = TrainingExperience;
            TrainingExperienceAccess.Update();
        }
    }
}
