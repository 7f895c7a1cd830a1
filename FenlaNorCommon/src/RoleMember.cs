namespace FenlaNor.Common
{
    /// <summary>
    /// Role Member
    /// </summary>
    public class RoleMember
    {
        /// <summary>
        /// End User ID
        /// </summary>
        public string EndUserID { get; set; }

        /// <summary>
        /// Role ID
        /// </summary>
        public string RoleID { get; set; }
    }
}
