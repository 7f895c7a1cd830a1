namespace FenlaNor.Config
{
    /// <summary>
    /// Modules that carry custom attributes, as used by BasicInfoProcessor.
    /// Each value is the matching Constants.CUSTOM_ATTR_* code (CustomAttribute.ModuleID).
    /// </summary>
    public enum ModuleType
    {
        /// <summary>
        /// Customer (CUSTOM_ATTR_CUSTOMER)
        /// </summary>
        Customer = FenlaNor.Common.Constants.CUSTOM_ATTR_CUSTOMER,

        /// <summary>
        /// Contact (CUSTOM_ATTR_CONTACT)
        /// </summary>
        Contact = FenlaNor.Common.Constants.CUSTOM_ATTR_CONTACT,

        /// <summary>
        /// BusinessEvent (CUSTOM_ATTR_EVENT)
        /// </summary>
        BusinessEvent = FenlaNor.Common.Constants.CUSTOM_ATTR_EVENT,

        /// <summary>
        /// Product (CUSTOM_ATTR_PRODUCT)
        /// </summary>
        Product = FenlaNor.Common.Constants.CUSTOM_ATTR_PRODUCT,

        /// <summary>
        /// SalesOrder (CUSTOM_ATTR_SALESORDER)
        /// </summary>
        SalesOrder = FenlaNor.Common.Constants.CUSTOM_ATTR_SALESORDER,

        /// <summary>
        /// Staff (CUSTOM_ATTR_STAFF)
        /// </summary>
        Staff = FenlaNor.Common.Constants.CUSTOM_ATTR_STAFF,

        /// <summary>
        /// FixedAssets (CUSTOM_ATTR_FIXEDASSET)
        /// </summary>
        FixedAssets = FenlaNor.Common.Constants.CUSTOM_ATTR_FIXEDASSET,

        /// <summary>
        /// EvaluationSource (CUSTOM_ATTR_EVALUATIONITEM)
        /// </summary>
        EvaluationSource = FenlaNor.Common.Constants.CUSTOM_ATTR_EVALUATIONITEM,

        /// <summary>
        /// EvaluationSubmodel (CUSTOM_ATTR_EVALUATIONITEM1)
        /// </summary>
        EvaluationSubmodel = FenlaNor.Common.Constants.CUSTOM_ATTR_EVALUATIONITEM1,

        /// <summary>
        /// EvaluationItems (CUSTOM_ATTR_EVALUATIONITEM2)
        /// </summary>
        EvaluationItems = FenlaNor.Common.Constants.CUSTOM_ATTR_EVALUATIONITEM2,

        /// <summary>
        /// EvaluationDescription (CUSTOM_ATTR_EVALUATIONITEM3)
        /// </summary>
        EvaluationDescription = FenlaNor.Common.Constants.CUSTOM_ATTR_EVALUATIONITEM3,

        /// <summary>
        /// Weights (CUSTOM_ATTR_WEIGHTS)
        /// </summary>
        Weights = FenlaNor.Common.Constants.CUSTOM_ATTR_WEIGHTS
    }
}
