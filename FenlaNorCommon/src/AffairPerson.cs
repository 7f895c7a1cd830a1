namespace FenlaNor.Common
{
    /// <summary>
    /// Affair Person
    /// </summary>
    public class AffairPerson
    {
        /// <summary>
        /// Affair ID
        /// </summary>
        public string AffairID { get; set; }

        /// <summary>
        /// End User ID
        /// </summary>
        public string EndUserID { get; set; }
    }
}
