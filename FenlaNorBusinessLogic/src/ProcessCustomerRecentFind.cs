/*
 * Looks up recently used customers through a data-access object, keeps the returned DataSet and
 * records whether its first table holds any rows.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCustomerRecentFind : IBusinessLogic
    {
        public ProcessCustomerRecentFind()
        {
        }

        public Boolean IsCustomerFound { get; set; }
        public DataSet ResultSet { get; set; }
        /// <summary>
        /// 查找最近使用客户
        /// </summary>
        public void Invoke()
        {
            CustomerAccess da = new CustomerAccess();

            this.ResultSet = da.GetRecent();

            // Only the first table decides the flag: one or more rows there sets IsCustomerFound
            // to true.
            if (this.ResultSet.Tables[0].Rows.Count == 0)
            {
                this.IsCustomerFound = false;
            }
            else
            {
                this.IsCustomerFound = true;
            }
        }
    }
}
