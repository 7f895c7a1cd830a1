using FenlaNor.Common;

/// <summary>
/// Which bounds of a date range a staff search leaves open, as Constants numbers the timestamp
/// cases: StartTime = only the start is given, EndTime = only the end is given, Both = neither is
/// given, None = both are given.
/// </summary>
public enum DateRequire
{
    StartTime = Constants.TIMESTAMP_NOSTART,
    EndTime = Constants.TIMESTAMP_NOEND,
    Both = Constants.TIMESTAMP_NOBOTH,
    None = Constants.TIMESTAMP_BOTH
}

/// <summary>
/// Enums the HR pages name through Constant: the language ids and the data-dictionary types
/// (DataType) of their drop-down lists, as FenlaNor.Common.Constants numbers them.
/// </summary>
public static class Constant
{
    public enum Language
    {
        ChineseSimplified = Constants.LANGUAGE_SIMPLE,
        ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,
        English = Constants.LANGUAGE_ENGLISH,
        Japanese = Constants.LANGUAGE_JAPANESE,
        Korean = Constants.LANGUAGE_KOREAN
    }

    public enum EnumerationType
    {
        CompanyBusiness = Constants.DICT_INDUSTRYCLASS,
        SchoolRecordType = Constants.DICT_EDUCATION,
        MaritalStatus = Constants.DICT_MARITALSTATUS,
        PersonnelStatus = Constants.DICT_PERSONNELSTATUS,
        HRTalentLevel = Constants.DICT_PERSONNELLEVEL,
        PersonnelType = Constants.DICT_PERSONNELTYPE,
        ResumeSource = Constants.DICT_RESUMESOURCE,
        Ethnic = Constants.DICT_ETHNIC,
        CertificateType = Constants.DICT_CREDENTIALTYPE,
        TechnicalTitle = Constants.DICT_TECHNICALTITLE,
        SkillProficiency = Constants.DICT_PROFICIENTCY,
        Language = Constants.DICT_MOTHERTONGUE_1,
        Language2 = Constants.DICT_MOTHERTONGUE_2,
        ForeignLanguage = Constants.DICT_FOREIGNLANGUAGE,
        ForeignLanguageCertificate = Constants.DICT_CERTIFICATE,
        DesiredTypeEmployment = Constants.DICT_DESIREDTYPEEMPLOYMENT,
        ExpectedSalary = Constants.DICT_EXPECTEDSALARY
    }
}

namespace FenlaNor.Common
{
    /// <summary>
    /// Gender codes as the résumé pages name them (FenlaNor.Common.Gender), from Constants.
    /// </summary>
    public enum Gender
    {
        Female = Constants.GENDER_FEMALE,
        Male = Constants.GENDER_MALE
    }
}

/// <summary>
/// Language ids under the name the staff salary page uses (UILanguage), from Constants.
/// </summary>
public enum UILanguage
{
    ChineseSimplified = Constants.LANGUAGE_SIMPLE,
    ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Japanese = Constants.LANGUAGE_JAPANESE,
    Korean = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// An employee's status as the staff salary page names it: in position (Constants.STATUS_NORMAL)
/// or left (Constants.STATUS_LEAVE).
/// </summary>
public enum UIEmployeeStatus
{
    Position = Constants.STATUS_NORMAL,
    Leave = Constants.STATUS_LEAVE
}

/// <summary>
/// Language ids of the payroll export. Its column headers read the salary item's name field N
/// (SalaryItemNameN) for the Nth name below, and those fields hold the languages in Constants' order
/// (the third, English, is the id 3 the pages fall back to); so the names count 1..5 in this order.
/// </summary>
public enum LanguageID
{
    English = 1,
    TraditionalChinese = 2,
    SimpleChinese = 3,
    SimpleChineseA = 4,
    TraditionalChineseA = 5
}
