namespace FenlaNor.Common
{
    /// <summary>
    /// Department
    /// </summary>
    public class Department
    {
        /// <summary>
        /// Department status (values as Constants.STATUS_*)
        /// </summary>
        public enum DepartmentStatusType
        {
            /// <summary>
            /// Enabled
            /// </summary>
            DEPARTMENTSTATUS_ENABLE = Constants.STATUS_NORMAL,

            /// <summary>
            /// Disabled
            /// </summary>
            DEPARTMENTSTATUS_DISABLE = Constants.STATUS_FORBID
        }

        /// <summary>
        /// Department ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// Department Name
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// Department Status
        /// </summary>
        public int DepartmentStatus { get; set; }

        /// <summary>
        /// Parent ID
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// Sort Number
        /// </summary>
        public int SortNumber { get; set; }
    }
}
