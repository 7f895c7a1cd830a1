namespace FenlaNor.Common
{
    /// <summary>
    /// Work Flow Group
    /// </summary>
    public class WorkFlowGroup
    {
        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }

        /// <summary>
        /// Work Flow Group ID
        /// </summary>
        public string WorkFlowGroupID { get; set; }

        /// <summary>
        /// Work Flow Group Name
        /// </summary>
        public string WorkFlowGroupName { get; set; }
    }
}
