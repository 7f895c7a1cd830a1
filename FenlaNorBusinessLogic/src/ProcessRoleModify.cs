/*
 * Passes the caller-set Role to a new role data-access object and calls Update to save its
 * changes.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessRoleModify : IBusinessLogic
    {
        public Role Role { get; set; }

        public ProcessRoleModify()
        {
        }

        public void Invoke() 
        {
            RoleAccess da = new RoleAccess();

            da.Role = this.Role;

            da.Update();
        }
    }
}
