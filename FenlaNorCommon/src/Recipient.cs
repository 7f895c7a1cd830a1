namespace FenlaNor.Common
{
    /// <summary>
    /// Recipient
    /// </summary>
    public class Recipient
    {
        /// <summary>
        /// Delete Mark
        /// </summary>
        public int DeleteMark { get; set; }

        /// <summary>
        /// Is Read
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// Mail ID
        /// </summary>
        public string MailID { get; set; }

        /// <summary>
        /// Object ID
        /// </summary>
        public string ObjectID { get; set; }
    }
}
