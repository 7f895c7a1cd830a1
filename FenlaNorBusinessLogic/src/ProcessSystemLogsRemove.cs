/*
 * Deletes system logs through SystemLogAccess.Delete, passing only dtEndTime. If the caller never
 * sets it, DateTime's default value is what reaches the access class.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSystemLogsRemove : IBusinessLogic
    {
        public DateTime dtEndTime { get; set; }

        public ProcessSystemLogsRemove()
        {

        }

        public void Invoke()
        {
            SystemLogAccess SystemLogAccess = new SystemLogAccess();
            SystemLogAccess.dtEndTime = this.dtEndTime;
            SystemLogAccess.Delete();
        }
    }
}
