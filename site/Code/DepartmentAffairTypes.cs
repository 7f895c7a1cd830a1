using FenlaNor.Common;

/// <summary>
/// Language ids as the department pages name them (UIMessageManager.LanguageType), numbered as
/// FenlaNor.Common.Constants numbers them.
/// </summary>
public partial class UIMessageManager
{
    public enum LanguageType
    {
        Chinese = Constants.LANGUAGE_SIMPLE,
        TraditionalChinese = Constants.LANGUAGE_TRADITIONAL,
        English = Constants.LANGUAGE_ENGLISH,
        Japanese = Constants.LANGUAGE_JAPANESE,
        Korean = Constants.LANGUAGE_KOREAN
    }
}

/// <summary>
/// Data-dictionary types the resource list fills its drop-downs from (daCataAttrID), numbered as
/// FenlaNor.Common.Constants numbers them.
/// </summary>
public enum daCataAttrID
{
    ResourceCategory = Constants.DICT_RESOURCECATEGORY
}

/// <summary>
/// Use situation of a shared resource as the resource list names it (daUseSituation).
/// </summary>
public enum daUseSituation
{
    InUse = Constants.USESITUATION_INUSE,
    Unused = Constants.USESITUATION_UNUSED,
    NoNeedToUse = Constants.USESITUATION_NONEEDTOUSE
}

namespace FenlaNor.Common
{
    /// <summary>
    /// Data-dictionary types as the resource page names them (FenlaNor.Common.DropControlType).
    /// </summary>
    public enum DropControlType
    {
        DepartmentResourceCategory = Constants.DICT_RESOURCECATEGORY
    }

    /// <summary>
    /// Use situation of a shared resource (FenlaNor.Common.ResourceUseSituation).
    /// </summary>
    public enum ResourceUseSituation
    {
        InUse = Constants.USESITUATION_INUSE,
        Unused = Constants.USESITUATION_UNUSED,
        NoNeedToUse = Constants.USESITUATION_NONEEDTOUSE
    }

    /// <summary>
    /// What a registration on the lending page does: lend the resource or take it back.
    /// </summary>
    public enum ResourceBorrowAction
    {
        Lend = Constants.BORROWTYPE_LEND,
        Return = Constants.BORROWTYPE_RETURN
    }
}
