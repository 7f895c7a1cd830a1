using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    /// <summary>
    /// Saves the degree field of Project through the data layer.
    /// </summary>
    public class ProcessProjectModifyDegree : IBusinessLogic {
        public Project Project {
            get;
            set;
        }

        public ProcessProjectModifyDegree() {
        }

        /// <summary>
        /// Project must be set first; no result is returned.
        /// </summary>
        public void Invoke() {
            ProjectAccess projectAccess = new ProjectAccess();
            
            projectAccess.Project = this.Project;

            projectAccess.UpdateDegree();
        }
    }
}
