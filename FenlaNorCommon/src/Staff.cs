using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Staff
    /// </summary>
    public class Staff
    {
        /// <summary>
        /// Employee status (values as Constants.STATUS_*)
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// On the staff
            /// </summary>
            Formal = Constants.STATUS_NORMAL,

            /// <summary>
            /// Left the company
            /// </summary>
            Leave = Constants.STATUS_LEAVE
        }

        /// <summary>
        /// Account Address
        /// </summary>
        public string AccountAddress { get; set; }

        /// <summary>
        /// Birthday
        /// </summary>
        public DateTime Birthday { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Custom Value1
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Custom Value2
        /// </summary>
        public string CustomValue2 { get; set; }

        /// <summary>
        /// Custom Value3
        /// </summary>
        public string CustomValue3 { get; set; }

        /// <summary>
        /// Custom Value4
        /// </summary>
        public string CustomValue4 { get; set; }

        /// <summary>
        /// Custom Value5
        /// </summary>
        public string CustomValue5 { get; set; }

        /// <summary>
        /// Custom Value6
        /// </summary>
        public string CustomValue6 { get; set; }

        /// <summary>
        /// Department ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// Departure Date
        /// </summary>
        public DateTime DepartureDate { get; set; }

        /// <summary>
        /// Education
        /// </summary>
        public string Education { get; set; }

        /// <summary>
        /// Employee Name
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Employee Status
        /// </summary>
        public int EmployeeStatus { get; set; }

        /// <summary>
        /// Entry Date
        /// </summary>
        public DateTime EntryDate { get; set; }

        /// <summary>
        /// Foreign Name
        /// </summary>
        public string ForeignName { get; set; }

        /// <summary>
        /// Gender
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// Hometown
        /// </summary>
        public string Hometown { get; set; }

        /// <summary>
        /// ID Number
        /// </summary>
        public string IDNumber { get; set; }

        /// <summary>
        /// Marital Status
        /// </summary>
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Political Affiliation
        /// </summary>
        public string PoliticalAffiliation { get; set; }

        /// <summary>
        /// Position
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Regularized Date
        /// </summary>
        public DateTime RegularizedDate { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Residential Address
        /// </summary>
        public string ResidentialAddress { get; set; }

        /// <summary>
        /// Salary Scheme ID
        /// </summary>
        public string SalarySchemeID { get; set; }

        /// <summary>
        /// Staff Code
        /// </summary>
        public string StaffCode { get; set; }

        /// <summary>
        /// Staff ID
        /// </summary>
        public string StaffID { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }
    }
}
