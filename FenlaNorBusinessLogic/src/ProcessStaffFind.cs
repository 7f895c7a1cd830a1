/*
 * Looks up one staff member through StaffAccess.Get and, on a hit, overwrites the caller's Staff
 * with the first row's columns. Staff must be set before Invoke because it is both the search
 * input and the output. Text columns are copied with ToString, numeric and date columns are parsed
 * from their text, and the entry, regularization and departure dates are checked for empty text
 * first. A null DataSet or an empty first table gives IsFound false and leaves Staff as it was.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一个指定的员工。
    /// </summary>
    public class ProcessStaffFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的员工。
        /// </summary>
        public Staff Staff { get; set; }

        /// <summary>
        /// 获取或设置查询结果。
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }


        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessStaffFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            StaffAccess access = new StaffAccess();
            access.Staff = Staff;
            ResultSet = access.Get();

            if (ResultSet != null)
            {
                // Only row 0 is read, so any further rows are ignored.
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    Staff.StaffID = row["StaffID"].ToString();
                    Staff.StaffCode = row["StaffCode"].ToString();
                    Staff.EmployeeName = row["EmployeeName"].ToString();
                    Staff.ForeignName = row["ForeignName"].ToString();
                    // Gender and EmployeeStatus go through Int32.Parse, so a DBNull column (empty
                    // text) throws FormatException.
                    Staff.Gender = Int32.Parse(row["Gender"].ToString());
                    Staff.Hometown = row["Hometown"].ToString();
                    // Birthday, CreateTime and ModifyTime are parsed without an empty check,
                    // unlike the three guarded dates below.
                    Staff.Birthday = DateTime.Parse(row["Birthday"].ToString());
                    Staff.AccountAddress = row["AccountAddress"].ToString();
                    Staff.ResidentialAddress = row["ResidentialAddress"].ToString();
                    Staff.Education = row["Education"].ToString();
                    Staff.MaritalStatus = row["MaritalStatus"].ToString();
                    Staff.PoliticalAffiliation = row["PoliticalAffiliation"].ToString();
                    Staff.Title = row["Title"].ToString();
                    Staff.IDNumber = row["IDNumber"].ToString();
                    Staff.DepartmentID = row["DepartmentID"].ToString();
                    Staff.Position = row["Position"].ToString();
                    // A DBNull column prints as empty text, so this check keeps a missing date
                    // away from DateTime.Parse, which would throw on empty input.
                    if (string.IsNullOrEmpty(row["EntryDate"].ToString()))
                    {
                        Staff.EntryDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
                    }
                    else
                    {
                        Staff.EntryDate = DateTime.Parse(row["EntryDate"].ToString());
                    }
                    if (string.IsNullOrEmpty(row["RegularizedDate"].ToString()))
                    {
                        Staff.RegularizedDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
                    }
                    else
                    {
                        Staff.RegularizedDate = DateTime.Parse(row["RegularizedDate"].ToString());
                    }
                    Staff.EmployeeStatus = Int32.Parse(row["EmployeeStatus"].ToString());
                    if (string.IsNullOrEmpty(row["DepartureDate"].ToString()))
                    {
                        Staff.DepartureDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
                    }
                    else
                    {
                        Staff.DepartureDate = DateTime.Parse(row["DepartureDate"].ToString());
                    }
                    Staff.Remark = row["Remark"].ToString();
                    Staff.CustomValue1 = row["CustomValue1"].ToString();
                    Staff.CustomValue2 = row["CustomValue2"].ToString();
                    Staff.CustomValue3 = row["CustomValue3"].ToString();
                    Staff.CustomValue4 = row["CustomValue4"].ToString();
                    Staff.CustomValue5 = row["CustomValue5"].ToString();
                    Staff.CustomValue6 = row["CustomValue6"].ToString();
                    // Creator and Modifier take the joined name columns (CreatorName,
                    // ModifierName).
                    Staff.Creator = row["CreatorName"].ToString();
                    Staff.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    Staff.Modifier = row["ModifierName"].ToString();
                    Staff.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                    // SalarySchemeID stays text, so an empty column gives an empty ID.
                    Staff.SalarySchemeID = row["SalarySchemeID"].ToString();
                }

            }
            else
            {
                IsFound = false;
            }
        }
        #endregion
    }
}
