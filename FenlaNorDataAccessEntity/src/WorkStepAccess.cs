/*
 * Drives the steps of a work item through stored procedures: a plain update, single-step and list
 * queries, and three transitions named Advance, Submit and Return. Step fields come from the
 * WorkStep property. The transitions also read string ids held on the instance: CurrentWorkStepID
 * for all three, NextStepID only for Advance and PreviousStepID only for Return. Advance also
 * reads Work.WorkStatus. Each call overwrites the inherited StoredProcedureName, builds its
 * parameters and runs them through a new DataBaseHelper, discarding any RunScalar result.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class WorkStepAccess:DataAccessBase
    {
        /// <summary>
        /// Read only by Advance, for the WorkStatus it sends; every other method works with Work
        /// unset.
        /// </summary>
        public Work Work { get; set; }
        public WorkStep WorkStep { get; set; }
        public string CurrentWorkStepID { get; set; }
        public string NextStepID { get; set; }
        public string PreviousStepID { get; set; }
        public WorkStepAccess()
        {
           

        }          

        /// <summary>
        /// Writes one step's nine fields keyed by WorkStepID; the RunScalar result is discarded.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{                                
                                new SqlParameter("@WorkStepID", WorkStep.WorkStepID),
                                new SqlParameter("@WorkID", WorkStep.WorkID),
                                new SqlParameter("@StepID", WorkStep.StepID),
                                new SqlParameter("@StepOrder", WorkStep.StepOrder),
                                new SqlParameter("@StepName", WorkStep.StepName),
                                new SqlParameter("@StepStatus", WorkStep.StepStatus),
                                new SqlParameter("@Responsible", WorkStep.Responsible),
                                new SqlParameter("@StartTime", WorkStep.StartTime),                               
                                new SqlParameter("@EndTime", WorkStep.EndTime)                               
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }

      
        /// <summary>
        /// Finds a step by the WorkID and StepID pair rather than by WorkStepID, so both must be
        /// set.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@WorkID", WorkStep.WorkID),
                                new SqlParameter("@StepID", WorkStep.StepID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Lists every step of one work item; only WorkStep.WorkID is sent.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.WorkSteps_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@WorkID", WorkStep.WorkID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Takes the same single WorkID parameter as Gets, but calls a different procedure.
        /// </summary>
        public DataSet GetStartEnd()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Select_StartEnd.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@WorkID", WorkStep.WorkID)                                
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Sends the current and next step ids together with the step's Responsible, EndTime and
        /// StepStatus and the work's WorkStatus, so the move and the status values reach the
        /// procedure in one call.
        /// </summary>
        public void Advance()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Advance.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@CurrentWorkStepID",CurrentWorkStepID),
                                new SqlParameter("@WorkID", WorkStep.WorkID),
                                new SqlParameter("@NextWorkStepID", NextStepID),
                                new SqlParameter("@Responsible",WorkStep.Responsible),    
                                new SqlParameter("@WorkStatus", Work.WorkStatus),                                
                                new SqlParameter("@EndTime", WorkStep.EndTime),
                                new SqlParameter("@StepStatus", WorkStep.StepStatus)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);               
        }

        /// <summary>
        /// Sends every WorkStep field that Update sends, plus CurrentWorkStepID, so the procedure
        /// gets the full step record and the current step id together.
        /// </summary>
        public void Submit()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Submit.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@WorkStepID",WorkStep.WorkStepID),
                                new SqlParameter("@WorkID", WorkStep.WorkID),
                                new SqlParameter("@StepID", WorkStep.StepID),
                                new SqlParameter("@StepOrder",WorkStep.StepOrder),
                                new SqlParameter("@StepName",WorkStep.StepName),    
                                new SqlParameter("@StepStatus", WorkStep.StepStatus),    
                                new SqlParameter("@Responsible",WorkStep.Responsible),    
                                new SqlParameter("@StartTime", WorkStep.StartTime),                                
                                new SqlParameter("@EndTime", WorkStep.EndTime),
                                new SqlParameter("@CurrentWorkStepID", CurrentWorkStepID)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);               
        }

        /// <summary>
        /// Sends only the current and previous step ids, WorkID and WorkStep.EndTime; unlike
        /// Advance, no status or Responsible value is passed.
        /// </summary>
        public void Return()
        {
            StoredProcedureName = StoredProcedure.Name.WorkStep_Return.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@CurrentWorkStepID",CurrentWorkStepID),
                                new SqlParameter("@WorkID", WorkStep.WorkID),
                                new SqlParameter("@PreviousStepID", PreviousStepID),                                                               
                                new SqlParameter("@EndTime", WorkStep.EndTime)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);               
        }
    }
}
