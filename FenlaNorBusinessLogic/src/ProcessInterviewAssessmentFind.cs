/*
 * Loads one interview assessment record. Invoke passes InterviewAssessment to
 * InterviewAssessmentAccess.Get, keeps the data set in ResultSet and sets IsFound from the first
 * table. On a hit, the first row's columns are copied onto the same InterviewAssessment object, so
 * the caller's instance is filled in place. On a miss it is left untouched.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessInterviewAssessmentFind : IBusinessLogic
    {
        public InterviewAssessment InterviewAssessment { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessInterviewAssessmentFind()
        {
        }

        public void Invoke()
        {
            InterviewAssessmentAccess access = new InterviewAssessmentAccess();
            // The object must be non-null, because the access object receives it and the hit
            // branch writes into it.
            access.InterviewAssessment = InterviewAssessment;
            ResultSet = access.Get();
            if (ResultSet == null)
            {
                IsFound = false;
            }
            else
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is used, even if the query returns several.
                    DataRow dataRow = ResultSet.Tables[0].Rows[0];
                    InterviewAssessment.InterviewAssessmentID = dataRow["InterviewAssessmentID"].ToString();
                    InterviewAssessment.ResumeID = dataRow["ResumeID"].ToString();
                    InterviewAssessment.InterviewWay = dataRow["InterviewWay"].ToString();
                    InterviewAssessment.ApplicationDepartment = dataRow["ApplicationDepartment"].ToString();
                    InterviewAssessment.CandidatePosition = dataRow["CandidatePosition"].ToString();
                    // DateTime.Parse uses the current culture, so the text of StartTime, EndTime,
                    // CreateTime and ModifyTime must match it. An empty cell, as from DBNull,
                    // throws a FormatException and stops the copy partway.
                    InterviewAssessment.StartTime = DateTime.Parse(dataRow["StartTime"].ToString());
                    InterviewAssessment.EndTime = DateTime.Parse(dataRow["EndTime"].ToString());
                    // Twelve item values, numbered 11 to 14, 21 to 24 and 31 to 34, are copied as
                    // strings with no parsing, so empty cells simply become empty strings.
                    InterviewAssessment.EvaluationItem11 = dataRow["EvaluationItem11"].ToString();
                    InterviewAssessment.EvaluationItem12 = dataRow["EvaluationItem12"].ToString();
                    InterviewAssessment.EvaluationItem13 = dataRow["EvaluationItem13"].ToString();
                    InterviewAssessment.EvaluationItem14 = dataRow["EvaluationItem14"].ToString();
                    InterviewAssessment.EvaluationItem21 = dataRow["EvaluationItem21"].ToString();
                    InterviewAssessment.EvaluationItem22 = dataRow["EvaluationItem22"].ToString();
                    InterviewAssessment.EvaluationItem23 = dataRow["EvaluationItem23"].ToString();
                    InterviewAssessment.EvaluationItem24 = dataRow["EvaluationItem24"].ToString();
                    InterviewAssessment.EvaluationItem31 = dataRow["EvaluationItem31"].ToString();
                    InterviewAssessment.EvaluationItem32 = dataRow["EvaluationItem32"].ToString();
                    InterviewAssessment.EvaluationItem33 = dataRow["EvaluationItem33"].ToString();
                    InterviewAssessment.EvaluationItem34 = dataRow["EvaluationItem34"].ToString();
                    // The twelve memo columns follow the same numbering and are also copied as
                    // plain strings.
                    InterviewAssessment.EvaluationItemMemo11 = dataRow["EvaluationItemMemo11"].ToString();
                    InterviewAssessment.EvaluationItemMemo12 = dataRow["EvaluationItemMemo12"].ToString();
                    InterviewAssessment.EvaluationItemMemo13 = dataRow["EvaluationItemMemo13"].ToString();
                    InterviewAssessment.EvaluationItemMemo14 = dataRow["EvaluationItemMemo14"].ToString();
                    InterviewAssessment.EvaluationItemMemo21 = dataRow["EvaluationItemMemo21"].ToString();
                    InterviewAssessment.EvaluationItemMemo22 = dataRow["EvaluationItemMemo22"].ToString();
                    InterviewAssessment.EvaluationItemMemo23 = dataRow["EvaluationItemMemo23"].ToString();
                    InterviewAssessment.EvaluationItemMemo24 = dataRow["EvaluationItemMemo24"].ToString();
                    InterviewAssessment.EvaluationItemMemo31 = dataRow["EvaluationItemMemo31"].ToString();
                    InterviewAssessment.EvaluationItemMemo32 = dataRow["EvaluationItemMemo32"].ToString();
                    InterviewAssessment.EvaluationItemMemo33 = dataRow["EvaluationItemMemo33"].ToString();
                    InterviewAssessment.EvaluationItemMemo34 = dataRow["EvaluationItemMemo34"].ToString();
                    InterviewAssessment.TrialDecision = dataRow["TrialDecision"].ToString();
                    InterviewAssessment.Remark = dataRow["Remark"].ToString();

                    InterviewAssessment.Interviewers = dataRow["Interviewers"].ToString();

                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns, so they hold whatever those columns carry.
                    InterviewAssessment.Creator = dataRow["CreatorName"].ToString();
                    InterviewAssessment.CreateTime = DateTime.Parse(dataRow["CreateTime"].ToString());
                    InterviewAssessment.Modifier = dataRow["ModifierName"].ToString();
                    InterviewAssessment.ModifyTime = DateTime.Parse(dataRow["ModifyTime"].ToString());
                }
                else
                {
                    // An empty first table leaves InterviewAssessment with the values the caller
                    // set.
                    IsFound = false;
                }
            }
        }
    }
}
