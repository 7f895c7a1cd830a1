namespace FenlaNor.Common
{
    /// <summary>
    /// Workgroup Member
    /// </summary>
    public class WorkgroupMember
    {
        /// <summary>
        /// Workgroup ID
        /// </summary>
        public string WorkgroupID { get; set; }
    }
}
