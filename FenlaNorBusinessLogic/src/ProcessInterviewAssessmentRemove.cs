/*
 * Deletes an interview assessment by copying the InterviewAssessment property onto a new
 * InterviewAssessmentAccess and calling its Delete method, so the property must be assigned before
 * Invoke runs.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessInterviewAssessmentRemove : IBusinessLogic {
        public InterviewAssessment InterviewAssessment {
            get;
            set;
        }

        public ProcessInterviewAssessmentRemove() {
        }

        public void Invoke() {
            InterviewAssessmentAccess interviewAssessmentAccess = new InterviewAssessmentAccess();

            interviewAssessmentAccess.InterviewAssessment = this.InterviewAssessment;

            interviewAssessmentAccess.Delete();
        }
    }
}
