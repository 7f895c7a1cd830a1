using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work
    /// </summary>
    public class Work
    {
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
        /// Form Version
        /// </summary>
        public int FormVersion { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Work Content
        /// </summary>
        public string WorkContent { get; set; }

        /// <summary>
        /// Work Flow Content
        /// </summary>
        public string WorkFlowContent { get; set; }

        /// <summary>
        /// Work Flow ID
        /// </summary>
        public string WorkFlowID { get; set; }

        /// <summary>
        /// Work F Low Type
        /// </summary>
        public int WorkFLowType { get; set; }

        /// <summary>
        /// Work ID
        /// </summary>
        public string WorkID { get; set; }

        /// <summary>
        /// Work No
        /// </summary>
        public string WorkNo { get; set; }

        /// <summary>
        /// Work Status
        /// </summary>
        public int WorkStatus { get; set; }
    }
}
