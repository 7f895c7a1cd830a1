namespace FenlaNor.Common
{
    /// <summary>
    /// Module ID of a custom attribute (CustomAttribute.ModuleID).
    /// UnknownModule (0) means no module is set; the other values are Constants.CUSTOM_ATTR_*.
    /// </summary>
    public enum ModuleID
    {
        /// <summary>
        /// No module set
        /// </summary>
        UnknownModule = 0,

        /// <summary>
        /// Customer
        /// </summary>
        Customer = Constants.CUSTOM_ATTR_CUSTOMER,

        /// <summary>
        /// Contact
        /// </summary>
        Contact = Constants.CUSTOM_ATTR_CONTACT,

        /// <summary>
        /// Business event
        /// </summary>
        BusinessEvent = Constants.CUSTOM_ATTR_EVENT,

        /// <summary>
        /// Product
        /// </summary>
        Product = Constants.CUSTOM_ATTR_PRODUCT,

        /// <summary>
        /// Sales order
        /// </summary>
        SalesOrder = Constants.CUSTOM_ATTR_SALESORDER,

        /// <summary>
        /// Staff
        /// </summary>
        Staff = Constants.CUSTOM_ATTR_STAFF,

        /// <summary>
        /// Fixed asset
        /// </summary>
        FixedAsset = Constants.CUSTOM_ATTR_FIXEDASSET,

        /// <summary>
        /// Evaluation source
        /// </summary>
        EvaluationSource = Constants.CUSTOM_ATTR_EVALUATIONITEM,

        /// <summary>
        /// Evaluation submodel
        /// </summary>
        EvaluationSubmodel = Constants.CUSTOM_ATTR_EVALUATIONITEM1,

        /// <summary>
        /// Evaluation items
        /// </summary>
        EvaluationItems = Constants.CUSTOM_ATTR_EVALUATIONITEM2,

        /// <summary>
        /// Evaluation description
        /// </summary>
        EvaluationDescription = Constants.CUSTOM_ATTR_EVALUATIONITEM3,

        /// <summary>
        /// Weights
        /// </summary>
        Weights = Constants.CUSTOM_ATTR_WEIGHTS
    }
}
