using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Affair
    /// </summary>
    public class Affair
    {
        /// <summary>
        /// Affair Content
        /// </summary>
        public string AffairContent { get; set; }

        /// <summary>
        /// Affair ID
        /// </summary>
        public string AffairID { get; set; }

        /// <summary>
        /// Affair Name
        /// </summary>
        public string AffairName { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// End Date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Is Complete
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// Is Important
        /// </summary>
        public bool IsImportant { get; set; }

        /// <summary>
        /// Is Urgent
        /// </summary>
        public bool IsUrgent { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
