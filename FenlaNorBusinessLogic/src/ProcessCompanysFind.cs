/*
 * Reads a company together with its address. Invoke passes the caller's Company to CompanyAccess,
 * runs Gets and stores the DataSet in ResultSet. If the first table is not empty, it copies the
 * first row into a fresh Address and into Company. The new Address replaces whatever
 * Company.Address held before. IsFound is false when the DataSet is null or its first table has no
 * rows.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCompanysFind : IBusinessLogic
    {
        public FenlaNor.Common.Company Company { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }
        public ProcessCompanysFind() { }
       
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.CompanyAccess access = new DataAccess.Entity.CompanyAccess();
            // Built before the lookup but attached to Company only on the found path; otherwise it
            // is dropped when Invoke returns.
            FenlaNor.Common.Address address = new FenlaNor.Common.Address();
            access.Company = this.Company;
            ResultSet = access.Gets();

            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                // Every column below comes from the first row only, even if Gets returns several;
                // the rest remain in ResultSet.
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    address.AddressID = ResultSet.Tables[0].Rows[0]["AddressID"].ToString();
                    address.AddressLine = ResultSet.Tables[0].Rows[0]["AddressLine"].ToString();
                    address.ForeignAddressLine = ResultSet.Tables[0].Rows[0]["ForeignAddressLine"].ToString();
                    address.City = ResultSet.Tables[0].Rows[0]["City"].ToString();
                    address.State = ResultSet.Tables[0].Rows[0]["State"].ToString();
                    address.Country = ResultSet.Tables[0].Rows[0]["Country"].ToString();
                    address.PostalCode = ResultSet.Tables[0].Rows[0]["PostalCode"].ToString();

                    Company.CompanyID = ResultSet.Tables[0].Rows[0]["CompanyID"].ToString();
                    Company.CompanyName = ResultSet.Tables[0].Rows[0]["CompanyName"].ToString();
                    Company.CompanyForeignName = ResultSet.Tables[0].Rows[0]["CompanyForeignName"].ToString();
                    Company.Address = address;
                    Company.Phone = ResultSet.Tables[0].Rows[0]["Phone"].ToString();
                    Company.Fax = ResultSet.Tables[0].Rows[0]["Fax"].ToString();
                    Company.TaxpayerID = ResultSet.Tables[0].Rows[0]["TaxpayerID"].ToString();
                    Company.DepositBank = ResultSet.Tables[0].Rows[0]["DepositBank"].ToString();
                    Company.AccountNumber = ResultSet.Tables[0].Rows[0]["AccountNumber"].ToString();
                    Company.Website = ResultSet.Tables[0].Rows[0]["Website"].ToString();
                    Company.EMail = ResultSet.Tables[0].Rows[0]["EMail"].ToString();
                    // bool.Parse needs the text True or False in any case. A DBNull IsMaster
                    // becomes an empty string and throws FormatException.
                    Company.IsMaster = bool.Parse(ResultSet.Tables[0].Rows[0]["IsMaster"].ToString());

                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
