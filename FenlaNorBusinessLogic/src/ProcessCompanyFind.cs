/*
 * Looks up one company through CompanyAccess.Get and, when the first table has at least one row,
 * copies that row's columns back into the caller's Company object, building a fresh Address from
 * the address columns. The caller sets Company with its search values, calls Invoke, then reads
 * IsFound, the filled Company and the raw ResultSet.
 */
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    /// <summary>
    /// Gets a company. 
    /// </summary>
    public class ProcessCompanyFind : IBusinessLogic {
        public Company Company {
            get;
            set;
        }

        public DataSet ResultSet {
            get;
            set;
        }

        public bool IsFound {
            get;
            set;
        }

        public ProcessCompanyFind() {
        }

        public void Invoke() {
            CompanyAccess companyAccess = new CompanyAccess();
            Address address = new Address();
            companyAccess.Company = this.Company;

            this.ResultSet = companyAccess.Get();

            // Only row 0 is read, and any further rows are ignored. Company must be non-null here,
            // because the found branch writes straight into it.
            if (ResultSet.Tables[0].Rows.Count != 0) {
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
                // bool.Parse accepts only True or False text, in any case, so any other value in
                // this column throws FormatException.
                Company.IsMaster = bool.Parse(ResultSet.Tables[0].Rows[0]["IsMaster"].ToString());
            } else {
                IsFound = false;
                // On no match the Company property is cleared, so callers must test IsFound before
                // touching Company. This branch does not alter the object they passed in.
                Company = null;
            }
        }     
    }
}
