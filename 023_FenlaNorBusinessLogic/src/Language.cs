using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Interface languages. The values are the language ids kept in Session["oaCurrentLanguage"]
    /// (Constants.LANGUAGE_*); English (3) is the fallback.
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Simplified Chinese
        /// </summary>
        ChineseCN = Constants.LANGUAGE_SIMPLE,

        /// <summary>
        /// Traditional Chinese
        /// </summary>
        ChineseHK = Constants.LANGUAGE_TRADITIONAL,

        /// <summary>
        /// English
        /// </summary>
        English = Constants.LANGUAGE_ENGLISH,

        /// <summary>
        /// Japanese
        /// </summary>
        Japanese = Constants.LANGUAGE_JAPANESE,

        /// <summary>
        /// Korean
        /// </summary>
        Korean = Constants.LANGUAGE_KOREAN
    }
}
