/*
 * Reads and writes customer records in SQL Server, calling one stored procedure per operation.
 * Each method sets the inherited StoredProcedureName from a member of the StoredProcedure.Name
 * enum. It builds a parameter array from the Customer property, plus Keyword or MergedCustomerID
 * where needed, and hands both to a fresh DataBaseHelper. Callers must assign Customer before
 * every method except GetAll and GetRecent. Update, Merger and GetSimilar also read
 * Customer.Address and Customer.ContactInformation, so those must be non-null or building the
 * array throws. Queries return the helper's DataSet, while writes discard any result.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using Microsoft.ApplicationBlocks.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// Customer Access class for SqlServer
    /// </summary>
    public class CustomerAccess : DataAccessBase
    {
        #region Properties

        /// <summary>
        /// Supplies every parameter value except Keyword and MergedCustomerID. If it is null, each
        /// parameterised method throws while building its array, before any database call is made.
        /// </summary>
        public Customer Customer { get; set; }

        public string Keyword { get; set; }

        /// <summary>
        /// Read only by Merger, which sends it as the last entry after the customer fields that are
        /// kept.
        /// </summary>
        public string MergedCustomerID { get; set; }

        #endregion

        #region Constructors



        /// <summary>
        /// Default constructor
        /// </summary>
        public CustomerAccess()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Update a Customer
        /// </summary>
        public void Update()
        {
            // The enum member's name becomes the procedure name. It is also stored on this
            // instance, so after any call StoredProcedureName holds the name of the last operation
            // run.
            StoredProcedureName = StoredProcedure.Name.Customer_Update.ToString();

            // Sends the whole customer row, including the nested address and contact records and
            // their IDs, in a single call. The array goes through DataBaseHelper.Run or RunScalar
            // with a connection string. Those call the SqlHelper overload that takes a procedure
            // name and values, which binds values to the procedure's parameters by position, not
            // by name. This order and count must therefore match the procedure's declared
            // parameter list.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerID", this.Customer.CustomerID),
				new SqlParameter("@CustomerCode",this.Customer.CustomerCode),
				new SqlParameter("@CustomerName",this.Customer.CustomerName),				
				new SqlParameter("@NameAbbreviation",this.Customer.NameAbbreviation),
				new SqlParameter("@CustomerTypeID",this.Customer.CustomerTypeID),
				new SqlParameter("@CustomerClassID",this.Customer.CustomerClassID),
				new SqlParameter("@SupplierTypeID",this.Customer.SupplierTypeID),
				new SqlParameter("@CustomerNature",this.Customer.CustomerNature),
				new SqlParameter("@AddressID",this.Customer.Address.AddressID),
				new SqlParameter("@AddressLine",this.Customer.Address.AddressLine),
				new SqlParameter("@ForeignAddressLine",this.Customer.Address.ForeignAddressLine),
				new SqlParameter("@City",this.Customer.Address.City),
				new SqlParameter("@State",this.Customer.Address.State),
				new SqlParameter("@Country",this.Customer.Address.Country),
				new SqlParameter("@PostalCode",this.Customer.Address.PostalCode),
				new SqlParameter("@ContactInformationID",this.Customer.ContactInformation.ContactInformationID),
				new SqlParameter("@Phone",this.Customer.ContactInformation.Phone),
				new SqlParameter("@MobileTelephone",this.Customer.ContactInformation.MobileTelephone),
				new SqlParameter("@Fax",this.Customer.ContactInformation.Fax),
				new SqlParameter("@Email",this.Customer.ContactInformation.Email),
                new SqlParameter("@IM",this.Customer.ContactInformation.IM),
                new SqlParameter("@Microblog",this.Customer.ContactInformation.Microblog),
                new SqlParameter("@Industry",this.Customer.Industry),
				new SqlParameter("@PrimaryContact",this.Customer.PrimaryContact),				
                new SqlParameter("@TaxpayerID",this.Customer.TaxpayerID),
                new SqlParameter("@InvoiceType",this.Customer.InvoiceType),
                new SqlParameter("@Businesslicense",this.Customer.Businesslicense),
                new SqlParameter("@DepositBank",this.Customer.DepositBank),
                new SqlParameter("@AccountNumber",this.Customer.AccountNumber),
				new SqlParameter("@WebSite",this.Customer.WebSite),
				new SqlParameter("@IsClient",this.Customer.IsClient),
				new SqlParameter("@IsSupplier",this.Customer.IsSupplier),
                new SqlParameter("@CustomerSource", this.Customer.CustomerSource),
				new SqlParameter("@Remark", this.Customer.Remark),
                new SqlParameter("@Creator", this.Customer.Creator),
                new SqlParameter("@CreateTime", this.Customer.CreateTime),
                new SqlParameter("@Modifier",this.Customer.Modifier),
                new SqlParameter("@ModifyTime",this.Customer.ModifyTime),           
				new SqlParameter("@PayerName",this.Customer.PayerName),
				new SqlParameter("@RegisteredCapital", this.Customer.RegisteredCapital),
				new SqlParameter("@LegalRepresentative", this.Customer.LegalRepresentative),
				new SqlParameter("@CompanyType", this.Customer.CompanyType),
				new SqlParameter("@Business", this.Customer.Business),				
				new SqlParameter("@CustomValue1", this.Customer.CustomValue1),
				new SqlParameter("@CustomValue2", this.Customer.CustomValue2),
                new SqlParameter("@CustomValue3", this.Customer.CustomValue3),                
                new SqlParameter("@CustomValue4", this.Customer.CustomValue4),
                new SqlParameter("@CustomValue5", this.Customer.CustomValue5),
                new SqlParameter("@CustomValue6", this.Customer.CustomValue6),
                new SqlParameter("@CustomValue7", this.Customer.CustomValue7),
                new SqlParameter("@CustomValue8", this.Customer.CustomValue8),
                new SqlParameter("@CustomValue9", this.Customer.CustomValue9),
                new SqlParameter("@CustomValue10", this.Customer.CustomValue10)
            };

            // A new helper per call means no parameters or procedure name carry over from a
            // previous method on this instance.
            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // RunScalar is used only to execute the procedure; the first cell it returns is thrown
            // away.
            dataBaseHelper.RunScalar(ConnectionString, paramArray);
        }

        /// <summary>
        /// Merge a Customer
        /// </summary>
        public void Merger()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Merger.ToString();

            // Carries a subset of customer fields, the full address and contact blocks, and
            // finally MergedCustomerID. Values bind by position, so any entry added or moved here
            // has to mirror the procedure's parameter order.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerID", this.Customer.CustomerID),
				new SqlParameter("@NameAbbreviation",this.Customer.NameAbbreviation),
                new SqlParameter("@TaxpayerID",this.Customer.TaxpayerID),
                new SqlParameter("@Businesslicense",this.Customer.Businesslicense),
                new SqlParameter("@DepositBank",this.Customer.DepositBank),
                new SqlParameter("@AccountNumber",this.Customer.AccountNumber),
				new SqlParameter("@WebSite",this.Customer.WebSite),
                new SqlParameter("@CustomerSource", this.Customer.CustomerSource),
				new SqlParameter("@Remark", this.Customer.Remark),
				new SqlParameter("@PayerName",this.Customer.PayerName),
				new SqlParameter("@RegisteredCapital", this.Customer.RegisteredCapital),
				new SqlParameter("@LegalRepresentative", this.Customer.LegalRepresentative),
				new SqlParameter("@CompanyType", this.Customer.CompanyType),
				new SqlParameter("@Business", this.Customer.Business),				
				new SqlParameter("@CustomValue1", this.Customer.CustomValue1),
				new SqlParameter("@CustomValue2", this.Customer.CustomValue2),
                new SqlParameter("@CustomValue3", this.Customer.CustomValue3),                
                new SqlParameter("@CustomValue4", this.Customer.CustomValue4),
                new SqlParameter("@CustomValue5", this.Customer.CustomValue5),
                new SqlParameter("@CustomValue6", this.Customer.CustomValue6),
                new SqlParameter("@CustomValue7", this.Customer.CustomValue7),
                new SqlParameter("@CustomValue8", this.Customer.CustomValue8),
                new SqlParameter("@CustomValue9", this.Customer.CustomValue9),
                new SqlParameter("@CustomValue10", this.Customer.CustomValue10),
                new SqlParameter("@AddressID",this.Customer.Address.AddressID),
				new SqlParameter("@AddressLine",this.Customer.Address.AddressLine),
				new SqlParameter("@ForeignAddressLine",this.Customer.Address.ForeignAddressLine),
				new SqlParameter("@City",this.Customer.Address.City),
				new SqlParameter("@State",this.Customer.Address.State),
				new SqlParameter("@Country",this.Customer.Address.Country),
				new SqlParameter("@PostalCode",this.Customer.Address.PostalCode),
				new SqlParameter("@ContactInformationID",this.Customer.ContactInformation.ContactInformationID),
				new SqlParameter("@Phone",this.Customer.ContactInformation.Phone),
				new SqlParameter("@MobileTelephone",this.Customer.ContactInformation.MobileTelephone),
				new SqlParameter("@Fax",this.Customer.ContactInformation.Fax),
				new SqlParameter("@Email",this.Customer.ContactInformation.Email),
                new SqlParameter("@IM",this.Customer.ContactInformation.IM),
                new SqlParameter("@Microblog",this.Customer.ContactInformation.Microblog),
                new SqlParameter("@MergedCustomerID",this.MergedCustomerID)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // As in Update, the scalar result is discarded, so the caller learns nothing about the
            // outcome except through an exception.
            dataBaseHelper.RunScalar(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select a Customers
        /// </summary>
        /// <returns></returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select.ToString();

            // Combines the type IDs and the client and supplier flags from Customer with the
            // separate Keyword property, so the caller sets both before calling.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerTypeID", this.Customer.CustomerTypeID ),
                new SqlParameter("@SupplierTypeID", this.Customer.SupplierTypeID ),
                new SqlParameter("@IsClient", this.Customer.IsClient),
                new SqlParameter("@IsSupplier", this.Customer.IsSupplier),      
                new SqlParameter("@Keyword", this.Keyword)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // Returns the DataSet the procedure produces, holding whatever result tables it
            // yields.
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select similar Customers
        /// </summary>
        /// <returns></returns>
        public DataSet GetSimilar()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_SelectSimilar.ToString();

            // Ten values are sent in this fixed order: ID, name, phone, fax, web site, address
            // line, payer name, taxpayer ID, business license and account number. Positional
            // binding makes that order what the procedure receives.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@", this.Customer.CustomerID),
                new SqlParameter("@", this.Customer.CustomerName),
                new SqlParameter("@", this.Customer.ContactInformation.Phone),
                new SqlParameter("@", this.Customer.ContactInformation.Fax),      
                new SqlParameter("@", this.Customer.WebSite),
                 new SqlParameter("@", this.Customer.Address.AddressLine),
                 new SqlParameter("@", this.Customer.PayerName),
                  new SqlParameter("@", this.Customer.TaxpayerID),
                   new SqlParameter("@", this.Customer.Businesslicense),
                    new SqlParameter("@", this.Customer.AccountNumber)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select a Customers by Keyword 
        /// </summary>
        /// <returns></returns>
        public DataSet GetByKeyword()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select_byKeyword.ToString();

            // The search text comes from Customer.CustomerName, so a caller puts the keyword into
            // the name field before calling.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@Keyword", this.Customer.CustomerName),
                new SqlParameter("@IsClient", this.Customer.IsClient),
                new SqlParameter("@IsSupplier", this.Customer.IsSupplier)     
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Needs no Customer. It runs the procedure with no parameters through the helper overload
        /// that takes only a connection string.
        /// </summary>
        public DataSet GetAll()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select_All.ToString();

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString);
        }

        /// <summary>
        /// Also parameterless and independent of Customer; the local only holds the DataSet until
        /// it is returned.
        /// </summary>
        public DataSet GetRecent()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Recent_Select.ToString();

            DataSet ds;
            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            ds = dataBaseHelper.Run(ConnectionString);
            return ds;
        }

        /// <summary>
        /// Select a Customers by code
        /// </summary>
        /// <returns></returns>
        public DataSet GetByCode()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select_byCode.ToString();

            // Only CustomerCode is read, so other Customer fields may stay unset.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerCode", this.Customer.CustomerCode)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        public DataSet GetByName()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select_byName.ToString();

            // Only CustomerName is read; how the name is matched is left to the procedure.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerName", this.Customer.CustomerName)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select a Customer by id
        /// </summary>
        /// <returns></returns>
        public DataSet GetByID()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Select_byID.ToString();

            // Only CustomerID is read, so a Customer carrying just its ID is enough.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerID", this.Customer.CustomerID)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

         /// <summary>
        /// Delete a Customer
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Customer_Delete.ToString();

            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@CustomerID", this.Customer.CustomerID)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);

            // Unlike the other methods, the parameters are placed on the helper and the
            // parameterless Run is used. Run passes them to the SqlHelper overload taking a
            // CommandType, which binds them by name. It also reads the helper's own
            // ConnectionString property rather than this instance's.
            dataBaseHelper.Parameters = paramArray;
            // Executes as a non-query, so nothing is returned to the caller.
            dataBaseHelper.Run();
        }
        #endregion
    }
}
