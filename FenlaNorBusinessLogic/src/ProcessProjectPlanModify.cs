/*
 * Saves a project plan: ProjectPlan and Project are both assigned to ProjectPlanAccess before
 * Update runs. Neither is checked here, and no result is returned.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectPlanModify : IBusinessLogic
    {
        public FenlaNor.Common.ProjectPlan ProjectPlan { get; set; }
        public FenlaNor.Common.Project Project { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ProjectPlanAccess access = new FenlaNor.DataAccess.Entity.ProjectPlanAccess();
            access.ProjectPlan = this.ProjectPlan;
            access.Project = this.Project;
            access.Update();
        }
    }
}
