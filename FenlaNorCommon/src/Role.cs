namespace FenlaNor.Common
{
    /// <summary>
    /// Role
    /// </summary>
    public class Role
    {
        /// <summary>
        /// Role ID
        /// </summary>
        public string RoleID { get; set; }

        /// <summary>
        /// Role Name1
        /// </summary>
        public string RoleName1 { get; set; }

        /// <summary>
        /// Role Name2
        /// </summary>
        public string RoleName2 { get; set; }

        /// <summary>
        /// Role Name3
        /// </summary>
        public string RoleName3 { get; set; }

        /// <summary>
        /// Role Name4
        /// </summary>
        public string RoleName4 { get; set; }

        /// <summary>
        /// Role Name5
        /// </summary>
        public string RoleName5 { get; set; }

        /// <summary>
        /// Role Type
        /// </summary>
        public string RoleType { get; set; }

        /// <summary>
        /// Sequence
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }
    }
}
