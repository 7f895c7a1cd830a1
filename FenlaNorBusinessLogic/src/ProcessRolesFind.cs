/*
 * Loads all roles through RoleAccess.Gets with no filter. It exposes the DataSet and a flag that
 * is true only when the first table has at least one row; a null result counts as not found.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有角色
    public class ProcessRolesFind:IBusinessLogic
    {
        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }
        public void Invoke()
        {
            RoleAccess ra = new RoleAccess();
            ResultSet = ra.Gets();
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;
        }
    }
}
