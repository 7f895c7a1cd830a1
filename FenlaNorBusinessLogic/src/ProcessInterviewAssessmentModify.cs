/*
 * Saves an interview assessment by handing InterviewAssessment to InterviewAssessmentAccess and
 * calling Update; no result is read back afterwards.
 */
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessInterviewAssessmentModify : IBusinessLogic
    {
        public FenlaNor.Common.InterviewAssessment InterviewAssessment { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.InterviewAssessmentAccess access = new DataAccess.Entity.InterviewAssessmentAccess();
            access.InterviewAssessment = InterviewAssessment;
            access.Update();
        }
    }
}
