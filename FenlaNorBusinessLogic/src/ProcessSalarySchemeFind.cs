/*
 * Loads one salary scheme through SalarySchemeAccess.Get. On a hit it copies the first row into
 * the caller's SalaryScheme: its name, one Boolean per income item and per deduction item (25 of
 * each), and the creator and modifier stamps. Here the SI and CI columns are read as Booleans,
 * while ProcessSalaryFind and ProcessSalaryStandardFind read columns of the same names as decimal
 * amounts. IsFound reports the outcome, and ResultSet keeps the raw DataSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一个指定的薪资方案。
    /// </summary>
    public class ProcessSalarySchemeFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的薪资方案。SalarySchemeID is the key; on a hit the entity is
        /// overwritten in place from the first row.
        /// </summary>
        public SalaryScheme SalaryScheme { get; set; }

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
        public ProcessSalarySchemeFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // A new access object is created on each Invoke and given the same SalaryScheme
            // instance that is overwritten below, so the query key and the result share one
            // object.
            SalarySchemeAccess access = new SalarySchemeAccess();
            access.SalaryScheme = SalaryScheme;
            // SalaryScheme must be non-null: its SalarySchemeID is the procedure's only value.
            ResultSet = access.Get();

            // A null result and an empty first table give the same outcome: IsFound is false and
            // SalaryScheme stays as the caller passed it.
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    // IsFound is raised before copying. If a later Parse throws, IsFound is
                    // already true while the entity is only partly filled.
                    IsFound = true;
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    // Only the first row is read; any further rows are ignored.
                    SalaryScheme.SalarySchemeID = row["SalarySchemeID"].ToString();
                    SalaryScheme.SalarySchemeName = row["SalarySchemeName"].ToString();

                    #region 收入项
                    // Each item flag is read through its string form, as in
                    // ProcessSalarySchemesFind.MergerAll, so a NULL flag throws FormatException.
                    SalaryScheme.SI01 = Boolean.Parse(row["SI01"].ToString());
                    // A Boolean cell's ToString gives "True" or "False", which Boolean.Parse
                    // accepts. Numeric text such as "1" or "0" would throw FormatException.
                    SalaryScheme.SI02 = Boolean.Parse(row["SI02"].ToString());
                    SalaryScheme.SI03 = Boolean.Parse(row["SI03"].ToString());
                    SalaryScheme.SI04 = Boolean.Parse(row["SI04"].ToString());
                    SalaryScheme.SI05 = Boolean.Parse(row["SI05"].ToString());
                    SalaryScheme.SI06 = Boolean.Parse(row["SI06"].ToString());
                    SalaryScheme.SI07 = Boolean.Parse(row["SI07"].ToString());
                    SalaryScheme.SI08 = Boolean.Parse(row["SI08"].ToString());
                    SalaryScheme.SI09 = Boolean.Parse(row["SI09"].ToString());
                    SalaryScheme.SI10 = Boolean.Parse(row["SI10"].ToString());
                    SalaryScheme.SI11 = Boolean.Parse(row["SI11"].ToString());
                    SalaryScheme.SI12 = Boolean.Parse(row["SI12"].ToString());
                    SalaryScheme.SI13 = Boolean.Parse(row["SI13"].ToString());
                    SalaryScheme.SI14 = Boolean.Parse(row["SI14"].ToString());
                    SalaryScheme.SI15 = Boolean.Parse(row["SI15"].ToString());
                    SalaryScheme.SI16 = Boolean.Parse(row["SI16"].ToString());
                    SalaryScheme.SI17 = Boolean.Parse(row["SI17"].ToString());
                    SalaryScheme.SI18 = Boolean.Parse(row["SI18"].ToString());
                    SalaryScheme.SI19 = Boolean.Parse(row["SI19"].ToString());
                    SalaryScheme.SI20 = Boolean.Parse(row["SI20"].ToString());
                    SalaryScheme.SI21 = Boolean.Parse(row["SI21"].ToString());
                    SalaryScheme.SI22 = Boolean.Parse(row["SI22"].ToString());
                    SalaryScheme.SI23 = Boolean.Parse(row["SI23"].ToString());
                    SalaryScheme.SI24 = Boolean.Parse(row["SI24"].ToString());
                    SalaryScheme.SI25 = Boolean.Parse(row["SI25"].ToString());
                    #endregion

                    #region 扣除项
                    // The 25 deduction flags follow the same parsing rule as the income flags, so
                    // a scheme row must carry a value in every CI column.
                    SalaryScheme.CI01 = Boolean.Parse(row["CI01"].ToString());
                    SalaryScheme.CI02 = Boolean.Parse(row["CI02"].ToString());
                    SalaryScheme.CI03 = Boolean.Parse(row["CI03"].ToString());
                    SalaryScheme.CI04 = Boolean.Parse(row["CI04"].ToString());
                    SalaryScheme.CI05 = Boolean.Parse(row["CI05"].ToString());
                    SalaryScheme.CI06 = Boolean.Parse(row["CI06"].ToString());
                    SalaryScheme.CI07 = Boolean.Parse(row["CI07"].ToString());
                    SalaryScheme.CI08 = Boolean.Parse(row["CI08"].ToString());
                    SalaryScheme.CI09 = Boolean.Parse(row["CI09"].ToString());
                    SalaryScheme.CI10 = Boolean.Parse(row["CI10"].ToString());
                    SalaryScheme.CI11 = Boolean.Parse(row["CI11"].ToString());
                    SalaryScheme.CI12 = Boolean.Parse(row["CI12"].ToString());
                    SalaryScheme.CI13 = Boolean.Parse(row["CI13"].ToString());
                    SalaryScheme.CI14 = Boolean.Parse(row["CI14"].ToString());
                    SalaryScheme.CI15 = Boolean.Parse(row["CI15"].ToString());
                    SalaryScheme.CI16 = Boolean.Parse(row["CI16"].ToString());
                    SalaryScheme.CI17 = Boolean.Parse(row["CI17"].ToString());
                    SalaryScheme.CI18 = Boolean.Parse(row["CI18"].ToString());
                    SalaryScheme.CI19 = Boolean.Parse(row["CI19"].ToString());
                    SalaryScheme.CI20 = Boolean.Parse(row["CI20"].ToString());
                    SalaryScheme.CI21 = Boolean.Parse(row["CI21"].ToString());
                    SalaryScheme.CI22 = Boolean.Parse(row["CI22"].ToString());
                    SalaryScheme.CI23 = Boolean.Parse(row["CI23"].ToString());
                    SalaryScheme.CI24 = Boolean.Parse(row["CI24"].ToString());
                    SalaryScheme.CI25 = Boolean.Parse(row["CI25"].ToString());
                    #endregion

                    // Creator and Modifier come straight from the Creator and Modifier columns,
                    // whereas ProcessResourceFind reads CreatorName and ModifierName.
                    SalaryScheme.Creator = row["Creator"].ToString();
                    // Both timestamps must be non-NULL. An empty string from DBNull makes
                    // DateTime.Parse throw after every flag above has already been overwritten.
                    SalaryScheme.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    SalaryScheme.Modifier = row["Modifier"].ToString();
                    SalaryScheme.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                }
            }
            else
            {
                // IsFound is written on every path, so a reused instance does not keep a stale
                // true.
                IsFound = false;
            }
        }
        #endregion
    }
}
