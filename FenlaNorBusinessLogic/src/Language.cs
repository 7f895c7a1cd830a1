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
        Korean = Constants.LANGUAGE_KOREAN,

        /// <summary>
        /// Simplified Chinese, under the name the salary standard page uses
        /// </summary>
        ChineseSimplified = Constants.LANGUAGE_SIMPLE,

        /// <summary>
        /// Traditional Chinese, under the name the salary standard page uses
        /// </summary>
        ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,

        /// <summary>
        /// The five languages under the names the fixed asset list uses
        /// </summary>
        zh_cn = Constants.LANGUAGE_SIMPLE,
        zh_tw = Constants.LANGUAGE_TRADITIONAL,
        en_us = Constants.LANGUAGE_ENGLISH,
        ja_jp = Constants.LANGUAGE_JAPANESE,
        ko_kr = Constants.LANGUAGE_KOREAN
    }
}
