namespace FenlaNor.Common
{
    /// <summary>
    /// Form
    /// </summary>
    public class Form
    {
        /// <summary>
        /// Form status (values as Constants.FORM_*)
        /// </summary>
        public enum FormStatusEnum
        {
            /// <summary>
            /// All (query only)
            /// </summary>
            All = Constants.FORM_ALL,

            /// <summary>
            /// Draft
            /// </summary>
            Draft = Constants.FORM_DRAFT,

            /// <summary>
            /// Published (final)
            /// </summary>
            Published = Constants.FORM_FINAL
        }

        /// <summary>
        /// Current Version
        /// </summary>
        public int CurrentVersion { get; set; }

        /// <summary>
        /// Form Group ID
        /// </summary>
        public string FormGroupID { get; set; }

        /// <summary>
        /// Form ID
        /// </summary>
        public string FormID { get; set; }

        /// <summary>
        /// Form Name
        /// </summary>
        public string FormName { get; set; }

        /// <summary>
        /// Form Status
        /// </summary>
        public int FormStatus { get; set; }

        /// <summary>
        /// Work Flow
        /// </summary>
        public bool WorkFlow { get; set; }
    }
}
