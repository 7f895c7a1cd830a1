using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Project
    /// </summary>
    public class Project
    {
        /// <summary>
        /// Co Departments
        /// </summary>
        public string CoDepartments { get; set; }

        /// <summary>
        /// Completion Degree
        /// </summary>
        public int CompletionDegree { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Department ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// End Date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Project Content
        /// </summary>
        public string ProjectContent { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// Project Leader
        /// </summary>
        public string ProjectLeader { get; set; }

        /// <summary>
        /// Project Name
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// Project Team Members
        /// </summary>
        public string ProjectTeamMembers { get; set; }

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
