using FenlaNor.Common;

namespace FenlaNor.LkEnums
{
    /// <summary>
    /// Status codes the organisation pages name, as FenlaNor.Common.Constants stores them.
    /// </summary>
    public static class LkEnum
    {
        /// <summary>
        /// A department's status.
        /// </summary>
        public enum DEPARTMENT_STATUS
        {
            ENABLED = Constants.STATUS_NORMAL,
            DISABLED = Constants.STATUS_FORBID
        }
    }
}

/// <summary>
/// Language ids the department page falls back to, as Constants numbers them.
/// </summary>
public enum SystemLanguage
{
    SIMPLIFIED_CHINESE = Constants.LANGUAGE_SIMPLE,
    TRADITIONAL_CHINESE = Constants.LANGUAGE_TRADITIONAL,
    ENGLISH = Constants.LANGUAGE_ENGLISH,
    JAPANESE = Constants.LANGUAGE_JAPANESE,
    KOREAN = Constants.LANGUAGE_KOREAN,
    // The names the resource list (013 ResourceManagement) uses for the same ids; its fourth and
    // fifth dictionary columns are those of the fourth and fifth languages.
    SimplifiedChinese = Constants.LANGUAGE_SIMPLE,
    TraditionalChinese = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    ChineseMacao = Constants.LANGUAGE_JAPANESE,
    ChineseHongkong = Constants.LANGUAGE_KOREAN,
    // The names the office-supplies registration page uses: it reads the unit's column
    // uDataValueN for the Nth name below and falls back to zh_CN, the id 3 the other pages fall
    // back to; so these names count 1..5 in this order.
    en_US = 1,
    zh_TW = 2,
    zh_CN = 3,
    ko_KR = 4,
    ja_JP = 5
}

/// <summary>
/// A department's status codes as Constants stores them.
/// </summary>
public enum DepartmentStatusType
{
    Normal = Constants.STATUS_NORMAL,
    Forbid = Constants.STATUS_FORBID
}

/// <summary>
/// Whose rights a permission row holds (PermissionEidt's type), as Constants numbers them.
/// </summary>
public enum EnumRightType
{
    User = Constants.RIGHT_ENDUSER,
    Role = Constants.RIGHT_ROLE,
    Group = Constants.RIGHT_WORKGROUP
}

/// <summary>
/// Whose rights a permission row holds, as RoleEdit names it; values as Constants numbers them.
/// </summary>
public enum PermissionType
{
    EndUserPermissionType = Constants.RIGHT_ENDUSER,
    RolePermissionType = Constants.RIGHT_ROLE,
    WorkgroupPermissionType = Constants.RIGHT_WORKGROUP
}

/// <summary>
/// Language ids of the permission page (the fourth and fifth role names hold the Japanese and Korean
/// texts), as Constants numbers them.
/// </summary>
public enum EnumObjectLang
{
    ChineseSimplified = Constants.LANGUAGE_SIMPLE,
    ChineseTranditional = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Espanol = Constants.LANGUAGE_JAPANESE,
    Korea = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// The data-dictionary categories BasicInfoManagement links to (DataDictionary.DataType), as Constants numbers them.
/// </summary>
public enum enumBasicInfoType
{
    CustomerType = Constants.DICT_CUSTOMERTYPE,
    CustomerRating = Constants.DICT_CUSTOMERCLASS,
    SupplierType = Constants.DICT_SUPPLIERTYPE,
    IndustryClassification = Constants.DICT_INDUSTRYCLASS,
    InvoiceType = Constants.DICT_INVOICETYPE,
    CompanyType = Constants.DICT_COMPANYTYPE,
    ActivitiesBy = Constants.DICT_ACTIVITYPATTERN,
    EventTopic = Constants.DICT_EVENTTOPIC,
    EventLocation = Constants.DICT_EVENTLOCATION,
    ActivitiesEffect = Constants.DICT_ACTIVITIESEFFECT,
    ProductCategory = Constants.DICT_PRODUCTCATEGORY,
    Unit = Constants.DICT_UNIT,
    Size = Constants.DICT_SIZE,
    Currency = Constants.DICT_CURRENCY,
    IncomeCategory = Constants.DICT_INCOMECATEGORY,
    ExpenditureCategory = Constants.DICT_EXPENDITURECATEGORY,
    IncomeAbstract = Constants.DICT_INCOMEABSTRACT,
    ExpenditureAbstract = Constants.DICT_EXPENDITUREABSTRACT,
    Education = Constants.DICT_EDUCATION,
    MaritalStatus = Constants.DICT_MARITALSTATUS,
    PoliticalAffiliation = Constants.DICT_POLITICALAFFILIATION,
    Title = Constants.DICT_TITLE,
    Position = Constants.DICT_POSITION,
    VehicleType = Constants.DICT_VEHICLETYPE,
    VehicleModel = Constants.DICT_VEHICLEMODAL,
    VehicleColor = Constants.DICT_VEHICLECOLOR,
    MaintenanceType = Constants.DICT_MAINTENANCETYPE,
    FixedAssetClassification = Constants.DICT_FIXEDASSETCLASSIFICATION,
    IncreasingMode = Constants.DICT_INCREASINGMODE,
    OfficeSuppliesCategory = Constants.DICT_OFFICESUPPLIESCATEGORY,
    NoticeType = Constants.DICT_NOTICETYPE,
    ResourceCategory = Constants.DICT_RESOURCECATEGORY,
    PersonnelStatus = Constants.DICT_PERSONNELSTATUS,
    PersonnelLevel = Constants.DICT_PERSONNELLEVEL,
    PersonnelType = Constants.DICT_PERSONNELTYPE,
    ResumeSource = Constants.DICT_RESUMESOURCE,
    Ethnic = Constants.DICT_ETHNIC,
    CredentialType = Constants.DICT_CREDENTIALTYPE,
    TechnicalTitle = Constants.DICT_TECHNICALTITLE,
    Proficiency = Constants.DICT_PROFICIENTCY,
    MotherTongue1 = Constants.DICT_MOTHERTONGUE_1,
    MotherTongue2 = Constants.DICT_MOTHERTONGUE_2,
    ForeignLanguage = Constants.DICT_FOREIGNLANGUAGE,
    Certificate = Constants.DICT_CERTIFICATE,
    DesiredTypeEmployment = Constants.DICT_DESIREDTYPEEMPLOYMENT,
    ExpectedSalary = Constants.DICT_EXPECTEDSALARY,
    AssessmentScore = Constants.DICT_ASSESSMENTSCORE,
    InterviewWay = Constants.DICT_INTERVIEWWAY,
    TrialDecision = Constants.DICT_TRIALDECISION
}
