/*
 * Checks end-user credentials and, on a match, fills in the user's profile. Invoke queries
 * EndUserAccess.GetByCodeAndPassword with the given EndUser and sets IsAuthenticated from the
 * first table. It then copies the first row into that same EndUser, along with newly built Address
 * and ContactInformation objects. Callers must read EndUser after Invoke, because an empty result
 * replaces it with null.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessEndUserLogin : IBusinessLogic
    {
        public EndUser EndUser { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsAuthenticated { get; set; }

        public ProcessEndUserLogin()
        {
        }

        public void Invoke()
        {
            EndUserAccess access = new EndUserAccess();
            access.EndUser = this.EndUser;
            // Whether the user is authenticated depends only on whether this query returns a row.
            this.ResultSet = access.GetByCodeAndPassword();
            Address address = new Address();
            ContactInformation contactInformation = new ContactInformation();
            Department department = new Department();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsAuthenticated = true;

                    // Only the first row is read; any further rows returned by the query are
                    // ignored.
                    address.AddressID = this.ResultSet.Tables[0].Rows[0]["AddressID"].ToString();
                    address.AddressLine = this.ResultSet.Tables[0].Rows[0]["AddressLine"].ToString();
                    address.ForeignAddressLine = this.ResultSet.Tables[0].Rows[0]["ForeignAddressLine"].ToString();
                    address.City = this.ResultSet.Tables[0].Rows[0]["City"].ToString();
                    address.State = this.ResultSet.Tables[0].Rows[0]["State"].ToString();
                    address.Country = this.ResultSet.Tables[0].Rows[0]["Country"].ToString();
                    address.PostalCode = this.ResultSet.Tables[0].Rows[0]["PostalCode"].ToString();

                    contactInformation.ContactInformationID = this.ResultSet.Tables[0].Rows[0]["ContactInformationID"].ToString();
                    contactInformation.Phone = this.ResultSet.Tables[0].Rows[0]["Phone"].ToString();
                    contactInformation.MobileTelephone = this.ResultSet.Tables[0].Rows[0]["MobileTelephone"].ToString();
                    contactInformation.Fax = this.ResultSet.Tables[0].Rows[0]["Fax"].ToString();
                    contactInformation.Email = this.ResultSet.Tables[0].Rows[0]["Email"].ToString();
                    contactInformation.IM = this.ResultSet.Tables[0].Rows[0]["IM"].ToString();
                    contactInformation.Microblog = this.ResultSet.Tables[0].Rows[0]["Microblog"].ToString();

                    department.DepartmentID = this.ResultSet.Tables[0].Rows[0]["DepartmentID"].ToString();
                    department.DepartmentName = this.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();

                    // EndUser is updated in place, so the caller's reference sees the stored ID,
                    // code, name and other fields, replacing the values it passed in.
                    this.EndUser.EndUserID = this.ResultSet.Tables[0].Rows[0]["EndUserId"].ToString();
                    this.EndUser.EndUserCode = this.ResultSet.Tables[0].Rows[0]["EndUserCode"].ToString();
                    this.EndUser.EndUserName = this.ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
                    this.EndUser.ForeignName = this.ResultSet.Tables[0].Rows[0]["ForeignName"].ToString();
                    // Gender, EndUserStatus and SystemPreset are parsed. An empty or non-numeric
                    // cell throws a FormatException and leaves EndUser partly updated.
                    this.EndUser.Gender = Int16.Parse(this.ResultSet.Tables[0].Rows[0]["Gender"].ToString());
                    // The new Address and ContactInformation objects replace whatever EndUser held
                    // before, rather than being filled in place.
                    this.EndUser.Address = address;
                    this.EndUser.ContactInformation = contactInformation;
                    this.EndUser.Password = this.ResultSet.Tables[0].Rows[0]["Password"].ToString();
                    this.EndUser.EndUserStatus = int.Parse(this.ResultSet.Tables[0].Rows[0]["EndUserStatus"].ToString());
                    this.EndUser.SystemPreset = bool.Parse(this.ResultSet.Tables[0].Rows[0]["SystemPreset"].ToString());
                }
                else
                {
                    this.IsAuthenticated = false;
                    // No matching row clears EndUser, so reading this property afterwards gives
                    // null instead of the object that was supplied.
                    this.EndUser = null;
                }
            }
            else
            {
                // A null result set leaves EndUser unchanged, unlike the empty-table case above.
                // IsAuthenticated is therefore the value to check.
                this.IsAuthenticated = false;
            }
        }
    }
}
