/*
 * Searches interview assessments by passing both an InterviewAssessment and a Resume as conditions
 * to InterviewAssessmentAccess.GetsbyConditions, then exposes the rows and a found flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessInterviewAssessmentsFindbyConditions:IBusinessLogic
    {
        public InterviewAssessment InterviewAssessment
        {
            get;
            set;
        }
        public Resume Resume
        {
            get;
            set;
        }
        public DataSet ResultSet
        {
            get;
            set;
        }
        public bool IsFound
        {
            get;
            set;
        }
        public void Invoke()
        {
            InterviewAssessmentAccess ia = new InterviewAssessmentAccess();
            ia.InterviewAssessment = this.InterviewAssessment;
            ia.Resume = this.Resume;

            ResultSet = ia.GetsbyConditions();
            // IsFound is false for a null DataSet or an empty first table, and true for one or
            // more rows.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
