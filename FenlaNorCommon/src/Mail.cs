using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Mail
    /// </summary>
    public class Mail
    {
        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Is Draft
        /// </summary>
        public bool IsDraft { get; set; }

        /// <summary>
        /// Is Important
        /// </summary>
        public bool IsImportant { get; set; }

        /// <summary>
        /// Is Urgent
        /// </summary>
        public bool IsUrgent { get; set; }

        /// <summary>
        /// Mail Bcc
        /// </summary>
        public string MailBcc { get; set; }

        /// <summary>
        /// Mail Bcc Group
        /// </summary>
        public string MailBccGroup { get; set; }

        /// <summary>
        /// Mail Bcc User
        /// </summary>
        public string MailBccUser { get; set; }

        /// <summary>
        /// Mail Cc
        /// </summary>
        public string MailCc { get; set; }

        /// <summary>
        /// Mail Cc Group
        /// </summary>
        public string MailCcGroup { get; set; }

        /// <summary>
        /// Mail Cc User
        /// </summary>
        public string MailCcUser { get; set; }

        /// <summary>
        /// Mail Content
        /// </summary>
        public string MailContent { get; set; }

        /// <summary>
        /// Mail ID
        /// </summary>
        public string MailID { get; set; }

        /// <summary>
        /// Mail Size
        /// </summary>
        public long MailSize { get; set; }

        /// <summary>
        /// Mail Title
        /// </summary>
        public string MailTitle { get; set; }

        /// <summary>
        /// Mail To
        /// </summary>
        public string MailTo { get; set; }

        /// <summary>
        /// Mail To Group
        /// </summary>
        public string MailToGroup { get; set; }

        /// <summary>
        /// Mail To User
        /// </summary>
        public string MailToUser { get; set; }

        /// <summary>
        /// Remove Mark
        /// </summary>
        public int RemoveMark { get; set; }

        /// <summary>
        /// Year Month
        /// </summary>
        public int YearMonth { get; set; }
    }
}
