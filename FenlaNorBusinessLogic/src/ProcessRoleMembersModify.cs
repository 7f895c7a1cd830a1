/*
 * Hands a role and a comma-separated list of EndUserIDs to RoleMemberAccess.Update. Nothing is
 * parsed, checked or returned here.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 设置角色的成员（以逗号分隔的EndUserID列表取代原有成员）。
    /// </summary>
    public class ProcessRoleMembersModify : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置角色成员（只用RoleID）。
        /// </summary>
        public RoleMember RoleMember { get; set; }

        /// <summary>
        /// 获取或设置以逗号分隔的成员EndUserID列表。
        /// </summary>
        public string EndUserIDs { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessRoleMembersModify()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            // Both properties are passed on exactly as set, so a null or empty EndUserIDs reaches
            // the data layer unchanged.
            RoleMemberAccess access = new RoleMemberAccess();
            access.RoleMember = RoleMember;
            access.EndUserIDs = EndUserIDs;
            access.Update();
        }
        #endregion
    }
}
