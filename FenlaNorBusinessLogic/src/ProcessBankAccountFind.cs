/*
 * Looks up one bank account through BankAccountAccess.Get. On a hit, it copies the first result
 * row into the caller's BankAccount and into the currency DataDictionary. The caller sets
 * BankAccount, calls Invoke, then reads IsFound, ResultSet and the two filled objects. IsFound is
 * false both when no DataSet comes back and when its first table is empty, and in those cases
 * neither object is touched.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询银行账号。
    /// </summary>
    public class ProcessBankAccountFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的银行账号。
        /// </summary>
        public BankAccount BankAccount { get; set; }

        /// <summary>
        /// 获取或设置币别。
        /// </summary>
        public DataDictionary DataDictionary { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询是否成功，true为成功，false为失败。
        /// </summary>
        public bool IsFound { get; set; }
        #endregion


        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessBankAccountFind() 
        {
            // Created here so Invoke can write the currency fields without a null check. A caller
            // may still replace it before Invoke.
            this.DataDictionary = new DataDictionary();
        }


        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // A new access object is built for each call, so nothing carries over between
            // invocations.
            BankAccountAccess access = new BankAccountAccess();
            // BankAccount must be set before Invoke, because it carries the search criteria and is
            // also the object the row is written back into.
            access.BankAccount = this.BankAccount;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                // Expects the DataSet to hold at least one table. Only row 0 is read, so any
                // further rows are ignored.
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    //----生成返回对象----
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    BankAccount.BankAccountID = row["BankAccountID"].ToString();
                    BankAccount.AccountNumber = row["AccountNumber"].ToString();
                    BankAccount.DepositBank = row["DepositBank"].ToString();
                    BankAccount.CustomerName = row["CustomerName"].ToString();
                    BankAccount.Currency = row["Currency"].ToString();
                    // Goes through text, so a stored 1500.50 prints as "1500.50" and parses back
                    // to 1500.50m under the same culture. A DBNull column prints as empty text and
                    // makes Parse throw.
                    BankAccount.AccountBalance = Decimal.Parse(row["AccountBalance"].ToString());
                    BankAccount.AccountStatus = Int32.Parse(row["AccountStatus"].ToString());
                    BankAccount.Remark = row["Remark"].ToString();
                    // Creator and Modifier receive the joined name columns (CreatorName,
                    // ModifierName).
                    BankAccount.Creator = row["CreatorName"].ToString();
                    BankAccount.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    BankAccount.Modifier = row["ModifierName"].ToString();
                    BankAccount.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                    BankAccount.ParentID = row["ParentID"].ToString();
                    // Boolean.Parse accepts the "True" or "False" text that a bit column prints.
                    BankAccount.CorporateAccount = Boolean.Parse(row["CorporateAccount"].ToString());
                    //---------

                    //----币别----
                    this.DataDictionary.ID = row["Currency"].ToString();
                    this.DataDictionary.DataValue1 = row["DataValue1"].ToString();
                    this.DataDictionary.DataValue2 = row["DataValue2"].ToString();
                    this.DataDictionary.DataValue3 = row["DataValue3"].ToString();
                    this.DataDictionary.DataValue4 = row["DataValue4"].ToString();
                    this.DataDictionary.DataValue5 = row["DataValue5"].ToString();
                    //-------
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
