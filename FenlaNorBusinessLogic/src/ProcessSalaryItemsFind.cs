/*
 * Loads all salary items via SalaryItemAccess.Gets and turns each row into a SalaryItem appended
 * to SalaryItemList. It also exposes the raw DataSet and a found flag.
 */
using System.Collections;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询工资项目。
    /// </summary>
    public class ProcessSalaryItemsFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询是否成功，true为成功，false为失败。
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// 获取或设置工资项目列表。
        /// </summary>
        public ArrayList SalaryItemList { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSalaryItemsFind()
        {
            // Created once per instance, and Invoke appends without clearing. Calling Invoke twice
            // on the same instance over four rows therefore leaves eight entries.
            SalaryItemList = new ArrayList();
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SalaryItemAccess access = new SalaryItemAccess();
            ResultSet = access.Gets();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    // One variable is reused, but a new SalaryItem is built for each row, so every
                    // list entry is a separate object.
                    SalaryItem salaryItem = null;
                    foreach (DataRow row in ResultSet.Tables[0].Rows)
                    {
                        salaryItem = new SalaryItem();
                        // All columns are copied as text with ToString, so no parse can fail here;
                        // a DBNull column becomes empty text.
                        salaryItem.SalaryItemID = row["SalaryItemID"].ToString();
                        salaryItem.SalaryItemCode = row["SalaryItemCode"].ToString();
                        salaryItem.SalaryItemName1 = row["SalaryItemName1"].ToString();
                        salaryItem.SalaryItemName2 = row["SalaryItemName2"].ToString();
                        salaryItem.SalaryItemName3 = row["SalaryItemName3"].ToString();
                        salaryItem.SalaryItemName4 = row["SalaryItemName4"].ToString();
                        salaryItem.SalaryItemName5 = row["SalaryItemName5"].ToString();

                        // ArrayList stores object, so readers must cast entries back to
                        // SalaryItem.
                        SalaryItemList.Add(salaryItem);
                    }                    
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
