namespace FenlaNor.Common
{
    /// <summary>
    /// Scratch Pad
    /// </summary>
    public class ScratchPad
    {
        /// <summary>
        /// End User ID
        /// </summary>
        public string EndUserID { get; set; }

        /// <summary>
        /// Memo
        /// </summary>
        public string Memo { get; set; }
    }
}
