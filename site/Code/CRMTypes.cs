using FenlaNor.Common;

/// <summary>
/// Session keys and codes the CRM and finance pages name through SystemConstant; the values are the
/// session keys the sign-in page sets and the numbers FenlaNor.Common.Constants holds.
/// </summary>
public static class SystemConstant
{
    public const string sysSession_UserID = "oaUserID";
    public const string sysSession_CurrentLanguage = "oaCurrentLanguage";
    public const string sysSession_CRRight = "CRRight";
    public const string sysSession_CRRight2 = "CRRight2";
    public const string sysSession_RPRight = "RPRight";

    /// <summary>
    /// Language ids. The payment list reads DataValue1 to DataValue5 under JAPANESE, ENGLISH, CHINESE,
    /// TAIWAN and KOREAN, so each holds the language id n (Constants.LANGUAGE_*) whose texts are in
    /// DataValue n, as the data dictionary stores them.
    /// </summary>
    public enum sysEnumLanguage
    {
        CHINESE = Constants.LANGUAGE_ENGLISH,
        TAIWAN = Constants.LANGUAGE_JAPANESE,
        ENGLISH = Constants.LANGUAGE_TRADITIONAL,
        JAPANESE = Constants.LANGUAGE_SIMPLE,
        KOREAN = Constants.LANGUAGE_KOREAN
    }

    /// <summary>
    /// Customer or supplier, as the lists' type parameter numbers them.
    /// </summary>
    public enum sysCRTypeStatus
    {
        CUSTOMER = Constants.CLIENTTYPE_CUSTOMER,
        SUPPLIER = Constants.CLIENTTYPE_SUPPLIER
    }

    /// <summary>
    /// Status of an order or voucher.
    /// </summary>
    public enum sysCROrderStatus
    {
        DRAFT = Constants.ORDERSTATUS_DRAFT,
        FINAL = Constants.ORDERSTATUS_FINAL,
        SETTLEMENT = Constants.ORDERSTATUS_AUDITED
    }

    /// <summary>
    /// Data dictionary types of the finance categories.
    /// </summary>
    public enum sysPCTypeStatus
    {
        Income_Category = Constants.DICT_INCOMECATEGORY,
        Expenditure_Category = Constants.DICT_EXPENDITURECATEGORY
    }
}

namespace FenlaNor.Common
{
    /// <summary>
    /// A customer as the look-up service reads it: code, name and abbreviation.
    /// </summary>
    public class SimplifyCustomer
    {
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string NameAbbreviation { get; set; }
    }
}

/// <summary>
/// Data dictionary types the CRM pages name, as FenlaNor.Common.Constants numbers them.
/// </summary>
public static class DataDictionaryType
{
    public const int CustomerType = Constants.DICT_CUSTOMERTYPE;
    public const int CustomerClass = Constants.DICT_CUSTOMERCLASS;
    public const int SupplierType = Constants.DICT_SUPPLIERTYPE;
    public const int ProductCategory = Constants.DICT_PRODUCTCATEGORY;
}

/// <summary>
/// Hosts the customer look-up service (CustomerAutoCompleteService) at CustomerAutoCompleteService.ashx:
/// CustomerAutoCompleteService.ashx?prefixText=ac&amp;count=10 (GET or POST) answers, as a JSON array,
/// the names of at most count customers whose code, name or abbreviation holds the prefix
/// (GetCustomerList). Mono cannot host the service's WCF endpoint in the site, so it is called here.
/// </summary>
public class CustomerAutoCompleteHandler : System.Web.IHttpHandler
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(System.Web.HttpContext context)
    {
        string prefixText = context.Request["prefixText"] ?? "";
        int count;
        if (!int.TryParse(context.Request["count"], out count) || count < 0)
            count = 10;
        string[] names = new CustomerAutoCompleteService().GetCustomerList(prefixText, count);
        context.Response.ContentType = "application/json";
        context.Response.Write(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(names));
    }
}

namespace Common
{
    /// <summary>
    /// The sales order under the name the order list uses for its status values
    /// (Common.SalesOrder.SalesOrderStatus, the entity's nested enum).
    /// </summary>
    public class SalesOrder : FenlaNor.Common.SalesOrder
    {
    }
}

// The sales-order shell (CRM/SalesOrderCreate.aspx.cs) names this namespace in a using directive
// but uses nothing from it.
namespace OA.DAO
{
}
