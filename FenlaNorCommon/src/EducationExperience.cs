using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Education Experience
    /// </summary>
    public class EducationExperience
    {
        /// <summary>
        /// Educationalbackground
        /// </summary>
        public string Educationalbackground { get; set; }

        /// <summary>
        /// Education Experience ID
        /// </summary>
        public string EducationExperienceID { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Resume ID
        /// </summary>
        public string ResumeID { get; set; }

        /// <summary>
        /// School Name
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// Specialty
        /// </summary>
        public string Specialty { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }
    }
}
