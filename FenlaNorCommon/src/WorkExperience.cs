using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work Experience
    /// </summary>
    public class WorkExperience
    {
        /// <summary>
        /// Company Name
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Position
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Resume ID
        /// </summary>
        public string ResumeID { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Work Experience ID
        /// </summary>
        public string WorkExperienceID { get; set; }

        /// <summary>
        /// Working Conditions
        /// </summary>
        public int WorkingConditions { get; set; }
    }
}
