namespace FenlaNor.Common
{
    /// <summary>
    /// Contact Information
    /// </summary>
    public class ContactInformation
    {
        /// <summary>
        /// Contact Information ID
        /// </summary>
        public string ContactInformationID { get; set; }

        /// <summary>
        /// Phone
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Mobile Telephone
        /// </summary>
        public string MobileTelephone { get; set; }

        /// <summary>
        /// Fax
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// E-Mail
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// IM
        /// </summary>
        public string IM { get; set; }

        /// <summary>
        /// Microblog
        /// </summary>
        public string Microblog { get; set; }
    }
}
