/*
 * Fetches roles through the role access's GetsByEndUserID, using RoleMember as input. The rows are
 * exposed as a DataSet with a found flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessRolesFindByEndUserID : IBusinessLogic
    {
        public RoleMember RoleMember { get; set; }

        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessRolesFindByEndUserID()
        {
        }

        public void Invoke()

        {
            RoleAccess roleAccess = new RoleAccess();
            roleAccess.RoleMember = RoleMember;
            ResultSet = roleAccess.GetsByEndUserID();
            if (ResultSet != null)
            {
                // True only for a non-null DataSet whose first table has rows.
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
