using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Resource
    /// </summary>
    public class Resource
    {
        /// <summary>
        /// Be Lent
        /// </summary>
        public bool BeLent { get; set; }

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
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Resource Category
        /// </summary>
        public string ResourceCategory { get; set; }

        /// <summary>
        /// Resource Code
        /// </summary>
        public string ResourceCode { get; set; }

        /// <summary>
        /// Resource ID
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// Resource Name
        /// </summary>
        public string ResourceName { get; set; }

        /// <summary>
        /// Use Situation
        /// </summary>
        public int UseSituation { get; set; }
    }
}
