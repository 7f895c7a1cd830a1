namespace FenlaNor.Common
{
    /// <summary>
    /// Form Group
    /// </summary>
    public class FormGroup
    {
        /// <summary>
        /// Form Group ID
        /// </summary>
        public string FormGroupID { get; set; }

        /// <summary>
        /// Form Group Name
        /// </summary>
        public string FormGroupName { get; set; }

        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }
    }
}
