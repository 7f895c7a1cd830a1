using FenlaNor.Common;

/// <summary>
/// Language ids the menu frame compares with the session's language, as FenlaNor.Common.Constants numbers them.
/// </summary>
public enum SupportedLanguage
{
    zh = Constants.LANGUAGE_SIMPLE,
    hk = Constants.LANGUAGE_TRADITIONAL,
    en = Constants.LANGUAGE_ENGLISH,
    ja = Constants.LANGUAGE_JAPANESE,
    ko = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// Language ids of the header frame. The header writes dates as yyyy/MM/dd for the two languages it
/// names SINGAPORE and TAIWAN, which take the remaining two ids, Japanese and Korean.
/// </summary>
public static class LanguageManager
{
    public const int SIMPLE_CHINESE = Constants.LANGUAGE_SIMPLE;
    public const int TRADITIONAL_CHINESE = Constants.LANGUAGE_TRADITIONAL;
    public const int ENGLISH = Constants.LANGUAGE_ENGLISH;
    public const int SINGAPORE = Constants.LANGUAGE_JAPANESE;
    public const int TAIWAN = Constants.LANGUAGE_KOREAN;
}

/// <summary>
/// Gender codes as Constants stores them.
/// </summary>
public enum Gender
{
    Female = Constants.GENDER_FEMALE,
    Male = Constants.GENDER_MALE,
    Woman = Constants.GENDER_FEMALE,
    Service = Constants.GENDER_UNKNOWN
}

/// <summary>
/// A user's status codes as Constants stores them.
/// </summary>
public enum EmployeeStatus
{
    Normal = Constants.STATUS_NORMAL,
    Leave = Constants.STATUS_LEAVE,
    Forbid = Constants.STATUS_FORBID,
    USING = Constants.STATUS_NORMAL,
    LEAVE = Constants.STATUS_LEAVE
}

/// <summary>
/// Enums of the error page.
/// </summary>
public static class SystemEnums
{
    /// <summary>
    /// Language ids as Constants numbers them.
    /// </summary>
    public enum Language
    {
        ChineseSimplified = Constants.LANGUAGE_SIMPLE,
        ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,
        English = Constants.LANGUAGE_ENGLISH,
        Japanese = Constants.LANGUAGE_JAPANESE,
        Korean = Constants.LANGUAGE_KOREAN
    }
}
