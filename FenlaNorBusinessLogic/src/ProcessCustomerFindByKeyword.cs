/*
 * Searches customers by keyword. Invoke passes Customer to CustomerAccess, stores the DataSet from
 * GetByKeyword in ResultSet, and sets IsFound when its first table has any row. Nothing is copied
 * back into Customer; callers read the matches from ResultSet.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCustomerFindByKeyword : IBusinessLogic
    {
        public FenlaNor.Common.Customer Customer { get; set; }
        public DataSet ResultSet { get; set; }
        public ProcessCustomerFindByKeyword() 
        {
        }
        public bool IsFound { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.CustomerAccess access = new FenlaNor.DataAccess.Entity.CustomerAccess();
            access.Customer = this.Customer;
            ResultSet = access.GetByKeyword();
            IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
        }
    }
}
