namespace FenlaNor.Common
{
    /// <summary>
    /// Setting
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// End user id
        /// </summary>
        public string EndUserID { get; set; }

        /// <summary>
        /// Mailbox capacity
        /// </summary>
        public int MailboxCapacity { get; set; }

        /// <summary>
        /// File cabinet capacity
        /// </summary>
        public int FileCabinetCapacity { get; set; }

        /// <summary>
        /// Mail number per page
        /// </summary>
        public int MailNumberPerPage { get; set; }

        /// <summary>
        /// Maximum mail number per page
        /// </summary>
        public int MaxMailNumberPerPage { get; set; }

        /// <summary>
        /// Record number per page
        /// </summary>
        public int RecordNumberPerPage { get; set; }

        /// <summary>
        /// Maximum record number per page
        /// </summary>
        public int MaxRecordNumberPerPage { get; set; }

        /// <summary>
        /// Default search date range
        /// </summary>
        public int DefaultSearchDateRange { get; set; }

        /// <summary>
        /// Enable private bank account
        /// </summary>
        public bool EnablePrivateBankAccount { get; set; }

        /// <summary>
        /// Name mode
        /// </summary>
        public bool NameMode { get; set; }

        /// <summary>
        /// Weather link
        /// </summary>
        public string WeatherLink { get; set; }

        /// <summary>
        /// Mail attachment size limit
        /// </summary>
        public int MailAttachmentSizeLimit { get; set; }
    }
}
