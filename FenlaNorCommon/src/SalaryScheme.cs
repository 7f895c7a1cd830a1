using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Salary Scheme
    /// </summary>
    public class SalaryScheme
    {
        /// <summary>
        /// CI01
        /// </summary>
        public bool CI01 { get; set; }

        /// <summary>
        /// CI02
        /// </summary>
        public bool CI02 { get; set; }

        /// <summary>
        /// CI03
        /// </summary>
        public bool CI03 { get; set; }

        /// <summary>
        /// CI04
        /// </summary>
        public bool CI04 { get; set; }

        /// <summary>
        /// CI05
        /// </summary>
        public bool CI05 { get; set; }

        /// <summary>
        /// CI06
        /// </summary>
        public bool CI06 { get; set; }

        /// <summary>
        /// CI07
        /// </summary>
        public bool CI07 { get; set; }

        /// <summary>
        /// CI08
        /// </summary>
        public bool CI08 { get; set; }

        /// <summary>
        /// CI09
        /// </summary>
        public bool CI09 { get; set; }

        /// <summary>
        /// CI10
        /// </summary>
        public bool CI10 { get; set; }

        /// <summary>
        /// CI11
        /// </summary>
        public bool CI11 { get; set; }

        /// <summary>
        /// CI12
        /// </summary>
        public bool CI12 { get; set; }

        /// <summary>
        /// CI13
        /// </summary>
        public bool CI13 { get; set; }

        /// <summary>
        /// CI14
        /// </summary>
        public bool CI14 { get; set; }

        /// <summary>
        /// CI15
        /// </summary>
        public bool CI15 { get; set; }

        /// <summary>
        /// CI16
        /// </summary>
        public bool CI16 { get; set; }

        /// <summary>
        /// CI17
        /// </summary>
        public bool CI17 { get; set; }

        /// <summary>
        /// CI18
        /// </summary>
        public bool CI18 { get; set; }

        /// <summary>
        /// CI19
        /// </summary>
        public bool CI19 { get; set; }

        /// <summary>
        /// CI20
        /// </summary>
        public bool CI20 { get; set; }

        /// <summary>
        /// CI21
        /// </summary>
        public bool CI21 { get; set; }

        /// <summary>
        /// CI22
        /// </summary>
        public bool CI22 { get; set; }

        /// <summary>
        /// CI23
        /// </summary>
        public bool CI23 { get; set; }

        /// <summary>
        /// CI24
        /// </summary>
        public bool CI24 { get; set; }

        /// <summary>
        /// CI25
        /// </summary>
        public bool CI25 { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Salary Scheme ID
        /// </summary>
        public string SalarySchemeID { get; set; }

        /// <summary>
        /// Salary Scheme Name
        /// </summary>
        public string SalarySchemeName { get; set; }

        /// <summary>
        /// SI01
        /// </summary>
        public bool SI01 { get; set; }

        /// <summary>
        /// SI02
        /// </summary>
        public bool SI02 { get; set; }

        /// <summary>
        /// SI03
        /// </summary>
        public bool SI03 { get; set; }

        /// <summary>
        /// SI04
        /// </summary>
        public bool SI04 { get; set; }

        /// <summary>
        /// SI05
        /// </summary>
        public bool SI05 { get; set; }

        /// <summary>
        /// SI06
        /// </summary>
        public bool SI06 { get; set; }

        /// <summary>
        /// SI07
        /// </summary>
        public bool SI07 { get; set; }

        /// <summary>
        /// SI08
        /// </summary>
        public bool SI08 { get; set; }

        /// <summary>
        /// SI09
        /// </summary>
        public bool SI09 { get; set; }

        /// <summary>
        /// SI10
        /// </summary>
        public bool SI10 { get; set; }

        /// <summary>
        /// SI11
        /// </summary>
        public bool SI11 { get; set; }

        /// <summary>
        /// SI12
        /// </summary>
        public bool SI12 { get; set; }

        /// <summary>
        /// SI13
        /// </summary>
        public bool SI13 { get; set; }

        /// <summary>
        /// SI14
        /// </summary>
        public bool SI14 { get; set; }

        /// <summary>
        /// SI15
        /// </summary>
        public bool SI15 { get; set; }

        /// <summary>
        /// SI16
        /// </summary>
        public bool SI16 { get; set; }

        /// <summary>
        /// SI17
        /// </summary>
        public bool SI17 { get; set; }

        /// <summary>
        /// SI18
        /// </summary>
        public bool SI18 { get; set; }

        /// <summary>
        /// SI19
        /// </summary>
        public bool SI19 { get; set; }

        /// <summary>
        /// SI20
        /// </summary>
        public bool SI20 { get; set; }

        /// <summary>
        /// SI21
        /// </summary>
        public bool SI21 { get; set; }

        /// <summary>
        /// SI22
        /// </summary>
        public bool SI22 { get; set; }

        /// <summary>
        /// SI23
        /// </summary>
        public bool SI23 { get; set; }

        /// <summary>
        /// SI24
        /// </summary>
        public bool SI24 { get; set; }

        /// <summary>
        /// SI25
        /// </summary>
        public bool SI25 { get; set; }
    }
}
