/*
 * Lists office supplies. Invoke passes OfficeSupplies to OfficeSuppliesAccess, runs Gets and
 * stores the DataSet in ResultSet. IsFound is true when the first table has rows, and false for an
 * empty table or a null DataSet. No row is copied into OfficeSupplies.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessOfficeSuppliesFind : IBusinessLogic
    {
        public FenlaNor.Common.OfficeSupplies OfficeSupplies { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessOfficeSuppliesFind() { }


        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.OfficeSuppliesAccess access = new FenlaNor.DataAccess.Entity.OfficeSuppliesAccess();
            access.OfficeSupplies = this.OfficeSupplies;

            ResultSet = access.Gets();

            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
