/*
 * Deletes through ProjectPlanAccess.Delete after handing it both the ProjectPlan and the Project
 * set by the caller; how either one is used is left to the access class.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectPlanRemove : IBusinessLogic
    {
        public ProjectPlan ProjectPlan { get; set; }
        public Project Project { get; set; }

        public ProcessProjectPlanRemove()
        {
        }

        public void Invoke()
        {
            ProjectPlanAccess ProjectPlanAccess = new ProjectPlanAccess();
            ProjectPlanAccess.ProjectPlan = ProjectPlan;
            ProjectPlanAccess.Project = Project;
            ProjectPlanAccess.Delete();
        }
    }
}
