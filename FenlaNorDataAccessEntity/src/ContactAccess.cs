/*
 * Runs the contact stored procedures, using the Contact property as the only input. Each public
 * method reads Contact, builds SqlParameter values from it, overwrites the inherited
 * StoredProcedureName and passes that name to a new DataBaseHelper, which runs against the
 * inherited ConnectionString. Update also reads Contact.Address and Contact.ContactInformation, so
 * both must be non-null as well. Get and Gets return the helper's DataSet, while Update and Delete
 * return nothing. Besides Contact, the instance keeps only the last procedure name it wrote.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 联系人信息的数据库访问类。
    /// </summary>
    public class ContactAccess : DataAccessBase
    {
        /// <summary>
        /// Holds the record that every method reads. If it is null, each method throws
        /// NullReferenceException while building its parameters, before any database call.
        /// </summary>
        public Contact Contact
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ContactAccess()
        {
        }

        /// <summary>
        /// 修改数据。
        /// </summary>
        public void Update()
        {
            // Written first so the helper built below gets the update procedure's name. The value
            // stays on the instance after the call returns.
            StoredProcedureName = StoredProcedure.Name.Contact_Update.ToString();

            // Sends 31 named values in one call: the contact's own columns, then the address
            // columns, then the contact-information columns. Each parameter's database type is
            // inferred from the runtime type of its value. A parameter whose value is C# null,
            // rather than DBNull.Value, is not sent, so the procedure falls back to its default or
            // fails.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ContactID", Contact.ContactID),
                new SqlParameter("@ContactName", Contact.ContactName),
                new SqlParameter("@ContactForeignName", Contact.ContactForeignName),
                new SqlParameter("@Gender", Contact.Gender),
                new SqlParameter("@CustomerID", Contact.CustomerID),
                new SqlParameter("@AddressID", Contact.Address.AddressID),
                new SqlParameter("@ContactInformationID", Contact.ContactInformation.ContactInformationID),
                new SqlParameter("@Active", Contact.Active),
                new SqlParameter("@Department", Contact.Department),
                new SqlParameter("@Position", Contact.Position),
                new SqlParameter("@Birthday", Contact.birthday),
                new SqlParameter("@OfficePhone", Contact.OfficePhone),
                new SqlParameter("@Remark", Contact.Remark),
                new SqlParameter("@CustomValue1", Contact.CustomValue1),
                new SqlParameter("@CustomValue2", Contact.CustomValue2),
                new SqlParameter("@CustomValue3", Contact.CustomValue3),
                new SqlParameter("@CustomValue4", Contact.CustomValue4),
                new SqlParameter("@CustomValue5", Contact.CustomValue5),
                new SqlParameter("@CustomValue6", Contact.CustomValue6),
                new SqlParameter("@CustomValue7", Contact.CustomValue7),
                new SqlParameter("@CustomValue8", Contact.CustomValue8),
                new SqlParameter("@CustomValue9", Contact.CustomValue9),
                new SqlParameter("@CustomValue10", Contact.CustomValue10),

                new SqlParameter("@AddressLine", Contact.Address.AddressLine),
                new SqlParameter("@ForeignAddressLine", Contact.Address.ForeignAddressLine),
                
                new SqlParameter("@Phone", Contact.ContactInformation.Phone),
                new SqlParameter("@MobileTelephone", Contact.ContactInformation.MobileTelephone),
                new SqlParameter("@Fax", Contact.ContactInformation.Fax),
                new SqlParameter("@Email", Contact.ContactInformation.Email),
                new SqlParameter("@IM", Contact.ContactInformation.IM),
                new SqlParameter("@Microblog", Contact.ContactInformation.Microblog)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Whatever RunScalar returns is discarded, so the caller gets no ID or count back from
            // the update.
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Contact_Select.ToString();

            // Only ContactID is sent, so the result depends on that one key.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ContactID", Contact.ContactID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns>返回数据集。</returns>
        public DataSet Gets()
        {
            // Lists by the owning CustomerID; Contact.ContactID is not sent here.
            StoredProcedureName = StoredProcedure.Name.Contacts_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@CustomerID", Contact.CustomerID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 删除一条或多条记录，多条记录间用英文半角逗号进行分隔。
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Contact_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ContactID",Contact.ContactID)
                   };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike Get, Gets and Update, this method attaches the parameters through the
            // helper's Parameters property and calls Run with no connection string argument.
            dbHelper.Parameters = parameters;
            dbHelper.Run();
        }
    }
}
