using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Form Content
    /// </summary>
    public class FormContent
    {
        /// <summary>
        /// Content Draft
        /// </summary>
        public string ContentDraft { get; set; }

        /// <summary>
        /// Content Final
        /// </summary>
        public string ContentFinal { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Form Content ID
        /// </summary>
        public string FormContentID { get; set; }

        /// <summary>
        /// Form ID
        /// </summary>
        public string FormID { get; set; }

        /// <summary>
        /// Form Version
        /// </summary>
        public int FormVersion { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }
    }
}
