/*
 * Updates an office-supplies stock record by giving the caller's OfficeSuppliesStorage to
 * OfficeSuppliesStorageAccess and calling Update.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 修改办公用品库存。
    /// </summary>
    public class ProcessOfficeSuppliesStorageModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置办公用品库存。
        /// </summary>
        public OfficeSuppliesStorage OfficeSuppliesStorage { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessOfficeSuppliesStorageModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            OfficeSuppliesStorageAccess access = new OfficeSuppliesStorageAccess();
            // The object must be set before Invoke. No validation or result check happens in this
            // layer, so exceptions from Update reach the caller.
            access.OfficeSuppliesStorage = OfficeSuppliesStorage;
            access.Update();
        }
        #endregion
    }
}
