namespace FenlaNor.Common
{
    /// <summary>
    /// Workgroup
    /// </summary>
    public class Workgroup
    {
        /// <summary>
        /// Owner ID
        /// </summary>
        public string OwnerID { get; set; }

        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }

        /// <summary>
        /// Workgroup ID
        /// </summary>
        public string WorkgroupID { get; set; }

        /// <summary>
        /// Workgroup Member
        /// </summary>
        public string WorkgroupMember { get; set; }

        /// <summary>
        /// Workgroup Name
        /// </summary>
        public string WorkgroupName { get; set; }

        /// <summary>
        /// Workgroup Type
        /// </summary>
        public int WorkgroupType { get; set; }
    }
}
