/*
 * Lists the members of a workgroup by handing the caller's WorkgroupMember to the data-access
 * object's GetByWorkgroupID and keeps the DataSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkgroupMemberFind : IBusinessLogic
    {
        public WorkgroupMember WorkgroupMember { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsWorkgroupMemberFound { get; set; }

        public ProcessWorkgroupMemberFind()
        {
        }

        public void Invoke() 
        {
            WorkgroupMemberAccess da = new WorkgroupMemberAccess();

            da.WorkgroupMember = this.WorkgroupMember;

            this.ResultSet = da.GetByWorkgroupID();

            // IsWorkgroupMemberFound reflects only the first table: any row makes it true and no
            // rows make it false.
            if (this.ResultSet.Tables[0].Rows.Count == 0)
            {
                this.IsWorkgroupMemberFound = false;
            }
            else
            {
                this.IsWorkgroupMemberFound = true;
            }
        }
    }
}
