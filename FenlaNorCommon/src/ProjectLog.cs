using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Project Log
    /// </summary>
    public class ProjectLog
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
        /// Log Content
        /// </summary>
        public string LogContent { get; set; }

        /// <summary>
        /// Log Title
        /// </summary>
        public string LogTitle { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// Project Log ID
        /// </summary>
        public string ProjectLogID { get; set; }
    }
}
