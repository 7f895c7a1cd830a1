/*
 * Fetches menu resources by passing Resource to ResourceAccess.Gets, then keeps the DataSet and
 * sets IsFound.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有菜单
    public class ProcessResourcesFind:IBusinessLogic
    {
        public Resource Resource
        {
            get;
            set;
        }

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
            ResourceAccess ra = new ResourceAccess();

            ra.Resource = this.Resource;
            ResultSet = ra.Gets();
            // IsFound is false when no DataSet comes back or its first table is empty, and true
            // for any row count above zero.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
