/*
 * Runs the company stored procedures. Each method reads the Company property, which the caller
 * sets, and writes the procedure name into the inherited StoredProcedureName. It then packs the
 * needed fields into SqlParameter objects and hands them to a new DataBaseHelper. The read methods
 * return the DataSet from DataBaseHelper.Run. Update goes through RunScalar and keeps nothing it
 * returns. Delete sets the parameters on the helper and calls its parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class CompanyAccess:DataAccessBase
    {
        /// <summary>
        /// Input for every method. Each method reads from it while building parameters, so leaving
        /// it null throws NullReferenceException before any procedure runs.
        /// </summary>
        public Company Company { get; set; }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Companys_Select.ToString();

            // Only IsMaster is sent as a filter. CompanyID and all other fields of Company are
            // ignored by this listing.
            SqlParameter[] spm = { new SqlParameter("@IsMaster", Company.IsMaster) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Company_Update.ToString();

            // The address values are read through Company.Address, so Update needs both Company
            // and its Address to be non-null. Each parameter is bound by name, so a renamed field
            // must match the name the procedure declares.
            SqlParameter[] spm = { new SqlParameter("@CompanyID", Company.CompanyID),
                                   new SqlParameter("@CompanyName", Company.CompanyName),
                                   new SqlParameter("@CompanyForeignName", Company.CompanyForeignName),
                                   new SqlParameter("@AddressID" , Company.Address.AddressID),
                                   new SqlParameter("@AddressLine", Company.Address.AddressLine),
                                   new SqlParameter("@ForeignAddressLine", Company.Address.ForeignAddressLine),
                                   new SqlParameter("@City", Company.Address.City),
                                   new SqlParameter("@State", Company.Address.State),
                                   new SqlParameter("@Country", Company.Address.Country),
                                   new SqlParameter("@PostalCode", Company.Address.PostalCode),
                                   new SqlParameter("@Phone", Company.Phone),
                                   new SqlParameter("@Fax", Company.Fax),
                                   new SqlParameter("@TaxpayerID", Company.TaxpayerID ),
                                   new SqlParameter("@DepositBank", Company.DepositBank ),
                                   new SqlParameter("@AccountNumber", Company.AccountNumber ),
                                   new SqlParameter("@Website", Company.Website ),
                                   new SqlParameter("@EMail", Company.EMail ),
                                   new SqlParameter("@IsMaster", Company.IsMaster)
             };
            
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is not stored, and Update returns nothing to its caller.
            db.RunScalar(ConnectionString, spm);
                
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Company_Select.ToString();

            // Fetches one company by its ID only. The other fields of Company may be left unset
            // for this call.
            SqlParameter[] spm = { new SqlParameter("@CompanyID", Company.CompanyID)};

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public void Delete() 
        {
            StoredProcedureName = StoredProcedure.Name.Company_Delete.ToString();

            SqlParameter[] spm = { new SqlParameter("@CompanyID", Company.CompanyID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // Unlike the read methods, the parameters are attached through the Parameters
            // property, and Run is called without this class's ConnectionString. Which connection
            // is used is therefore decided inside DataBaseHelper.
            db.Parameters = spm;
            db.Run();
        }
    }
}
