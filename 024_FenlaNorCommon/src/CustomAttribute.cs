namespace FenlaNor.Common
{
    /// <summary>
    /// Custom Attribute
    /// </summary>
    public class CustomAttribute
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
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Is Enable
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// Module ID
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// Sort Number
        /// </summary>
        public int SortNumber { get; set; }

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
