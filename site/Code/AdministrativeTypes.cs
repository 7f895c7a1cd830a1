using FenlaNor.Common;

// Names the administrative pages (015-017) use for codes that FenlaNor.Common.Constants holds.

namespace FenlaNor.CommonConstant
{
    /// <summary>
    /// Data-dictionary type codes, as Constants numbers them.
    /// </summary>
    public enum DataDictionaryTypes
    {
        VehicleType = Constants.DICT_VEHICLETYPE,
        VehicleModal = Constants.DICT_VEHICLEMODAL,
        VehicleColor = Constants.DICT_VEHICLECOLOR,
        MaintenanceType = Constants.DICT_MAINTENANCETYPE,
        FixedAssetClassification = Constants.DICT_FIXEDASSETCLASSIFICATION,
        IncreasingMode = Constants.DICT_INCREASINGMODE,
        OfficeSuppliesCategory = Constants.DICT_OFFICESUPPLIESCATEGORY,
        NoticeType = Constants.DICT_NOTICETYPE
    }

    /// <summary>
    /// Language ids of the notice board. Its grid reads the data dictionary's column DataValueN for
    /// the Nth name below, and its fallback (the third, TradChinese) is the id 3 that the other pages
    /// fall back to; so the names count 1..5 in this order.
    /// </summary>
    public enum Locale
    {
        English = 1,
        SimpChinese = 2,
        TradChinese = 3,
        Hongkong = 4,
        Japanese = 5
    }
}

/// <summary>
/// A meeting room's status, as Constants numbers a record's status.
/// </summary>
public enum MeetingRoomStatus
{
    Normal = Constants.STATUS_NORMAL,
    Forbidden = Constants.STATUS_FORBID
}

/// <summary>
/// A meeting application's status (Constants.APPLICATIONSTATUS_*); Passed is an approved one.
/// </summary>
public enum MeetingApplicationStatus
{
    All = Constants.APPLICATIONSTATUS_ALL,
    Pending = Constants.APPLICATIONSTATUS_PENDING,
    Approved = Constants.APPLICATIONSTATUS_APPROVE,
    Passed = Constants.APPLICATIONSTATUS_APPROVE,
    Rejected = Constants.APPLICATIONSTATUS_REJECT
}

/// <summary>
/// The meeting applications' status under the name the meeting list uses.
/// </summary>
public enum MeetingApplicationStatusEnum
{
    All = Constants.APPLICATIONSTATUS_ALL,
    Pending = Constants.APPLICATIONSTATUS_PENDING,
    Approved = Constants.APPLICATIONSTATUS_APPROVE,
    Rejected = Constants.APPLICATIONSTATUS_REJECT
}

/// <summary>
/// Language ids under the names the meeting pages use, as Constants numbers them.
/// </summary>
public enum LanguageType
{
    sChinese = Constants.LANGUAGE_SIMPLE,
    tChinese = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Japanese = Constants.LANGUAGE_JAPANESE,
    Korean = Constants.LANGUAGE_KOREAN,
    // The finance pages' name for simplified Chinese (BankAccountEdit's fallback).
    CHINESE = Constants.LANGUAGE_SIMPLE
}

/// <summary>
/// Language ids under the short names the meeting list uses.
/// </summary>
public enum LanguageTypeEnum
{
    sc = Constants.LANGUAGE_SIMPLE,
    tc = Constants.LANGUAGE_TRADITIONAL,
    en = Constants.LANGUAGE_ENGLISH,
    ja = Constants.LANGUAGE_JAPANESE,
    ko = Constants.LANGUAGE_KOREAN,
    // The vehicle list reads the data dictionary's column DataValueN for the Nth language id, under
    // these names.
    zh_cn = Constants.LANGUAGE_SIMPLE,
    zh_tw = Constants.LANGUAGE_TRADITIONAL,
    fr = Constants.LANGUAGE_JAPANESE,
    th = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// Language ids under the names the maintenance list uses. Its grid reads the data dictionary's
/// column DataValueN for the Nth name below, and its fallback (SimplifiedChinese) is the id 3 that
/// the other pages fall back to; so the names count 1..5 in this order, as Locale does.
/// </summary>
public enum OALanguage
{
    English = 1,
    TraditionalChinese = 2,
    SimplifiedChinese = 3,
    French = 4,
    German = 5,

    // The names the personal file cabinet uses (PersonalOffice), numbered as Constants.LANGUAGE_*.
    CHINESE = Constants.LANGUAGE_SIMPLE,
    CHT = Constants.LANGUAGE_TRADITIONAL,
    ENGLISH = Constants.LANGUAGE_ENGLISH,
    JAPANESE = Constants.LANGUAGE_JAPANESE,
    KOREAN = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// A vehicle's status (Constants.VEHICLESTATUS_*).
/// </summary>
public enum VehicleStatusEnum
{
    Normal = Constants.VEHICLESTATUS_NORMAL,
    Out = Constants.VEHICLESTATUS_OUT,
    Maintenance = Constants.VEHICLESTATUS_MAINTAIN
}

/// <summary>
/// Names the fixed-asset pages use for a rights mask, an asset's use situation and language ids.
/// </summary>
public static class Information
{
    /// <summary>
    /// A rights mask with no bit set.
    /// </summary>
    public enum DataAccessRight
    {
        None = 0
    }

    /// <summary>
    /// A fixed asset's use situation (Constants.USESITUATION_*).
    /// </summary>
    public enum FixedAssetUseSituation
    {
        InUse = Constants.USESITUATION_INUSE,
        Unused = Constants.USESITUATION_UNUSED,
        NoNeedToUse = Constants.USESITUATION_NONEEDTOUSE
    }

    /// <summary>
    /// Language ids under the names the asset pages use. Their grids read the data dictionary's
    /// column DataValueN for the Nth name below, and the id 3 (en) is the fallback of the pages;
    /// so the names count 1..5 in this order, as Locale does.
    /// </summary>
    public enum Language
    {
        tc = 1,
        sc = 2,
        en = 3,
        ko = 4,
        ja = 5
    }
}


/// <summary>
/// An office-supplies registration's type (Constants.REGISTRATIONTYPE_*): receiving and borrowing
/// take items out of stock, returning puts them back.
/// </summary>
public enum RegistrationType
{
    Receive = Constants.REGISTRATIONTYPE_RECEIVE,
    Borrow = Constants.REGISTRATIONTYPE_BORROW,
    Return = Constants.REGISTRATIONTYPE_RETURN
}

/// <summary>
/// An office-supplies item's use situation under the name the registration page uses
/// (Constants.USESITUATION_*).
/// </summary>
public enum SystemDictionaryUsingSituation
{
    InUsing = Constants.USESITUATION_INUSE,
    Unused = Constants.USESITUATION_UNUSED
}

/// <summary>
/// A vehicle's status under the names the usage and maintenance pages use
/// (Constants.VEHICLESTATUS_*); Free and Valid are a vehicle at hand.
/// </summary>
public enum VehicleStatus
{
    Free = Constants.VEHICLESTATUS_NORMAL,
    Valid = Constants.VEHICLESTATUS_NORMAL,
    Out = Constants.VEHICLESTATUS_OUT,
    Maintenance = Constants.VEHICLESTATUS_MAINTAIN
}

namespace Common
{
    /// <summary>
    /// Data-dictionary type codes under the names the registration page uses, as Constants
    /// numbers them.
    /// </summary>
    public enum SystemDictionaryTypeCode
    {
        FixedAssetClassification = Constants.DICT_FIXEDASSETCLASSIFICATION,
        IncreasingMode = Constants.DICT_INCREASINGMODE,
        OfficeSuppliesCategory = Constants.DICT_OFFICESUPPLIESCATEGORY
    }
}

namespace ASP
{
    /// <summary>
    /// The application class that a Global.asax would generate; the site has none, so it is the
    /// plain HttpApplication.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
