/*
 * Loads one payslip through SalaryAccess.Get. On a hit it copies the first row's identity, 25
 * income amounts, 25 deduction amounts, net pay, and audit and payment fields into the caller's
 * Salary instance. The staff name and salary scheme ID carried in that same row go to EmployeeName
 * and SalarySchemeID instead of the entity. The caller sets Salary before Invoke and reads IsFound
 * afterwards, and the unchanged DataSet stays in ResultSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一张工资单 by SalaryID and copies the first matching row into the entity.
    /// </summary>
    public class ProcessSalaryFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的工资单 (SalaryID is the key); on a hit the entity is overwritten in place.
        /// </summary>
        public Salary Salary { get; set; }

        /// <summary>
        /// 员工姓名 (from the joined staff row; empty when the row has no such column).
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 员工的薪资方案 (from the joined staff row; empty when the row has no such column).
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
        public ProcessSalaryFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalaryAccess access = new SalaryAccess();
            // Salary must be non-null before Invoke: it is both the query input handed to
            // SalaryAccess and the object the row is written back into.
            access.Salary = Salary;
            ResultSet = access.Get();

            // A null DataSet and an empty first table both end with IsFound false. They also leave
            // Salary, EmployeeName and SalarySchemeID holding whatever they held before.
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    // IsFound is written on every path, so reusing one instance never leaves a
                    // stale true from an earlier Invoke.
                    IsFound = false;
                }
                else
                {
                    // IsFound is raised before any copying. If a later Parse throws, IsFound is
                    // already true while Salary is only partly overwritten.
                    IsFound = true;
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    // Only the first row is read. The key is overwritten too, so the entity ends
                    // up holding the row's own SalaryID text.
                    Salary.SalaryID = row["SalaryID"].ToString();
                    Salary.SalaryMonth = row["SalaryMonth"].ToString();
                    Salary.StaffID = row["StaffID"].ToString();

                    #region 收入项
                    // ToString and Decimal.Parse both use the current culture, so a stored amount
                    // such as 1500.50 round-trips to 1500.50m. A DBNull cell becomes an empty
                    // string and throws FormatException, so every SI column must be non-NULL.
                    Salary.SI01 = Decimal.Parse(row["SI01"].ToString());
                    Salary.SI02 = Decimal.Parse(row["SI02"].ToString());
                    Salary.SI03 = Decimal.Parse(row["SI03"].ToString());
                    Salary.SI04 = Decimal.Parse(row["SI04"].ToString());
                    Salary.SI05 = Decimal.Parse(row["SI05"].ToString());
                    Salary.SI06 = Decimal.Parse(row["SI06"].ToString());
                    Salary.SI07 = Decimal.Parse(row["SI07"].ToString());
                    Salary.SI08 = Decimal.Parse(row["SI08"].ToString());
                    Salary.SI09 = Decimal.Parse(row["SI09"].ToString());
                    Salary.SI10 = Decimal.Parse(row["SI10"].ToString());
                    Salary.SI11 = Decimal.Parse(row["SI11"].ToString());
                    Salary.SI12 = Decimal.Parse(row["SI12"].ToString());
                    Salary.SI13 = Decimal.Parse(row["SI13"].ToString());
                    Salary.SI14 = Decimal.Parse(row["SI14"].ToString());
                    Salary.SI15 = Decimal.Parse(row["SI15"].ToString());
                    Salary.SI16 = Decimal.Parse(row["SI16"].ToString());
                    Salary.SI17 = Decimal.Parse(row["SI17"].ToString());
                    Salary.SI18 = Decimal.Parse(row["SI18"].ToString());
                    Salary.SI19 = Decimal.Parse(row["SI19"].ToString());
                    Salary.SI20 = Decimal.Parse(row["SI20"].ToString());
                    Salary.SI21 = Decimal.Parse(row["SI21"].ToString());
                    Salary.SI22 = Decimal.Parse(row["SI22"].ToString());
                    Salary.SI23 = Decimal.Parse(row["SI23"].ToString());
                    Salary.SI24 = Decimal.Parse(row["SI24"].ToString());
                    Salary.SI25 = Decimal.Parse(row["SI25"].ToString());
                    #endregion

                    #region 扣除项
                    // The 25 deduction columns CI01 to CI25 follow the same rule as the income
                    // items: each must hold non-NULL numeric text.
                    Salary.CI01 = Decimal.Parse(row["CI01"].ToString());
                    Salary.CI02 = Decimal.Parse(row["CI02"].ToString());
                    Salary.CI03 = Decimal.Parse(row["CI03"].ToString());
                    Salary.CI04 = Decimal.Parse(row["CI04"].ToString());
                    Salary.CI05 = Decimal.Parse(row["CI05"].ToString());
                    Salary.CI06 = Decimal.Parse(row["CI06"].ToString());
                    Salary.CI07 = Decimal.Parse(row["CI07"].ToString());
                    Salary.CI08 = Decimal.Parse(row["CI08"].ToString());
                    Salary.CI09 = Decimal.Parse(row["CI09"].ToString());
                    Salary.CI10 = Decimal.Parse(row["CI10"].ToString());
                    Salary.CI11 = Decimal.Parse(row["CI11"].ToString());
                    Salary.CI12 = Decimal.Parse(row["CI12"].ToString());
                    Salary.CI13 = Decimal.Parse(row["CI13"].ToString());
                    Salary.CI14 = Decimal.Parse(row["CI14"].ToString());
                    Salary.CI15 = Decimal.Parse(row["CI15"].ToString());
                    Salary.CI16 = Decimal.Parse(row["CI16"].ToString());
                    Salary.CI17 = Decimal.Parse(row["CI17"].ToString());
                    Salary.CI18 = Decimal.Parse(row["CI18"].ToString());
                    Salary.CI19 = Decimal.Parse(row["CI19"].ToString());
                    Salary.CI20 = Decimal.Parse(row["CI20"].ToString());
                    Salary.CI21 = Decimal.Parse(row["CI21"].ToString());
                    Salary.CI22 = Decimal.Parse(row["CI22"].ToString());
                    Salary.CI23 = Decimal.Parse(row["CI23"].ToString());
                    Salary.CI24 = Decimal.Parse(row["CI24"].ToString());
                    Salary.CI25 = Decimal.Parse(row["CI25"].ToString());
                    #endregion

                    // RealWages is taken as stored; it is not recomputed here from the SI and CI
                    // items.
                    Salary.RealWages = Decimal.Parse(row["RealWages"].ToString());
                    Salary.Remark = row["Remark"].ToString();
                    Salary.Creator = row["Creator"].ToString();
                    Salary.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    Salary.Audit = row["Audit"].ToString();
                    // The audit and payment fields are parsed with no empty check. A payslip whose
                    // AuditStatus, AuditTime, PaymentStatus, PayTime or PaymentDate is NULL makes
                    // Invoke throw after the earlier fields have already been written.
                    Salary.AuditStatus = Boolean.Parse(row["AuditStatus"].ToString());
                    Salary.AuditTime = DateTime.Parse(row["AuditTime"].ToString());
                    Salary.PaymentStatus = Boolean.Parse(row["PaymentStatus"].ToString());
                    Salary.Payer = row["Payer"].ToString();
                    Salary.PayTime = DateTime.Parse(row["PayTime"].ToString());
                    Salary.PaymentAccount = row["PaymentAccount"].ToString();
                    Salary.PaymentDate = DateTime.Parse(row["PaymentDate"].ToString());
                    Salary.BankStatementID = row["BankStatementID"].ToString();
                    Salary.ExpenditureCategory = row["ExpenditureCategory"].ToString();
                    Salary.ExpenditureSubcategory = row["ExpenditureSubcategory"].ToString();
                    // Checking Columns.Contains on the row's table avoids the ArgumentException
                    // that indexing a missing column would raise.
                    EmployeeName = row.Table.Columns.Contains("EmployeeName") ? row["EmployeeName"].ToString() : "";
                    SalarySchemeID = row.Table.Columns.Contains("SalarySchemeID") ? row["SalarySchemeID"].ToString() : "";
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
