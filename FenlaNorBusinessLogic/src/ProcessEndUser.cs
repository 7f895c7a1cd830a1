/*
 * Holds two end-user operations that each wrap EndUserAccess. ProcessEndUserModify passes an
 * EndUser and a Role to the access object's Update. ProcessEndUserFind picks one lookup from
 * whichever identifier on EndUser is filled. It then copies the first returned row back into that
 * same EndUser, building fresh Address, ContactInformation and Department objects for it. After
 * Invoke the caller reads the result from EndUser and IsFound, and ResultSet keeps the raw rows.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改用户
    public class ProcessEndUserModify:IBusinessLogic
    {
        public EndUser EndUser
        {
            get;
            set;
        }

        public Role Role
        {
            get;
            set;
        }

        public void Invoke()
        {
            // Both EndUser and Role are handed to the access object before Update is called;
            // Invoke itself returns nothing and sets no flag.
            EndUserAccess eua = new EndUserAccess();
            eua.EndUser = this.EndUser;
            eua.Role = this.Role;
            eua.Update();
        }
    }

    //查询指定的用户
    public class ProcessEndUserFind:IBusinessLogic
    {
        public EndUser EndUser
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }

        public void Invoke()
        {
            EndUserAccess eua = new EndUserAccess();
            eua.EndUser = this.EndUser;

            // Lookup order matters: a non-empty EndUserID wins over EndUserCode, which wins over
            // Department.DepartmentID. For example, a user with code "A01" and a department set is
            // looked up by code. When ID and code are both empty, EndUser.Department must be
            // non-null, or reading DepartmentID throws.
            if (eua.EndUser.EndUserID != null && eua.EndUser.EndUserID != "")
                this.ResultSet = eua.GetByID();
            else if (eua.EndUser.EndUserCode != null && eua.EndUser.EndUserCode != "")
                this.ResultSet = eua.GetByCode();
            else if (eua.EndUser.Department.DepartmentID != null && eua.EndUser.Department.DepartmentID != "")
                this.ResultSet = eua.GetByDepartment();
            else
                this.ResultSet = null;

            // These objects replace the user's Address, ContactInformation and Department only on
            // a hit; on a miss they are simply discarded.
            Address address = new Address();
            ContactInformation contactInformation = new ContactInformation();
            Department department = new Department();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;
                    
                    // Only the first row is read, even when a department lookup returns several
                    // users.
                    address.AddressID = ResultSet.Tables[0].Rows[0]["AddressID"].ToString();
                    address.AddressLine = ResultSet.Tables[0].Rows[0]["AddressLine"].ToString();
                    address.ForeignAddressLine = ResultSet.Tables[0].Rows[0]["ForeignAddressLine"].ToString();
                    address.City = ResultSet.Tables[0].Rows[0]["City"].ToString();
                    address.State = ResultSet.Tables[0].Rows[0]["State"].ToString();
                    address.Country = ResultSet.Tables[0].Rows[0]["Country"].ToString();
                    address.PostalCode = ResultSet.Tables[0].Rows[0]["PostalCode"].ToString();

                    contactInformation.ContactInformationID = ResultSet.Tables[0].Rows[0]["ContactInformationID"].ToString();
                    contactInformation.Phone = ResultSet.Tables[0].Rows[0]["Phone"].ToString();
                    contactInformation.MobileTelephone = ResultSet.Tables[0].Rows[0]["MobileTelephone"].ToString();
                    contactInformation.Fax = ResultSet.Tables[0].Rows[0]["Fax"].ToString();
                    contactInformation.Email = ResultSet.Tables[0].Rows[0]["Email"].ToString();
                    contactInformation.IM = ResultSet.Tables[0].Rows[0]["IM"].ToString();
                    contactInformation.Microblog = ResultSet.Tables[0].Rows[0]["Microblog"].ToString();

                    department.DepartmentID = ResultSet.Tables[0].Rows[0]["DepartmentID"].ToString();
                    department.DepartmentName = ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();

                    this.EndUser.EndUserID = ResultSet.Tables[0].Rows[0]["EndUserId"].ToString();
                    this.EndUser.EndUserCode = ResultSet.Tables[0].Rows[0]["EndUserCode"].ToString();
                    this.EndUser.EndUserName = ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
                    this.EndUser.ForeignName = ResultSet.Tables[0].Rows[0]["ForeignName"].ToString();
                    // Gender, EndUserStatus, SystemPreset and CreateTime are parsed from text. A
                    // DBNull column becomes an empty string, and the parse then throws.
                    // SystemPreset must read as True or False.
                    this.EndUser.Gender = Int16.Parse(ResultSet.Tables[0].Rows[0]["Gender"].ToString());
                    this.EndUser.Address = address;
                    this.EndUser.ContactInformation = contactInformation;
                    this.EndUser.Password = ResultSet.Tables[0].Rows[0]["Password"].ToString();
                    this.EndUser.EndUserStatus = Int32.Parse(ResultSet.Tables[0].Rows[0]["EndUserStatus"].ToString());
                    this.EndUser.Department = department;
                    this.EndUser.SystemPreset = Boolean.Parse(ResultSet.Tables[0].Rows[0]["SystemPreset"].ToString());
                    this.EndUser.Avatar = ResultSet.Tables[0].Rows[0]["Avatar"].ToString();
                    this.EndUser.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                }
                else
                {
                    this.IsFound = false;
                    // On an empty result the caller's EndUser reference is replaced by null. The
                    // null-DataSet branch below instead leaves EndUser as it was.
                    this.EndUser = null;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
