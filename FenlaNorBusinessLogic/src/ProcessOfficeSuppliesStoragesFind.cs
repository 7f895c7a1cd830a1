/*
 * Queries office supply storage records. Invoke gives OfficeSuppliesStorage to
 * OfficeSuppliesStorageAccess.Gets and keeps the whole data set in ResultSet for the caller to
 * read. It sets IsFound when the first table holds at least one row.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询所有的现有办公用品。
    /// </summary>
    public class ProcessOfficeSuppliesStoragesFind : IBusinessLogic
    {
        public OfficeSuppliesStorage OfficeSuppliesStorage { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessOfficeSuppliesStoragesFind()
        {
        }
        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            OfficeSuppliesStorageAccess access = new OfficeSuppliesStorageAccess();
            access.OfficeSuppliesStorage = this.OfficeSuppliesStorage;
            this.ResultSet = access.Gets();
            if (this.ResultSet != null)
            {
                // An empty first table and a null data set both end with IsFound false.
                this.IsFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
