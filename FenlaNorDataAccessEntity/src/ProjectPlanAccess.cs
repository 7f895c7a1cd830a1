/*
 * Stores, fetches, lists and deletes project plan rows through named stored procedures whose
 * values come from the ProjectPlan object on the instance. Each method resets the inherited
 * StoredProcedureName, assembles an SqlParameter array and runs it through a fresh DataBaseHelper.
 * Update and Delete take the audit fields Modifier and ModifyTime from the separate Project
 * property, not from ProjectPlan, so both properties must be assigned before those two calls. Get
 * and Gets need only ProjectPlan, and throw NullReferenceException if it is null.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class ProjectPlanAccess:DataAccessBase
    {
        public ProjectPlan ProjectPlan { get; set; }
        /// <summary>
        /// Read only by Update and Delete, for its Modifier and ModifyTime values; Get and Gets
        /// work with it unset.
        /// </summary>
        public Project Project { get; set; }
        public ProjectPlanAccess()
        {          

        }          

        /// <summary>
        /// Writes the plan's own fields keyed by ProjectPlanID, with audit values from Project; the
        /// RunScalar result is not returned to the caller.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectPlan_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{                                
                                new SqlParameter("@ProjectPlanID", ProjectPlan.ProjectPlanID),
                                new SqlParameter("@PlanNo", ProjectPlan.PlanNo),
                                new SqlParameter("@ProjectID", ProjectPlan.ProjectID),
                                new SqlParameter("@PlanName", ProjectPlan.PlanName),
                                new SqlParameter("@PersonInCharge", ProjectPlan.PersonInCharge),
                                new SqlParameter("@PlanContent", ProjectPlan.PlanContent),                              
                                new SqlParameter("@StartDate",ProjectPlan.StartDate),
                                new SqlParameter("@EndDate",ProjectPlan.EndDate),                               
                                new SqlParameter("@Modifier",Project.Modifier),                               
                                new SqlParameter("@ModifyTime", Project.ModifyTime)                                
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }

      
        /// <summary>
        /// Fetches a single plan; only ProjectPlan.ProjectPlanID is sent.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectPlan_Find.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@ProjectPlanID", ProjectPlan.ProjectPlanID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Lists the plans of one project: only ProjectPlan.ProjectID is sent, so the other
        /// ProjectPlan fields may be left unset.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectPlans_Find.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@ProjectID", ProjectPlan.ProjectID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Sends ProjectID and the Project audit fields alongside ProjectPlanID; the helper
        /// receives them through its Parameters property and runs via the parameterless Run,
        /// without this instance's ConnectionString.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectPlan_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@ProjectPlanID", ProjectPlan.ProjectPlanID),
                                new SqlParameter("@ProjectID", ProjectPlan.ProjectID),
                                new SqlParameter("@Modifier",Project.Modifier),                               
                                new SqlParameter("@ModifyTime", Project.ModifyTime)                                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.Parameters = parameters;
            helper.Run();
        }
    }
}
