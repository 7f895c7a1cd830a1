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

        /// <summary>
        /// Modules that have custom attributes (ModuleID values)
        /// </summary>
        public enum modules
        {
            Customer = Constants.CUSTOM_ATTR_CUSTOMER,
            Contact = Constants.CUSTOM_ATTR_CONTACT,
            Event = Constants.CUSTOM_ATTR_EVENT,
            Product = Constants.CUSTOM_ATTR_PRODUCT,
            SalesOrder = Constants.CUSTOM_ATTR_SALESORDER,
            Staff = Constants.CUSTOM_ATTR_STAFF,
            FixedAssets = Constants.CUSTOM_ATTR_FIXEDASSET,
            evaluationitem = Constants.CUSTOM_ATTR_EVALUATIONITEM,
            evaluationitem1_1 = Constants.CUSTOM_ATTR_EVALUATIONITEM1,
            evaluationitem1_2 = Constants.CUSTOM_ATTR_EVALUATIONITEM2,
            Evaluationitem1_3 = Constants.CUSTOM_ATTR_EVALUATIONITEM3,
            weights = Constants.CUSTOM_ATTR_WEIGHTS
        }
    }
}
