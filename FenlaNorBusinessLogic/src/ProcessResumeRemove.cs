/*
 * Deletes a resume by handing the caller's Resume to ResumeAccess and calling Delete; Resume must
 * be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResumeRemove : IBusinessLogic
    {
        public Resume Resume { get; set; }

        public ProcessResumeRemove()
        {
        }

        public void Invoke()
        {
            ResumeAccess ResumeAccess = new ResumeAccess();
            ResumeAccess.Resume = Resume;
            ResumeAccess.Delete();
        }
    }
}
