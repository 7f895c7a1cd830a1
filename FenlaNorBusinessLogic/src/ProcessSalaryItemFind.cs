/*
 * Loads one salary item. Invoke passes SalaryItem to SalaryItemAccess.Get and keeps the data set
 * in ResultSet. On a hit it copies the first row's ID, code and five names back into the same
 * SalaryItem object.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询系统中预定义的薪金科目。
    /// </summary>
    public class ProcessSalaryItemFind : IBusinessLogic
    {
        public SalaryItem SalaryItem { get; set; }

        public ProcessSalaryItemFind()
        {
        }

        /// <summary>
        /// ResultSet and IsFound are outputs, written only by Invoke.
        /// </summary>
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public void Invoke()
        {
            SalaryItemAccess access = new SalaryItemAccess();
            access.SalaryItem = this.SalaryItem;
            this.ResultSet = access.Get();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    // The copy writes into the caller's SalaryItem, so it must be non-null. All
                    // seven columns are copied as strings, and a DBNull cell becomes an empty
                    // string.
                    this.SalaryItem.SalaryItemID = this.ResultSet.Tables[0].Rows[0]["SalaryItemID"].ToString();
                    this.SalaryItem.SalaryItemCode = this.ResultSet.Tables[0].Rows[0]["SalaryItemCode"].ToString();
                    this.SalaryItem.SalaryItemName1 = this.ResultSet.Tables[0].Rows[0]["SalaryItemName1"].ToString();
                    this.SalaryItem.SalaryItemName2 = this.ResultSet.Tables[0].Rows[0]["SalaryItemName2"].ToString();
                    this.SalaryItem.SalaryItemName3 = this.ResultSet.Tables[0].Rows[0]["SalaryItemName3"].ToString();
                    this.SalaryItem.SalaryItemName4 = this.ResultSet.Tables[0].Rows[0]["SalaryItemName4"].ToString();
                    this.SalaryItem.SalaryItemName5 = this.ResultSet.Tables[0].Rows[0]["SalaryItemName5"].ToString();
                }
                else
                {
                    // An empty first table leaves SalaryItem as the caller set it.
                    this.IsFound = false;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
