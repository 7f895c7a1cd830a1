/*
 * Deletes a project log by handing the given ProjectLog to ProjectLogAccess.Delete; no result or
 * flag is reported back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //移除项目日志
    public class ProcessProjectLogRemove:IBusinessLogic
    {
        public ProjectLog ProjectLog
        {
            get;
            set;
        }

        public void Invoke()
        {
            ProjectLogAccess pl = new ProjectLogAccess();
            pl.ProjectLog = this.ProjectLog;
            pl.Delete();
        }
    }
}
