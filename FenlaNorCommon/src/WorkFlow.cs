using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work Flow
    /// </summary>
    public class WorkFlow
    {
        /// <summary>
        /// Work flow status (values as Constants.WORKFLOW_*)
        /// </summary>
        public enum WorkFlowStatusEnum
        {
            /// <summary>
            /// All (query only)
            /// </summary>
            All = Constants.WORKFLOW_ALL,

            /// <summary>
            /// Draft
            /// </summary>
            Draft = Constants.WORKFLOW_DRAFT,

            /// <summary>
            /// Published (final)
            /// </summary>
            Published = Constants.WORKFLOW_FINAL
        }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Form ID
        /// </summary>
        public string FormID { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Work Flow Content
        /// </summary>
        public string WorkFlowContent { get; set; }

        /// <summary>
        /// Work Flow Group ID
        /// </summary>
        public string WorkFlowGroupID { get; set; }

        /// <summary>
        /// Work Flow ID
        /// </summary>
        public string WorkFlowID { get; set; }

        /// <summary>
        /// Work Flow Name
        /// </summary>
        public string WorkFlowName { get; set; }

        /// <summary>
        /// Work Flow Status
        /// </summary>
        public int WorkFlowStatus { get; set; }

        /// <summary>
        /// Work Flow Type
        /// </summary>
        public int WorkFlowType { get; set; }
    }
}
