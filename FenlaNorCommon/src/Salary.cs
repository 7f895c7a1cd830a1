using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Salary
    /// </summary>
    public class Salary
    {
        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Status
        /// </summary>
        public bool AuditStatus { get; set; }

        /// <summary>
        /// Audit Time
        /// </summary>
        public DateTime AuditTime { get; set; }

        /// <summary>
        /// Bank Statement ID
        /// </summary>
        public string BankStatementID { get; set; }

        /// <summary>
        /// CI01
        /// </summary>
        public decimal CI01 { get; set; }

        /// <summary>
        /// CI02
        /// </summary>
        public decimal CI02 { get; set; }

        /// <summary>
        /// CI03
        /// </summary>
        public decimal CI03 { get; set; }

        /// <summary>
        /// CI04
        /// </summary>
        public decimal CI04 { get; set; }

        /// <summary>
        /// CI05
        /// </summary>
        public decimal CI05 { get; set; }

        /// <summary>
        /// CI06
        /// </summary>
        public decimal CI06 { get; set; }

        /// <summary>
        /// CI07
        /// </summary>
        public decimal CI07 { get; set; }

        /// <summary>
        /// CI08
        /// </summary>
        public decimal CI08 { get; set; }

        /// <summary>
        /// CI09
        /// </summary>
        public decimal CI09 { get; set; }

        /// <summary>
        /// CI10
        /// </summary>
        public decimal CI10 { get; set; }

        /// <summary>
        /// CI11
        /// </summary>
        public decimal CI11 { get; set; }

        /// <summary>
        /// CI12
        /// </summary>
        public decimal CI12 { get; set; }

        /// <summary>
        /// CI13
        /// </summary>
        public decimal CI13 { get; set; }

        /// <summary>
        /// CI14
        /// </summary>
        public decimal CI14 { get; set; }

        /// <summary>
        /// CI15
        /// </summary>
        public decimal CI15 { get; set; }

        /// <summary>
        /// CI16
        /// </summary>
        public decimal CI16 { get; set; }

        /// <summary>
        /// CI17
        /// </summary>
        public decimal CI17 { get; set; }

        /// <summary>
        /// CI18
        /// </summary>
        public decimal CI18 { get; set; }

        /// <summary>
        /// CI19
        /// </summary>
        public decimal CI19 { get; set; }

        /// <summary>
        /// CI20
        /// </summary>
        public decimal CI20 { get; set; }

        /// <summary>
        /// CI21
        /// </summary>
        public decimal CI21 { get; set; }

        /// <summary>
        /// CI22
        /// </summary>
        public decimal CI22 { get; set; }

        /// <summary>
        /// CI23
        /// </summary>
        public decimal CI23 { get; set; }

        /// <summary>
        /// CI24
        /// </summary>
        public decimal CI24 { get; set; }

        /// <summary>
        /// CI25
        /// </summary>
        public decimal CI25 { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Expenditure Category
        /// </summary>
        public string ExpenditureCategory { get; set; }

        /// <summary>
        /// Expenditure Subcategory
        /// </summary>
        public string ExpenditureSubcategory { get; set; }

        /// <summary>
        /// Payer
        /// </summary>
        public string Payer { get; set; }

        /// <summary>
        /// Payment Account
        /// </summary>
        public string PaymentAccount { get; set; }

        /// <summary>
        /// Payment Date
        /// </summary>
        public DateTime PaymentDate { get; set; }

        /// <summary>
        /// Payment Status
        /// </summary>
        public bool PaymentStatus { get; set; }

        /// <summary>
        /// Pay Time
        /// </summary>
        public DateTime PayTime { get; set; }

        /// <summary>
        /// Real Wages
        /// </summary>
        public decimal RealWages { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Salary ID
        /// </summary>
        public string SalaryID { get; set; }

        /// <summary>
        /// Salary Month
        /// </summary>
        public string SalaryMonth { get; set; }

        /// <summary>
        /// SI01
        /// </summary>
        public decimal SI01 { get; set; }

        /// <summary>
        /// SI02
        /// </summary>
        public decimal SI02 { get; set; }

        /// <summary>
        /// SI03
        /// </summary>
        public decimal SI03 { get; set; }

        /// <summary>
        /// SI04
        /// </summary>
        public decimal SI04 { get; set; }

        /// <summary>
        /// SI05
        /// </summary>
        public decimal SI05 { get; set; }

        /// <summary>
        /// SI06
        /// </summary>
        public decimal SI06 { get; set; }

        /// <summary>
        /// SI07
        /// </summary>
        public decimal SI07 { get; set; }

        /// <summary>
        /// SI08
        /// </summary>
        public decimal SI08 { get; set; }

        /// <summary>
        /// SI09
        /// </summary>
        public decimal SI09 { get; set; }

        /// <summary>
        /// SI10
        /// </summary>
        public decimal SI10 { get; set; }

        /// <summary>
        /// SI11
        /// </summary>
        public decimal SI11 { get; set; }

        /// <summary>
        /// SI12
        /// </summary>
        public decimal SI12 { get; set; }

        /// <summary>
        /// SI13
        /// </summary>
        public decimal SI13 { get; set; }

        /// <summary>
        /// SI14
        /// </summary>
        public decimal SI14 { get; set; }

        /// <summary>
        /// SI15
        /// </summary>
        public decimal SI15 { get; set; }

        /// <summary>
        /// SI16
        /// </summary>
        public decimal SI16 { get; set; }

        /// <summary>
        /// SI17
        /// </summary>
        public decimal SI17 { get; set; }

        /// <summary>
        /// SI18
        /// </summary>
        public decimal SI18 { get; set; }

        /// <summary>
        /// SI19
        /// </summary>
        public decimal SI19 { get; set; }

        /// <summary>
        /// SI20
        /// </summary>
        public decimal SI20 { get; set; }

        /// <summary>
        /// SI21
        /// </summary>
        public decimal SI21 { get; set; }

        /// <summary>
        /// SI22
        /// </summary>
        public decimal SI22 { get; set; }

        /// <summary>
        /// SI23
        /// </summary>
        public decimal SI23 { get; set; }

        /// <summary>
        /// SI24
        /// </summary>
        public decimal SI24 { get; set; }

        /// <summary>
        /// SI25
        /// </summary>
        public decimal SI25 { get; set; }

        /// <summary>
        /// Staff ID
        /// </summary>
        public string StaffID { get; set; }
    }
}
