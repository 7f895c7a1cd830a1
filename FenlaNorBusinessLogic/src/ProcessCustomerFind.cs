/*
 * Chooses one of three CustomerAccess queries. For the two single-record lookups only, it copies
 * the first returned row back into the caller's Customer, so that object carries the key in and
 * the stored values out. The list search leaves Customer as it was passed.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询客户（供应商）。设置了Keyword时按类型、身份和关键字查询列表；否则按CustomerID，
    /// 再按CustomerCode查询一条，并把找到的第一行写回Customer。
    /// </summary>
    public class ProcessCustomerFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的客户。
        /// </summary>
        public Customer Customer { get; set; }

        /// <summary>
        /// 获取或设置查询关键字（名称、简称、电话、省份、城市）。
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置是否找到客户。
        /// </summary>
        public bool IsCustomerFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessCustomerFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            CustomerAccess access = new CustomerAccess();
            access.Customer = Customer;
            bool single = false;
            // Keyword takes priority: any non-null Keyword, even an empty string, skips both
            // single-record lookups. CustomerID is tried before CustomerCode; for example, Keyword
            // null, CustomerID "" and CustomerCode "C001" runs GetByCode.
            if (Keyword == null && !string.IsNullOrEmpty(Customer.CustomerID))
            {
                ResultSet = access.GetByID();
                single = true;
            }
            else if (Keyword == null && !string.IsNullOrEmpty(Customer.CustomerCode))
            {
                ResultSet = access.GetByCode();
                single = true;
            }
            else
            {
                // This branch is also reached with Keyword null when neither an ID nor a code is
                // set, and the list query then runs with an empty keyword.
                access.Keyword = Keyword ?? "";
                ResultSet = access.Get();
            }

            // The checks run in order and stop early, so a null set or one with no tables gives
            // false without indexing Tables[0].
            IsCustomerFound = ResultSet != null && ResultSet.Tables.Count > 0 && ResultSet.Tables[0].Rows.Count > 0;
            // Keyword searches can return many rows, so only the single lookups write a row back
            // into Customer.
            if (IsCustomerFound && single)
            {
                DataRow row = ResultSet.Tables[0].Rows[0];
                Customer.CustomerID = row["CustomerID"].ToString();
                Customer.CustomerCode = row["CustomerCode"].ToString();
                Customer.CustomerName = row["CustomerName"].ToString();
                Customer.NameAbbreviation = row["NameAbbreviation"].ToString();
                Customer.CustomerTypeID = row["CustomerTypeID"].ToString();
                Customer.CustomerClassID = row["CustomerClassID"].ToString();
                Customer.SupplierTypeID = row["SupplierTypeID"].ToString();
                // A DBNull flag reads as false instead of being cast to bool.
                Customer.IsClient = row["IsClient"] != DBNull.Value && (bool)row["IsClient"];
                Customer.IsSupplier = row["IsSupplier"] != DBNull.Value && (bool)row["IsSupplier"];
                Customer.PayerName = row["PayerName"].ToString();
                Customer.Creator = row["Creator"].ToString();
            }
        }
        #endregion
    }
}
