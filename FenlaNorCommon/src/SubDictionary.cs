namespace FenlaNor.Common
{
    /// <summary>
    /// Sub Dictionary
    /// </summary>
    public class SubDictionary
    {
        /// <summary>
        /// Data Dictionary ID
        /// </summary>
        public string DataDictionaryID { get; set; }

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
        /// Default Value
        /// </summary>
        public bool DefaultValue { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Sequence
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// System Code
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }
    }
}
