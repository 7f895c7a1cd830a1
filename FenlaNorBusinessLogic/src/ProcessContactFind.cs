/*
 * Looks up one contact and fills it in place. Invoke picks the query from the keys already set on
 * Contact: a non-empty ContactID calls ContactAccess.Get, otherwise a non-empty CustomerID calls
 * Gets. With neither key set, no query runs and IsFound ends false. On a hit, the first row is
 * copied into Contact, Contact.Address and Contact.ContactInformation, and the customer's code and
 * name go to the separate CustomerCode and CustomerName properties.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessContactFind : IBusinessLogic
    {
        public FenlaNor.Common.Contact Contact { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        /// <summary>
        /// CustomerCode and CustomerName are filled only on the found path. A failed lookup does
        /// not reset them, so a reused instance keeps earlier values.
        /// </summary>
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ContactAccess access = new FenlaNor.DataAccess.Entity.ContactAccess();
            access.Contact = Contact;
            // ContactID takes priority: if both keys are set, only the ContactID lookup runs. For
            // example, ContactID "" with a CustomerID set goes to Gets.
            if (!string.IsNullOrEmpty(access.Contact.ContactID))
            {
                ResultSet = access.Get();
            }
            else if (!string.IsNullOrEmpty(access.Contact.CustomerID))
            {
                ResultSet = access.Gets();
            }
            else
            {
                // With neither key set, ResultSet is cleared rather than left holding a previous
                // result, and the null branch below reports IsFound false.
                ResultSet = null;
            }
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    // For a CustomerID search only the first row fills Contact; any others stay in
                    // ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    Contact.ContactID = row["ContactID"].ToString();
                    Contact.ContactName = row["ContactName"].ToString();
                    Contact.ContactForeignName = row["ContactForeignName"].ToString();
                    // Gender goes through int.Parse, Active through bool.Parse and Birthday
                    // through DateTime.Parse. A DBNull in any of these becomes an empty string and
                    // throws FormatException.
                    Contact.Gender = int.Parse(row["Gender"].ToString());
                    Contact.CustomerID = row["CustomerID"].ToString();
                    // Address and ContactInformation are written into, not replaced, so both must
                    // be non-null when a row is found. Their remaining fields are filled further
                    // down from the same row.
                    Contact.Address.AddressID = row["AddressID"].ToString();
                    Contact.ContactInformation.ContactInformationID = row["ContactInformationID"].ToString();
                    Contact.Active = bool.Parse(row["Active"].ToString());
                    Contact.Department = row["Department"].ToString();
                    Contact.Position = row["Position"].ToString();
                    Contact.birthday = DateTime.Parse(row["Birthday"].ToString());
                    Contact.OfficePhone = row["OfficePhone"].ToString();
                    Contact.Remark = row["Remark"].ToString();
                    Contact.CustomValue1 = row["CustomValue1"].ToString();
                    Contact.CustomValue2 = row["CustomValue2"].ToString();
                    Contact.CustomValue3 = row["CustomValue3"].ToString();
                    Contact.CustomValue4 = row["CustomValue4"].ToString();
                    Contact.CustomValue5 = row["CustomValue5"].ToString();
                    Contact.CustomValue6 = row["CustomValue6"].ToString();
                    Contact.CustomValue7 = row["CustomValue7"].ToString();
                    Contact.CustomValue8 = row["CustomValue8"].ToString();
                    Contact.CustomValue9 = row["CustomValue9"].ToString();
                    Contact.CustomValue10 = row["CustomValue10"].ToString();
                    CustomerCode = row["CustomerCode"].ToString();
                    CustomerName = row["CustomerName"].ToString();
                    Contact.Address.AddressLine = row["AddressLine"].ToString();
                    Contact.Address.ForeignAddressLine = row["ForeignAddressLine"].ToString();
                    Contact.ContactInformation.Phone = row["Phone"].ToString();
                    Contact.ContactInformation.MobileTelephone = row["MobileTelephone"].ToString();
                    Contact.ContactInformation.Fax = row["Fax"].ToString();
                    Contact.ContactInformation.Email = row["Email"].ToString();
                    Contact.ContactInformation.IM = row["IM"].ToString();
                    Contact.ContactInformation.Microblog = row["Microblog"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
