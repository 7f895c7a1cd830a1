using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work Log
    /// </summary>
    public class WorkLog
    {
        /// <summary>
        /// Can Modify
        /// </summary>
        public bool CanModify { get; set; }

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
        /// Work Log Content
        /// </summary>
        public string WorkLogContent { get; set; }

        /// <summary>
        /// Work Log Date
        /// </summary>
        public DateTime WorkLogDate { get; set; }

        /// <summary>
        /// Work Log ID
        /// </summary>
        public string WorkLogID { get; set; }

        /// <summary>
        /// Work Log Title
        /// </summary>
        public string WorkLogTitle { get; set; }
    }
}
