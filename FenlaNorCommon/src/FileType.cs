namespace FenlaNor.Common
{
    /// <summary>
    /// File Type
    /// </summary>
    public class FileType
    {
        /// <summary>
        /// Data Value1
        /// </summary>
        public string DataValue1 { get; set; }

        /// <summary>
        /// Data Value2
        /// </summary>
        public string DataValue2 { get; set; }

        /// <summary>
        /// Data Value3
        /// </summary>
        public string DataValue3 { get; set; }

        /// <summary>
        /// Data Value4
        /// </summary>
        public string DataValue4 { get; set; }

        /// <summary>
        /// Data Value5
        /// </summary>
        public string DataValue5 { get; set; }

        /// <summary>
        /// File Extension
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// File Type ID
        /// </summary>
        public string FileTypeID { get; set; }
    }
}
