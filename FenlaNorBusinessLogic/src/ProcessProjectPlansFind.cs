/*
 * Lists project plans through ProjectPlanAccess.Gets, filtered by the caller's ProjectPlan, and
 * leaves the DataSet in ResultSet.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectPlansFind : IBusinessLogic
    {
        public ProjectPlan ProjectPlan { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessProjectPlansFind()
        {
        }

        public void Invoke()
        {
            ProjectPlanAccess ProjectPlanAccess = new ProjectPlanAccess();
            ProjectPlanAccess.ProjectPlan = this.ProjectPlan;
            this.ResultSet = ProjectPlanAccess.Gets();
            if (this.ResultSet != null)
            {
                // IsFound is true only when the DataSet is non-null and its first table has one or
                // more rows; no entity fields are filled here.
                IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
