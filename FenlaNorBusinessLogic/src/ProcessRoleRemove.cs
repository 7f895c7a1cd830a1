/*
 * Deletes one role by passing the caller's Role to RoleAccess.Delete. No result or found flag is
 * reported back, so a caller cannot tell from this class whether a row was removed.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 删除一个角色。
    /// </summary>
    public class ProcessRoleRemove : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的角色（只用RoleID）。
        /// </summary>
        public Role Role { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessRoleRemove()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            RoleAccess access = new RoleAccess();
            access.Role = Role;
            access.Delete();
        }
        #endregion
    }
}
