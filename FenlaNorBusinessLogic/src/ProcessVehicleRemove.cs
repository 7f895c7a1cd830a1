/*
 * Deletes a vehicle by giving the caller's Vehicle to VehicleAccess and calling Delete.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic{
    /// <summary>
    /// 删除车辆。
    /// </summary>
    public class ProcessVehicleRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的车辆。
        /// </summary>
        public Vehicle Vehicle { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessVehicleRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            VehicleAccess access = new VehicleAccess();
            // Vehicle must be set before Invoke. No result or error is handled here, so failures
            // from Delete reach the caller.
            access.Vehicle = Vehicle;
            access.Delete();
        }
        #endregion
    }
}
