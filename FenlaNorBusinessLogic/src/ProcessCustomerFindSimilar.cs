using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Finds the other customers that look like this one (same name, phone, fax, website, address,
    /// payer, taxpayer ID, licence or account) and reports whether any row came back.
    /// </summary>
    public class ProcessCustomerFindSimilar : IBusinessLogic
    {
        public FenlaNor.Common.Customer Customer { get; set; }
        public DataSet ResultSet { get; set; }
        public ProcessCustomerFindSimilar()
        {
        }
        public bool IsFound { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.CustomerAccess access = new FenlaNor.DataAccess.Entity.CustomerAccess();
            access.Customer = this.Customer;
            ResultSet = access.GetSimilar();
            IsFound = ResultSet != null && ResultSet.Tables.Count > 0 && ResultSet.Tables[0].Rows.Count > 0;
        }
    }
}
