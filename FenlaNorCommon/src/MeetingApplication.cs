using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Meeting Application
    /// </summary>
    public class MeetingApplication
    {
        /// <summary>
        /// Audit
        /// </summary>
        public string Audit { get; set; }

        /// <summary>
        /// Audit Opinion
        /// </summary>
        public string AuditOpinion { get; set; }

        /// <summary>
        /// Audit Time
        /// </summary>
        public DateTime AuditTime { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// External Staff
        /// </summary>
        public string ExternalStaff { get; set; }

        /// <summary>
        /// Internal Group
        /// </summary>
        public string InternalGroup { get; set; }

        /// <summary>
        /// Internal Staff
        /// </summary>
        public string InternalStaff { get; set; }

        /// <summary>
        /// Internal User
        /// </summary>
        public string InternalUser { get; set; }

        /// <summary>
        /// Meeting Application ID
        /// </summary>
        public string MeetingApplicationID { get; set; }

        /// <summary>
        /// Meeting Application Status
        /// </summary>
        public int MeetingApplicationStatus { get; set; }

        /// <summary>
        /// Meeting Description
        /// </summary>
        public string MeetingDescription { get; set; }

        /// <summary>
        /// Meeting Name
        /// </summary>
        public string MeetingName { get; set; }

        /// <summary>
        /// Meeting Room ID
        /// </summary>
        public string MeetingRoomID { get; set; }

        /// <summary>
        /// Meeting Theme
        /// </summary>
        public string MeetingTheme { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }
    }
}
