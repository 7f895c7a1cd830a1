using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Notice
    /// </summary>
    public class Notice
    {
        /// <summary>
        /// Audit Status
        /// </summary>
        public bool AuditStatus { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Is Important
        /// </summary>
        public bool IsImportant { get; set; }

        /// <summary>
        /// Is Sticky
        /// </summary>
        public bool IsSticky { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Notice Contents
        /// </summary>
        public string NoticeContents { get; set; }

        /// <summary>
        /// Notice ID
        /// </summary>
        public string NoticeID { get; set; }

        /// <summary>
        /// Notice Title
        /// </summary>
        public string NoticeTitle { get; set; }

        /// <summary>
        /// Notice Type
        /// </summary>
        public string NoticeType { get; set; }
    }
}
