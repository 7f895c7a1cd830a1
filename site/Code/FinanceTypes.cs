using FenlaNor.Common;

/// <summary>
/// Data dictionary types of the finance pages' lists, as Constants numbers them.
/// </summary>
public enum ListTextType
{
    SYS_CURRENCY = Constants.DICT_CURRENCY
}

/// <summary>
/// A bank account's status codes as Constants stores them.
/// </summary>
public enum AccountStatus
{
    NORMAL = Constants.ACCOUNTSTATUS_NORMAL,
    SLEEP = Constants.ACCOUNTSTATUS_SLEEP,
    FREEZE = Constants.ACCOUNTSTATUS_FREEZE,
    LOSS_REPORT = Constants.ACCOUNTSTATUS_LOSSREPORT,
    LOCK = Constants.ACCOUNTSTATUS_LOCK,
    CANACEL_ACCOUNT = Constants.ACCOUNTSTATUS_CANCELACCOUNT,
    FALSECANCEL_ACCOUNT = Constants.ACCOUNTSTATUS_FALSECANCELACCOUNT,
    PLEDGED = Constants.ACCOUNTSTATUS_PLEDGED,
    SEQUESTRATION = Constants.ACCOUNTSTATUS_SEQUESTRATION,
    LONG_SUSPENSION = Constants.ACCOUNTSTATUS_LONGSUSPENSION
}

/// <summary>
/// A receipt's or payment's status codes in the finance lists, as Constants stores them.
/// </summary>
public enum OrderStatus
{
    STATE_DRAFT = Constants.ORDERSTATUS_DRAFT,
    STATE_FINAL = Constants.ORDERSTATUS_FINAL,
    STATE_AUDITED = Constants.ORDERSTATUS_AUDITED
}

/// <summary>
/// The steps of a receipt as Constants stores them; COMPLETED is received.
/// </summary>
public enum DataWorkflowStatus
{
    DRAFT = Constants.ORDERSTATUS_DRAFT,
    FINAL = Constants.ORDERSTATUS_FINAL,
    AUDITED = Constants.ORDERSTATUS_AUDITED,
    COMPLETED = Constants.ORDERSTATUS_GETRECEIVABLES
}

/// <summary>
/// Data dictionary types of the receipt list, as Constants numbers them.
/// </summary>
public enum DataType
{
    STATE_INMCATEGROY = Constants.DICT_INCOMECATEGORY
}

/// <summary>
/// Data dictionary types of the receipt page, as Constants numbers them.
/// </summary>
public enum DictionaryIDs
{
    INCOME_CATEGORY = Constants.DICT_INCOMECATEGORY,
    RECEIPT_ABSTRACT = Constants.DICT_INCOMEABSTRACT
}

/// <summary>
/// The other side of a receipt or payment: a staff member or a customer, as Constants stores them.
/// </summary>
public enum CustomerClass
{
    STAFF = Constants.CUSTOMERCLASS_STAFF,
    CUSTOMER = Constants.CUSTOMERCLASS_CUSTOMER
}

/// <summary>
/// Error page ids of the receipt page, as Constants numbers them: a later bank statement line exists
/// (the undo is refused), the month is settled.
/// </summary>
public enum ErrorPages
{
    NOT_LAST_RECORD = Constants.ERROR_CRM_1,
    MNOTH_SETTLEMENT_LIMIT = Constants.ERROR_CRM_2
}

/// <summary>
/// The receipt list's cases of the session language (the list names them through a using alias). Its
/// switch reads DataValue1 to DataValue5 under STATE_ENGLISH, STATE_SIMPLIFY_CHINESE,
/// STATE_TRANDITION_CHINESE, STATE_JAPANESE and STATE_CHT, so each holds the language id n
/// (Constants.LANGUAGE_*) whose texts are in DataValue n, as the data dictionary stores them.
/// </summary>
public static class ReceiptListLanguage
{
    public const int STATE_SIMPLIFY_CHINESE = Constants.LANGUAGE_TRADITIONAL;
    public const int STATE_TRANDITION_CHINESE = Constants.LANGUAGE_ENGLISH;
    public const int STATE_ENGLISH = Constants.LANGUAGE_SIMPLE;
    public const int STATE_JAPANESE = Constants.LANGUAGE_JAPANESE;
    public const int STATE_CHT = Constants.LANGUAGE_KOREAN;
}

namespace FenlaNor.Common
{
    /// <summary>
    /// Language ids of the receipt page, as Constants numbers them.
    /// </summary>
    public enum Languages
    {
        SIMPLIFIED_CHINESE = Constants.LANGUAGE_SIMPLE,
        TRADITIONAL_CHINESE = Constants.LANGUAGE_TRADITIONAL,
        ENGLISH = Constants.LANGUAGE_ENGLISH,
        JAPANESE = Constants.LANGUAGE_JAPANESE,
        KOREAN = Constants.LANGUAGE_KOREAN
    }
}

namespace FenlaNor
{
    /// <summary>
    /// Error page ids of the payment page, as Constants numbers them.
    /// </summary>
    public enum ErrorNotificationManagement
    {
        PaymentCannotRevocation = Constants.ERROR_CRM_1,
        BeforeMonthSettlement = Constants.ERROR_CRM_2
    }
}
