/*
 * Loads one salary standard through SalaryStandardAccess, choosing between Get and GetbyStaffID.
 * On a hit it copies the first row's 25 income amounts, 25 deduction amounts, net pay, creator and
 * audit fields into the caller's SalaryStandard. The staff name and scheme ID from that row go to
 * EmployeeName and SalarySchemeID. The audit status and time are the only parsed fields allowed to
 * be empty; every other parsed column must hold a value. IsFound and ResultSet report the outcome.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一个指定的薪资标准：by SalaryStandardID when it is set, otherwise by the staff member
    /// (StaffID).
    /// </summary>
    public class ProcessSalaryStandardFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的薪资标准。SalaryStandardID or StaffID is the key; on a hit the entity
        /// is overwritten in place from the first row.
        /// </summary>
        public SalaryStandard SalaryStandard { get; set; }

        /// <summary>
        /// 员工姓名 (from the joined staff row; empty when the row has no such column).
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 员工的薪资方案ID (from the joined staff row; empty when the row has no such column).
        /// </summary>
        public string SalarySchemeID { get; set; }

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
        public ProcessSalaryStandardFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalaryStandardAccess access = new SalaryStandardAccess();
            // The object is handed to the access layer before the branch, so whichever lookup runs
            // reads its keys from this same instance.
            access.SalaryStandard = SalaryStandard;
            // SalaryStandard must be non-null. Its own ID takes precedence over the staff ID.
            if (!String.IsNullOrEmpty(SalaryStandard.SalaryStandardID))
            {
                // This branch runs for any non-empty SalaryStandardID. A null or empty ID falls
                // through to GetbyStaffID.
                ResultSet = access.Get();
            }
            else
            {
                // StaffID is not checked here; SalaryStandard is passed on as it stands.
                ResultSet = access.GetbyStaffID();
            }

            // A null result and an empty first table both leave IsFound false and the entity
            // untouched.
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    // The ID is overwritten from the row. After a lookup by staff, the entity
                    // therefore carries the standard's own ID, and a second Invoke on the same
                    // object takes the Get branch.
                    SalaryStandard.SalaryStandardID = row["SalaryStandardID"].ToString();
                    SalaryStandard.StaffID = row["StaffID"].ToString();

                    #region 收入项
                    // Each amount goes through Decimal.Parse on the cell's string form, so every
                    // SI column must be non-NULL. An empty string from DBNull throws
                    // FormatException.
                    SalaryStandard.SI01 = Decimal.Parse(row["SI01"].ToString());
                    SalaryStandard.SI02 = Decimal.Parse(row["SI02"].ToString());
                    SalaryStandard.SI03 = Decimal.Parse(row["SI03"].ToString());
                    SalaryStandard.SI04 = Decimal.Parse(row["SI04"].ToString());
                    SalaryStandard.SI05 = Decimal.Parse(row["SI05"].ToString());
                    SalaryStandard.SI06 = Decimal.Parse(row["SI06"].ToString());
                    SalaryStandard.SI07 = Decimal.Parse(row["SI07"].ToString());
                    SalaryStandard.SI08 = Decimal.Parse(row["SI08"].ToString());
                    SalaryStandard.SI09 = Decimal.Parse(row["SI09"].ToString());
                    SalaryStandard.SI10 = Decimal.Parse(row["SI10"].ToString());
                    SalaryStandard.SI11 = Decimal.Parse(row["SI11"].ToString());
                    SalaryStandard.SI12 = Decimal.Parse(row["SI12"].ToString());
                    SalaryStandard.SI13 = Decimal.Parse(row["SI13"].ToString());
                    SalaryStandard.SI14 = Decimal.Parse(row["SI14"].ToString());
                    SalaryStandard.SI15 = Decimal.Parse(row["SI15"].ToString());
                    SalaryStandard.SI16 = Decimal.Parse(row["SI16"].ToString());
                    SalaryStandard.SI17 = Decimal.Parse(row["SI17"].ToString());
                    SalaryStandard.SI18 = Decimal.Parse(row["SI18"].ToString());
                    SalaryStandard.SI19 = Decimal.Parse(row["SI19"].ToString());
                    SalaryStandard.SI20 = Decimal.Parse(row["SI20"].ToString());
                    SalaryStandard.SI21 = Decimal.Parse(row["SI21"].ToString());
                    SalaryStandard.SI22 = Decimal.Parse(row["SI22"].ToString());
                    SalaryStandard.SI23 = Decimal.Parse(row["SI23"].ToString());
                    SalaryStandard.SI24 = Decimal.Parse(row["SI24"].ToString());
                    SalaryStandard.SI25 = Decimal.Parse(row["SI25"].ToString());
                    #endregion

                    #region 扣除项
                    // The deduction amounts follow the same non-NULL rule as the income items.
                    SalaryStandard.CI01 = Decimal.Parse(row["CI01"].ToString());
                    SalaryStandard.CI02 = Decimal.Parse(row["CI02"].ToString());
                    SalaryStandard.CI03 = Decimal.Parse(row["CI03"].ToString());
                    SalaryStandard.CI04 = Decimal.Parse(row["CI04"].ToString());
                    SalaryStandard.CI05 = Decimal.Parse(row["CI05"].ToString());
                    SalaryStandard.CI06 = Decimal.Parse(row["CI06"].ToString());
                    SalaryStandard.CI07 = Decimal.Parse(row["CI07"].ToString());
                    SalaryStandard.CI08 = Decimal.Parse(row["CI08"].ToString());
                    SalaryStandard.CI09 = Decimal.Parse(row["CI09"].ToString());
                    SalaryStandard.CI10 = Decimal.Parse(row["CI10"].ToString());
                    SalaryStandard.CI11 = Decimal.Parse(row["CI11"].ToString());
                    SalaryStandard.CI12 = Decimal.Parse(row["CI12"].ToString());
                    SalaryStandard.CI13 = Decimal.Parse(row["CI13"].ToString());
                    SalaryStandard.CI14 = Decimal.Parse(row["CI14"].ToString());
                    SalaryStandard.CI15 = Decimal.Parse(row["CI15"].ToString());
                    SalaryStandard.CI16 = Decimal.Parse(row["CI16"].ToString());
                    SalaryStandard.CI17 = Decimal.Parse(row["CI17"].ToString());
                    SalaryStandard.CI18 = Decimal.Parse(row["CI18"].ToString());
                    SalaryStandard.CI19 = Decimal.Parse(row["CI19"].ToString());
                    SalaryStandard.CI20 = Decimal.Parse(row["CI20"].ToString());
                    SalaryStandard.CI21 = Decimal.Parse(row["CI21"].ToString());
                    SalaryStandard.CI22 = Decimal.Parse(row["CI22"].ToString());
                    SalaryStandard.CI23 = Decimal.Parse(row["CI23"].ToString());
                    SalaryStandard.CI24 = Decimal.Parse(row["CI24"].ToString());
                    SalaryStandard.CI25 = Decimal.Parse(row["CI25"].ToString());
                    #endregion

                    // RealWages is taken as stored and is not recomputed from the items.
                    // CreateTime below is parsed unguarded, so it must always be present.
                    SalaryStandard.RealWages = Decimal.Parse(row["RealWages"].ToString());
                    SalaryStandard.Creator = row["Creator"].ToString();
                    SalaryStandard.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    SalaryStandard.Audit = row["Audit"].ToString();
                    // An unaudited standard has no audit status or time; those stay at their
                    // defaults instead of throwing.
                    if (!string.IsNullOrEmpty(row["AuditStatus"].ToString()))
                    {
                        // The parse runs only for non-empty text. A DBNull cell gives "" and skips
                        // it, leaving whatever AuditStatus the entity already held, which is not
                        // necessarily the type's default.
                        SalaryStandard.AuditStatus = Boolean.Parse(row["AuditStatus"].ToString());
                    }
                    if (!string.IsNullOrEmpty(row["AuditTime"].ToString()))
                    {
                        // AuditTime gets the same guard, so an unaudited row keeps the entity's
                        // previous AuditTime.
                        SalaryStandard.AuditTime = DateTime.Parse(row["AuditTime"].ToString());
                    }

                    // The staff member's name and salary scheme come with the standard's row.
                    EmployeeName = row.Table.Columns.Contains("EmployeeName") ? row["EmployeeName"].ToString() : string.Empty;
                    // The Contains check yields an empty string instead of the ArgumentException
                    // that indexing a missing column would raise.
                    SalarySchemeID = row.Table.Columns.Contains("SalarySchemeID") ? row["SalarySchemeID"].ToString() : string.Empty;
                }
            }
            else
            {
                // IsFound is written on every path, so a reused instance never reports a stale
                // hit.
                IsFound = false;
            }
        }
        #endregion
    }
}
