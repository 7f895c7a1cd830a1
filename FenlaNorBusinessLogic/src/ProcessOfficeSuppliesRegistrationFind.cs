/*
 * Loads one office-supplies registration together with related staff, department and supply
 * details. Invoke passes OfficeSuppliesRegistration to its access object and stores the DataSet
 * from Get in ResultSet. When the first table has a row, it spreads that one row across four
 * objects: the registration and the Staff, Department and OfficeSupplies properties. The caller
 * must set OfficeSuppliesRegistration before Invoke. IsFound is false for a null DataSet or an
 * empty first table.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessOfficeSuppliesRegistrationFind : IBusinessLogic
    {
        public FenlaNor.Common.OfficeSuppliesRegistration OfficeSuppliesRegistration { get; set; }

        public FenlaNor.Common.OfficeSupplies OfficeSupplies { get; set; }

        public FenlaNor.Common.Staff Staff { get; set; }
        public FenlaNor.Common.Department Department { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }

        /// <summary>
        /// Creates the three side objects so the found path can write into them.
        /// OfficeSuppliesRegistration is left null and must be supplied. If a caller sets one of
        /// these three to null, the found path throws NullReferenceException.
        /// </summary>
        public ProcessOfficeSuppliesRegistrationFind()
        {
            Staff = new FenlaNor.Common.Staff();
            Department = new FenlaNor.Common.Department();
            OfficeSupplies = new FenlaNor.Common.OfficeSupplies();
        }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.OfficeSuppliesRegistrationAccess access = new DataAccess.Entity.OfficeSuppliesRegistrationAccess();
            access.OfficeSuppliesRegistration = this.OfficeSuppliesRegistration;
            ResultSet = access.Get();

            if (ResultSet != null )
            {

                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;

                    DataRow row = ResultSet.Tables[0].Rows[0];
                    OfficeSuppliesRegistration.OfficeSuppliesRegistrationID = row["OfficeSuppliesRegistrationID"].ToString();
                    OfficeSuppliesRegistration.OfficeSuppliesID = row["OfficeSuppliesID"].ToString();
                    // RegistrationType goes through int.Parse and Quantity through decimal.Parse,
                    // both on the current culture. A DBNull column becomes an empty string and
                    // throws FormatException.
                    OfficeSuppliesRegistration.RegistrationType = int.Parse(row["RegistrationType"].ToString());
                    OfficeSuppliesRegistration.Applicant = row["Applicant"].ToString();
                    OfficeSuppliesRegistration.Quantity = decimal.Parse(row["Quantity"].ToString());

                    OfficeSuppliesRegistration.Remark = row["Remark"].ToString();
                    OfficeSuppliesRegistration.Creator = row["CreatorName"].ToString();
                    OfficeSuppliesRegistration.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    OfficeSuppliesRegistration.Modifier = row["ModifierName"].ToString();
                    OfficeSuppliesRegistration.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());

                    // Only the two name fields of Staff and the ID and name of Department are
                    // filled; their other members keep the constructor's defaults.
                    Staff.EmployeeName = row["EmployeeName"].ToString();
                    Staff.ForeignName = row["ForeignName"].ToString();

                    Department.DepartmentID = row["DepartmentID"].ToString();
                    Department.DepartmentName = row["DepartmentName"].ToString();


                    // Read from the same OfficeSuppliesID column as above, so the supply's ID
                    // equals the registration's OfficeSuppliesID.
                    OfficeSupplies.OfficeSuppliesID = row["OfficeSuppliesID"].ToString();
                    OfficeSupplies.OfficeSuppliesCode = row["OfficeSuppliesCode"].ToString();
                    OfficeSupplies.OfficeSuppliesName = row["OfficeSuppliesName"].ToString();
                    OfficeSupplies.SpecificationModel = row["SpecificationModel"].ToString();
                    OfficeSupplies.OfficeSuppliesCategory = row["OfficeSuppliesCategory"].ToString();
                    OfficeSupplies.Subclass = row["Subclass"].ToString();

                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
