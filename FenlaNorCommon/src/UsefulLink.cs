namespace FenlaNor.Common
{
    /// <summary>
    /// Useful Link
    /// </summary>
    public class UsefulLink
    {
        /// <summary>
        /// Useful Link ID
        /// </summary>
        public string UsefulLinkID { get; set; }

        /// <summary>
        /// End user id
        /// </summary>
        public string EndUserID { get; set; }

        /// <summary>
        /// Link No
        /// </summary>
        public int LinkNo { get; set; }

        /// <summary>
        /// Link title
        /// </summary>
        public string LinkTitle { get; set; }

        /// <summary>
        /// Link content
        /// </summary>
        public string LinkContent { get; set; }
    }
}
