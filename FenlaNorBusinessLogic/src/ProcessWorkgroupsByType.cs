/*
 * Lists workgroups through WorkgroupAccess.GetByType, handing over the caller's Workgroup, and
 * keeps the returned DataSet in ResultSet.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkgroupsByType : IBusinessLogic
    {
        public Workgroup Workgroup { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkgroupsByType()
        {
        }

        public void Invoke()
        {
            WorkgroupAccess WorkgroupAccess = new WorkgroupAccess();
            WorkgroupAccess.Workgroup = Workgroup;
            this.ResultSet = WorkgroupAccess.GetByType();
            
            if (this.ResultSet != null)
            {
                // IsFound is true only for a non-null DataSet whose first table has rows. Callers
                // read the groups themselves from ResultSet.
                IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
