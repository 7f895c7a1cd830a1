using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Training Experience
    /// </summary>
    public class TrainingExperience
    {
        /// <summary>
        /// Agency Name
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Obtain Certificates
        /// </summary>
        public string ObtainCertificates { get; set; }

        /// <summary>
        /// Project Name
        /// </summary>
        public string ProjectName { get; set; }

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
        /// Training Experience ID
        /// </summary>
        public string TrainingExperienceID { get; set; }
    }
}
