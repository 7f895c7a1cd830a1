using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work Log Opinion
    /// </summary>
    public class WorkLogOpinion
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
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Opinion Content
        /// </summary>
        public string OpinionContent { get; set; }

        /// <summary>
        /// Work Log ID
        /// </summary>
        public string WorkLogID { get; set; }

        /// <summary>
        /// Work Log Opinion ID
        /// </summary>
        public string WorkLogOpinionID { get; set; }
    }
}
