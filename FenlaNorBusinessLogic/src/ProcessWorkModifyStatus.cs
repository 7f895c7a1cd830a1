/*
 * Passes Work and WorkStep together to the work access's UpdateStatus, both exactly as set by the
 * caller; nothing is returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkModifyStatus:IBusinessLogic
    {
        public Work Work { get; set; }
        public WorkStep WorkStep { get; set; }
        public ProcessWorkModifyStatus()
        {
        }

        public void Invoke()
        {
            WorkAccess workAccess = new WorkAccess();
            workAccess.Work = Work;
            workAccess.WorkStep = WorkStep;
            workAccess.UpdateStatus();
        }
    }
}
