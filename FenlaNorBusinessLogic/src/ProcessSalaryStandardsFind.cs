/*
 * Queries salary standards. Invoke copies SalaryStandard and Staff onto a new
 * SalaryStandardAccess, keeps the data set from Gets in ResultSet and sets IsFound when its first
 * table has rows.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询系统中预定义的薪金标准。
    /// </summary>
    public class ProcessSalaryStandardsFind : IBusinessLogic
    {
        public SalaryStandard SalaryStandard { get; set; }
        public Staff Staff { get; set; }
        public bool IsFound { get; set; }
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessSalaryStandardsFind()
        {
        }
        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            SalaryStandardAccess access = new SalaryStandardAccess();
            access.SalaryStandard = this.SalaryStandard;
            // Both inputs are passed on exactly as set, including a null Staff; how each is used
            // is left to Gets.
            access.Staff = this.Staff;
            this.ResultSet = access.Gets();
            if (this.ResultSet != null)
            {
                this.IsFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
