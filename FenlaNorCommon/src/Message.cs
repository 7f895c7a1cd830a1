using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Message
    /// MessageType:1-information exchange, 2-email alert, 3-affair alert, 4-log alert, 5-project alert1, 6-project alret2, 7-affair1, 8-affair2, 9-affair3
    /// MessageDelete:1-sender delete, 2-receiver delete
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Message ID
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// Sender ID
        /// </summary>
        public string SenderID { get; set; }

        /// <summary>
        /// Receiver ID
        /// </summary>
        public string ReceiverID { get; set; }

        /// <summary>
        /// Is Read
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// Message Content
        /// </summary>
        public string MessageContent { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Read Time
        /// </summary>
        public DateTime ReadTime { get; set; }

        /// <summary>
        /// Sender Delete
        /// </summary>
        public bool SenderDelete { get; set; }

        /// <summary>
        /// Receiver Delete
        /// </summary>
        public bool ReceiverDelete { get; set; }

        /// <summary>
        /// Messeage Type
        /// </summary>
        public int MessageType { get; set; }

        /// <summary>
        /// Object id
        /// </summary>
        public string ObjectID { get; set; }
    }
}
