namespace FenlaNor.Common
{
    /// <summary>
    /// System Log
    /// </summary>
    public class SystemLog
    {
        /// <summary>
        /// Action Message
        /// </summary>
        public string ActionMessage { get; set; }

        /// <summary>
        /// Action Type
        /// </summary>
        public string ActionType { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }
    }
}
