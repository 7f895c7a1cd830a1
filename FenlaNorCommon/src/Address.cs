namespace FenlaNor.Common
{
    /// <summary>
    /// Address
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Address ID
        /// </summary>
        public string AddressID { get; set; }

        /// <summary>
        /// Address Line
        /// </summary>
        public string AddressLine { get; set; }

        /// <summary>
        /// Foreign address line
        /// </summary>
        public string ForeignAddressLine { get; set; }

        /// <summary>
        /// City
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// State
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Country
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Postal Code
        /// </summary>
        public string PostalCode { get; set; }
    }
}
