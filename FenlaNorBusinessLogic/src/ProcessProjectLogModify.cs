/*
 * Passes the caller-set ProjectLog to a new project-log data-access object and calls its Update to
 * save the changes.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectLogModify : IBusinessLogic
    {
        public ProjectLog ProjectLog { get; set; }

        public ProcessProjectLogModify()
        {
        }

        public void Invoke()
        {
            ProjectLogAccess da = new ProjectLogAccess();

            da.ProjectLog = this.ProjectLog;

            da.Update();
        }
    }
}
