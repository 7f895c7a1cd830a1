/*
 * Reads salary schemes in two ways. Invoke lists schemes matching the SalaryScheme object and sets
 * only ResultSet and IsFound. MergerAll queries without that filter and ORs the 25 SI and 25 CI
 * flags of every returned row into a fresh SalarySchemeMerger. It then counts the set flags into
 * SICount and CICount. Only MergerAll fills the merged object and counts, so callers that need
 * them must call it, and both methods overwrite ResultSet.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalarySchemesFind : FenlaNor.BusinessLogic.IBusinessLogic
    {
        /// <summary>
        /// 工资方案
        /// </summary>
        public SalaryScheme SalaryScheme { get; set; }

        /// <summary>
        /// 工资方案合并
        /// </summary>
        public SalaryScheme SalarySchemeMerger { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// 收入项数目
        /// </summary>
        public int SICount { get; set; }

        /// <summary>
        /// 扣除项数目
        /// </summary>
        public int CICount { get; set; }

        /// <summary>
        /// Invoke and MergerAll are separate entry points: neither calls the other, and either can
        /// be used alone.
        /// </summary>
        public void Invoke()
        {
            // Invoke leaves SalarySchemeMerger, SICount and CICount alone, so they keep whatever
            // an earlier MergerAll call put there.
            SalarySchemeAccess dalSalaryScheme = new SalarySchemeAccess();
            dalSalaryScheme.SalaryScheme = this.SalaryScheme;
            ResultSet = dalSalaryScheme.Gets();

            if (ResultSet != null)
            {
                // Found means at least one row in the first table; the rows stay in ResultSet for
                // the caller to read.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                return;
            }
            else
            {
                // A null result from Gets is reported as not found, and ResultSet stays null.
                IsFound = false;
                return;
            }
        }

        /// <summary>
        /// 合并工资方案
        /// </summary>
        public void MergerAll()
        {
            // A new merge target is created on every call, so flags merged by an earlier call do
            // not carry over. The merged flags start from the new object's own values and can only
            // be switched on by the loop below.
            SalarySchemeMerger = new SalaryScheme();
            // Unlike Invoke, no SalaryScheme is given to this access object, so Gets runs without
            // the caller's filter.
            SalarySchemeAccess dalSalaryScheme = new SalarySchemeAccess();
            // This result replaces ResultSet, so after MergerAll it holds the rows that were
            // merged, not the list from an earlier Invoke.
            ResultSet = dalSalaryScheme.Gets();

            if (ResultSet != null)
            {
                // IsFound is set before merging; with zero rows it is false, the loop does
                // nothing, and the counts below see only the fresh object's flags.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;

                // Each flag is merged as a logical OR over all rows. A column that reads True in
                // any row switches the matching merged flag on, and a False never switches it off.
                // Example: row 1 has SI01 True and SI02 False, row 2 has SI01 False and SI02 True.
                // After both rows SI01 and SI02 are on, and SICount later becomes 2.
                foreach (DataRow dr in ResultSet.Tables[0].Rows)
                {
                    #region 收入项
                    // Each flag column is converted with bool.Parse on its string form, which
                    // accepts True and False regardless of letter case. A DBNull becomes an empty
                    // string and throws FormatException, leaving the merge half done and SICount
                    // and CICount not recomputed.
                    if (bool.Parse(dr["SI01"].ToString()))
                    {
                        SalarySchemeMerger.SI01 = true;
                    }
                    if (bool.Parse(dr["SI02"].ToString()))
                    {
                        SalarySchemeMerger.SI02 = true;
                    }
                    if (bool.Parse(dr["SI03"].ToString()))
                    {
                        SalarySchemeMerger.SI03 = true;
                    }
                    if (bool.Parse(dr["SI04"].ToString()))
                    {
                        SalarySchemeMerger.SI04 = true;
                    }
                    if (bool.Parse(dr["SI05"].ToString()))
                    {
                        SalarySchemeMerger.SI05 = true;
                    }
                    if (bool.Parse(dr["SI06"].ToString()))
                    {
                        SalarySchemeMerger.SI06 = true;
                    }
                    if (bool.Parse(dr["SI07"].ToString()))
                    {
                        SalarySchemeMerger.SI07 = true;
                    }
                    if (bool.Parse(dr["SI08"].ToString()))
                    {
                        SalarySchemeMerger.SI08 = true;
                    }
                    if (bool.Parse(dr["SI09"].ToString()))
                    {
                        SalarySchemeMerger.SI09 = true;
                    }
                    if (bool.Parse(dr["SI10"].ToString()))
                    {
                        SalarySchemeMerger.SI10 = true;
                    }
                    if (bool.Parse(dr["SI11"].ToString()))
                    {
                        SalarySchemeMerger.SI11 = true;
                    }
                    if (bool.Parse(dr["SI12"].ToString()))
                    {
                        SalarySchemeMerger.SI12 = true;
                    }
                    if (bool.Parse(dr["SI13"].ToString()))
                    {
                        SalarySchemeMerger.SI13 = true;
                    }
                    if (bool.Parse(dr["SI14"].ToString()))
                    {
                        SalarySchemeMerger.SI14 = true;
                    }
                    if (bool.Parse(dr["SI15"].ToString()))
                    {
                        SalarySchemeMerger.SI15 = true;
                    }
                    if (bool.Parse(dr["SI16"].ToString()))
                    {
                        SalarySchemeMerger.SI16 = true;
                    }
                    if (bool.Parse(dr["SI17"].ToString()))
                    {
                        SalarySchemeMerger.SI17 = true;
                    }
                    if (bool.Parse(dr["SI18"].ToString()))
                    {
                        SalarySchemeMerger.SI18 = true;
                    }
                    if (bool.Parse(dr["SI19"].ToString()))
                    {
                        SalarySchemeMerger.SI19 = true;
                    }
                    if (bool.Parse(dr["SI20"].ToString()))
                    {
                        SalarySchemeMerger.SI20 = true;
                    }
                    if (bool.Parse(dr["SI21"].ToString()))
                    {
                        SalarySchemeMerger.SI21 = true;
                    }
                    if (bool.Parse(dr["SI22"].ToString()))
                    {
                        SalarySchemeMerger.SI22 = true;
                    }
                    if (bool.Parse(dr["SI23"].ToString()))
                    {
                        SalarySchemeMerger.SI23 = true;
                    }
                    if (bool.Parse(dr["SI24"].ToString()))
                    {
                        SalarySchemeMerger.SI24 = true;
                    }
                    if (bool.Parse(dr["SI25"].ToString()))
                    {
                        SalarySchemeMerger.SI25 = true;
                    }
                    #endregion

                    #region 扣除项
                    // The CI flags follow the same OR rule as the SI flags and are merged from the
                    // same row in the same pass; the two groups do not affect each other.
                    if (bool.Parse(dr["CI01"].ToString()))
                    {
                        SalarySchemeMerger.CI01 = true;
                    }
                    if (bool.Parse(dr["CI02"].ToString()))
                    {
                        SalarySchemeMerger.CI02 = true;
                    }
                    if (bool.Parse(dr["CI03"].ToString()))
                    {
                        SalarySchemeMerger.CI03 = true;
                    }
                    if (bool.Parse(dr["CI04"].ToString()))
                    {
                        SalarySchemeMerger.CI04 = true;
                    }
                    if (bool.Parse(dr["CI05"].ToString()))
                    {
                        SalarySchemeMerger.CI05 = true;
                    }
                    if (bool.Parse(dr["CI06"].ToString()))
                    {
                        SalarySchemeMerger.CI06 = true;
                    }
                    if (bool.Parse(dr["CI07"].ToString()))
                    {
                        SalarySchemeMerger.CI07 = true;
                    }
                    if (bool.Parse(dr["CI08"].ToString()))
                    {
                        SalarySchemeMerger.CI08 = true;
                    }
                    if (bool.Parse(dr["CI09"].ToString()))
                    {
                        SalarySchemeMerger.CI09 = true;
                    }
                    if (bool.Parse(dr["CI10"].ToString()))
                    {
                        SalarySchemeMerger.CI10 = true;
                    }
                    if (bool.Parse(dr["CI11"].ToString()))
                    {
                        SalarySchemeMerger.CI11 = true;
                    }
                    if (bool.Parse(dr["CI12"].ToString()))
                    {
                        SalarySchemeMerger.CI12 = true;
                    }
                    if (bool.Parse(dr["CI13"].ToString()))
                    {
                        SalarySchemeMerger.CI13 = true;
                    }
                    if (bool.Parse(dr["CI14"].ToString()))
                    {
                        SalarySchemeMerger.CI14 = true;
                    }
                    if (bool.Parse(dr["CI15"].ToString()))
                    {
                        SalarySchemeMerger.CI15 = true;
                    }
                    if (bool.Parse(dr["CI16"].ToString()))
                    {
                        SalarySchemeMerger.CI16 = true;
                    }
                    if (bool.Parse(dr["CI17"].ToString()))
                    {
                        SalarySchemeMerger.CI17 = true;
                    }
                    if (bool.Parse(dr["CI18"].ToString()))
                    {
                        SalarySchemeMerger.CI18 = true;
                    }
                    if (bool.Parse(dr["CI19"].ToString()))
                    {
                        SalarySchemeMerger.CI19 = true;
                    }
                    if (bool.Parse(dr["CI20"].ToString()))
                    {
                        SalarySchemeMerger.CI20 = true;
                    }
                    if (bool.Parse(dr["CI21"].ToString()))
                    {
                        SalarySchemeMerger.CI21 = true;
                    }
                    if (bool.Parse(dr["CI22"].ToString()))
                    {
                        SalarySchemeMerger.CI22 = true;
                    }
                    if (bool.Parse(dr["CI23"].ToString()))
                    {
                        SalarySchemeMerger.CI23 = true;
                    }
                    if (bool.Parse(dr["CI24"].ToString()))
                    {
                        SalarySchemeMerger.CI24 = true;
                    }
                    if (bool.Parse(dr["CI25"].ToString()))
                    {
                        SalarySchemeMerger.CI25 = true;
                    }
                    #endregion
                }
                //获取收入项数目
                SICount = 0;
                // SICount is reset just above, then each of the 25 merged SI flags that is on adds
                // one, so the result ranges from 0 to 25. It counts distinct flags, not rows: SI01
                // on in three rows still adds only 1.
                if (SalarySchemeMerger.SI01)
                    SICount++;
                if (SalarySchemeMerger.SI02)
                    SICount++;
                if (SalarySchemeMerger.SI03)
                    SICount++;
                if (SalarySchemeMerger.SI04)
                    SICount++;
                if (SalarySchemeMerger.SI05)
                    SICount++;
                if (SalarySchemeMerger.SI06)
                    SICount++;
                if (SalarySchemeMerger.SI07)
                    SICount++;
                if (SalarySchemeMerger.SI08)
                    SICount++;
                if (SalarySchemeMerger.SI09)
                    SICount++;
                if (SalarySchemeMerger.SI10)
                    SICount++;
                if (SalarySchemeMerger.SI11)
                    SICount++;
                if (SalarySchemeMerger.SI12)
                    SICount++;
                if (SalarySchemeMerger.SI13)
                    SICount++;
                if (SalarySchemeMerger.SI14)
                    SICount++;
                if (SalarySchemeMerger.SI15)
                    SICount++;
                if (SalarySchemeMerger.SI16)
                    SICount++;
                if (SalarySchemeMerger.SI17)
                    SICount++;
                if (SalarySchemeMerger.SI18)
                    SICount++;
                if (SalarySchemeMerger.SI19)
                    SICount++;
                if (SalarySchemeMerger.SI20)
                    SICount++;
                if (SalarySchemeMerger.SI21)
                    SICount++;
                if (SalarySchemeMerger.SI22)
                    SICount++;
                if (SalarySchemeMerger.SI23)
                    SICount++;
                if (SalarySchemeMerger.SI24)
                    SICount++;
                if (SalarySchemeMerger.SI25)
                    SICount++;

                //获取扣除项数目
                CICount = 0;
                // CICount is reset and counted the same way over the 25 CI flags, giving a value
                // from 0 to 25 that is independent of SICount.
                if (SalarySchemeMerger.CI01)
                    CICount++;
                if (SalarySchemeMerger.CI02)
                    CICount++;
                if (SalarySchemeMerger.CI03)
                    CICount++;
                if (SalarySchemeMerger.CI04)
                    CICount++;
                if (SalarySchemeMerger.CI05)
                    CICount++;
                if (SalarySchemeMerger.CI06)
                    CICount++;
                if (SalarySchemeMerger.CI07)
                    CICount++;
                if (SalarySchemeMerger.CI08)
                    CICount++;
                if (SalarySchemeMerger.CI09)
                    CICount++;
                if (SalarySchemeMerger.CI10)
                    CICount++;
                if (SalarySchemeMerger.CI11)
                    CICount++;
                if (SalarySchemeMerger.CI12)
                    CICount++;
                if (SalarySchemeMerger.CI13)
                    CICount++;
                if (SalarySchemeMerger.CI14)
                    CICount++;
                if (SalarySchemeMerger.CI15)
                    CICount++;
                if (SalarySchemeMerger.CI16)
                    CICount++;
                if (SalarySchemeMerger.CI17)
                    CICount++;
                if (SalarySchemeMerger.CI18)
                    CICount++;
                if (SalarySchemeMerger.CI19)
                    CICount++;
                if (SalarySchemeMerger.CI20)
                    CICount++;
                if (SalarySchemeMerger.CI21)
                    CICount++;
                if (SalarySchemeMerger.CI22)
                    CICount++;
                if (SalarySchemeMerger.CI23)
                    CICount++;
                if (SalarySchemeMerger.CI24)
                    CICount++;
                if (SalarySchemeMerger.CI25)
                    CICount++;
            }
            else
            {
                // When Gets returns null, SalarySchemeMerger stays the fresh object created above.
                // SICount and CICount are not reset, because their reset happens only in the
                // branch with a result, so they keep values from an earlier call.
                IsFound = false;
                return;
            }
        }
    }
}
