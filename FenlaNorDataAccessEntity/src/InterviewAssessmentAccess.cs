/*
 * Maps interview assessment records onto SQL Server stored procedures, using an
 * InterviewAssessment entity and, for the conditional search, a Resume entity. The caller assigns
 * the entities, fills the fields a method reads, then calls that method. Each method names its
 * procedure through the inherited StoredProcedureName, copies the needed fields into SqlParameter
 * objects and runs them through a new DataBaseHelper. The three readers return the helper's
 * DataSet. Update calls RunScalar and drops the result. Delete passes its parameters through the
 * helper's Parameters property and calls the parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class InterviewAssessmentAccess : DataAccessBase
    {
        /// <summary>
        /// Every method reads this property, so it is assigned before any call. A null value throws
        /// NullReferenceException while the parameter array is built.
        /// </summary>
        public FenlaNor.Common.InterviewAssessment InterviewAssessment { get; set; }
        /// <summary>
        /// Only GetsbyConditions reads Resume, and only its FullName, so the other methods work
        /// with it left null.
        /// </summary>
        public FenlaNor.Common.Resume Resume { get; set; }

        public InterviewAssessmentAccess()
        {
        }

        /// <summary>
        /// Sends the whole record as 38 parameters in one call. The twelve EvaluationItem fields
        /// and the twelve EvaluationItemMemo fields are numbered 11 to 14, 21 to 24 and 31 to 34,
        /// and each goes under a parameter of the same name. Adding a field to the entity therefore
        /// means adding a matching line to this array. Creator and CreateTime are sent alongside
        /// Modifier and ModifyTime, so the caller fills all four, not just the modifier pair.
        /// </summary>
        public void Update()
        {
            // The name is set first because the helper is built from it a few lines below;
            // reordering these steps would build the helper with the previous call's procedure
            // name.
            StoredProcedureName = StoredProcedure.Name.InterviewAssessment_Update.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@InterviewAssessmentID", this.InterviewAssessment.InterviewAssessmentID),
                                                new SqlParameter("@ResumeID", this.InterviewAssessment.ResumeID),
                                                new SqlParameter("@InterviewWay", this.InterviewAssessment.InterviewWay),
                                                new SqlParameter("@ApplicationDepartment", this.InterviewAssessment.ApplicationDepartment),
                                                new SqlParameter("@CandidatePosition", this.InterviewAssessment.CandidatePosition),
                                                new SqlParameter("@StartTime", this.InterviewAssessment.StartTime),
                                                new SqlParameter("@EndTime", this.InterviewAssessment.EndTime),
                                                new SqlParameter("@EvaluationItem11", this.InterviewAssessment.EvaluationItem11),
                                                new SqlParameter("@EvaluationItem12", this.InterviewAssessment.EvaluationItem12),
                                                new SqlParameter("@EvaluationItem13", this.InterviewAssessment.EvaluationItem13),
                                                new SqlParameter("@EvaluationItem14", this.InterviewAssessment.EvaluationItem14),
                                                new SqlParameter("@EvaluationItem21", this.InterviewAssessment.EvaluationItem21),
                                                new SqlParameter("@EvaluationItem22", this.InterviewAssessment.EvaluationItem22),
                                                new SqlParameter("@EvaluationItem23", this.InterviewAssessment.EvaluationItem23),
                                                new SqlParameter("@EvaluationItem24", this.InterviewAssessment.EvaluationItem24),
                                                new SqlParameter("@EvaluationItem31", this.InterviewAssessment.EvaluationItem31),
                                                new SqlParameter("@EvaluationItem32", this.InterviewAssessment.EvaluationItem32),
                                                new SqlParameter("@EvaluationItem33", this.InterviewAssessment.EvaluationItem33),
                                                new SqlParameter("@EvaluationItem34", this.InterviewAssessment.EvaluationItem34),
                                                new SqlParameter("@EvaluationItemMemo11", this.InterviewAssessment.EvaluationItemMemo11),
                                                new SqlParameter("@EvaluationItemMemo12", this.InterviewAssessment.EvaluationItemMemo12),
                                                new SqlParameter("@EvaluationItemMemo13", this.InterviewAssessment.EvaluationItemMemo13),
                                                new SqlParameter("@EvaluationItemMemo14", this.InterviewAssessment.EvaluationItemMemo14),
                                                new SqlParameter("@EvaluationItemMemo21", this.InterviewAssessment.EvaluationItemMemo21),
                                                new SqlParameter("@EvaluationItemMemo22", this.InterviewAssessment.EvaluationItemMemo22),
                                                new SqlParameter("@EvaluationItemMemo23", this.InterviewAssessment.EvaluationItemMemo23),
                                                new SqlParameter("@EvaluationItemMemo24", this.InterviewAssessment.EvaluationItemMemo24),
                                                new SqlParameter("@EvaluationItemMemo31", this.InterviewAssessment.EvaluationItemMemo31),
                                                new SqlParameter("@EvaluationItemMemo32", this.InterviewAssessment.EvaluationItemMemo32),
                                                new SqlParameter("@EvaluationItemMemo33", this.InterviewAssessment.EvaluationItemMemo33),
                                                new SqlParameter("@EvaluationItemMemo34", this.InterviewAssessment.EvaluationItemMemo34),
                                                new SqlParameter("@TrialDecision", this.InterviewAssessment.TrialDecision),
                                                new SqlParameter("@Remark", this.InterviewAssessment.Remark),
                                                new SqlParameter("@Interviewers", this.InterviewAssessment.Interviewers),
                                                new SqlParameter("@Creator", this.InterviewAssessment.Creator),
                                                new SqlParameter("@CreateTime", this.InterviewAssessment.CreateTime),
                                                new SqlParameter("@Modifier", this.InterviewAssessment.Modifier),
                                                new SqlParameter("@ModifyTime", this.InterviewAssessment.ModifyTime),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // The result of RunScalar is ignored, so a caller cannot learn an affected count or a
            // returned value from Update.
            myDataHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Fetches a single assessment; only InterviewAssessmentID is read from the entity.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.InterviewAssessment_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@InterviewAssessmentID", this.InterviewAssessment.InterviewAssessmentID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// The only value sent is InterviewAssessment.ResumeID. The caller therefore sets ResumeID
        /// on the entity before calling; InterviewAssessmentID plays no part here.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.InterviewAssessments_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@InterviewAssessmentID", this.InterviewAssessment.ResumeID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Combines the assessment's StartTime and EndTime with Resume.FullName. Both
        /// InterviewAssessment and Resume must be assigned first, or building the array throws
        /// NullReferenceException.
        /// </summary>
        public DataSet GetsbyConditions()
        {
            StoredProcedureName = StoredProcedure.Name.InterviewAssessments_Select_byConditions.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@StartTime", this.InterviewAssessment.StartTime),
                                                 new SqlParameter("@EndTime", this.InterviewAssessment.EndTime),
                                                 new SqlParameter("@FullName", this.Resume.FullName),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Removes one assessment chosen by InterviewAssessmentID; no other field of the entity is
        /// read.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.InterviewAssessment_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@InterviewAssessmentID", this.InterviewAssessment.InterviewAssessmentID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // Delete hands parameters to the helper through the Parameters property and calls
            // Run() without the ConnectionString used by the other methods.
            myDataHelper.Parameters = parameters;
            myDataHelper.Run();
        }
    }
}
