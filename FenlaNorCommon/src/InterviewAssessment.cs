using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Interview Assessment
    /// </summary>
    public class InterviewAssessment
    {
        /// <summary>
        /// Application Department
        /// </summary>
        public string ApplicationDepartment { get; set; }

        /// <summary>
        /// Candidate Position
        /// </summary>
        public string CandidatePosition { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Evaluation Item11
        /// </summary>
        public string EvaluationItem11 { get; set; }

        /// <summary>
        /// Evaluation Item12
        /// </summary>
        public string EvaluationItem12 { get; set; }

        /// <summary>
        /// Evaluation Item13
        /// </summary>
        public string EvaluationItem13 { get; set; }

        /// <summary>
        /// Evaluation Item14
        /// </summary>
        public string EvaluationItem14 { get; set; }

        /// <summary>
        /// Evaluation Item21
        /// </summary>
        public string EvaluationItem21 { get; set; }

        /// <summary>
        /// Evaluation Item22
        /// </summary>
        public string EvaluationItem22 { get; set; }

        /// <summary>
        /// Evaluation Item23
        /// </summary>
        public string EvaluationItem23 { get; set; }

        /// <summary>
        /// Evaluation Item24
        /// </summary>
        public string EvaluationItem24 { get; set; }

        /// <summary>
        /// Evaluation Item31
        /// </summary>
        public string EvaluationItem31 { get; set; }

        /// <summary>
        /// Evaluation Item32
        /// </summary>
        public string EvaluationItem32 { get; set; }

        /// <summary>
        /// Evaluation Item33
        /// </summary>
        public string EvaluationItem33 { get; set; }

        /// <summary>
        /// Evaluation Item34
        /// </summary>
        public string EvaluationItem34 { get; set; }

        /// <summary>
        /// Evaluation Item Memo11
        /// </summary>
        public string EvaluationItemMemo11 { get; set; }

        /// <summary>
        /// Evaluation Item Memo12
        /// </summary>
        public string EvaluationItemMemo12 { get; set; }

        /// <summary>
        /// Evaluation Item Memo13
        /// </summary>
        public string EvaluationItemMemo13 { get; set; }

        /// <summary>
        /// Evaluation Item Memo14
        /// </summary>
        public string EvaluationItemMemo14 { get; set; }

        /// <summary>
        /// Evaluation Item Memo21
        /// </summary>
        public string EvaluationItemMemo21 { get; set; }

        /// <summary>
        /// Evaluation Item Memo22
        /// </summary>
        public string EvaluationItemMemo22 { get; set; }

        /// <summary>
        /// Evaluation Item Memo23
        /// </summary>
        public string EvaluationItemMemo23 { get; set; }

        /// <summary>
        /// Evaluation Item Memo24
        /// </summary>
        public string EvaluationItemMemo24 { get; set; }

        /// <summary>
        /// Evaluation Item Memo31
        /// </summary>
        public string EvaluationItemMemo31 { get; set; }

        /// <summary>
        /// Evaluation Item Memo32
        /// </summary>
        public string EvaluationItemMemo32 { get; set; }

        /// <summary>
        /// Evaluation Item Memo33
        /// </summary>
        public string EvaluationItemMemo33 { get; set; }

        /// <summary>
        /// Evaluation Item Memo34
        /// </summary>
        public string EvaluationItemMemo34 { get; set; }

        /// <summary>
        /// Interview Assessment ID
        /// </summary>
        public string InterviewAssessmentID { get; set; }

        /// <summary>
        /// Interviewers
        /// </summary>
        public string Interviewers { get; set; }

        /// <summary>
        /// Interview Way
        /// </summary>
        public string InterviewWay { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Resume ID
        /// </summary>
        public string ResumeID { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Trial Decision
        /// </summary>
        public string TrialDecision { get; set; }
    }
}
