/*
 * Saves changes to a permission table by passing the caller's PermissionTable to
 * PermissionTableAccess.Update; Invoke returns nothing and sets no flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改权限表
    public class ProcessPermissionTableModify:IBusinessLogic
    {
        public PermissionTable PermissionTable
        {
            get;
            set;
        }

        public void Invoke()
        {
            PermissionTableAccess pt = new PermissionTableAccess();
            pt.PermissionTable = this.PermissionTable;
            pt.Update();
        }
    }
}
