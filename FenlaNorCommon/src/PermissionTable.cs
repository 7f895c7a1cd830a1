namespace FenlaNor.Common
{
    /// <summary>
    /// Permission Table
    /// </summary>
    public class PermissionTable
    {
        /// <summary>
        /// AD Right
        /// </summary>
        public int ADRight { get; set; }

        /// <summary>
        /// AV Right2
        /// </summary>
        public int AVRight2 { get; set; }

        /// <summary>
        /// AV Right
        /// </summary>
        public int AVRight { get; set; }

        /// <summary>
        /// CR Right2
        /// </summary>
        public int CRRight2 { get; set; }

        /// <summary>
        /// CR Right
        /// </summary>
        public int CRRight { get; set; }

        /// <summary>
        /// DA Right
        /// </summary>
        public int DARight { get; set; }

        /// <summary>
        /// HR Right
        /// </summary>
        public int HRRight { get; set; }

        /// <summary>
        /// Permission Table ID
        /// </summary>
        public string PermissionTableID { get; set; }

        /// <summary>
        /// PO Right
        /// </summary>
        public int PORight { get; set; }

        /// <summary>
        /// RP Right
        /// </summary>
        public int RPRight { get; set; }

        /// <summary>
        /// WF Right
        /// </summary>
        public int WFRight { get; set; }
    }
}
