namespace FlowDesigner
{
    /// <summary>
    /// The designer's UI languages, numbered as the host page's "lang" query value:
    /// 1 Simplified Chinese, 2 Traditional Chinese, 3 English, 4 Japanese, 5 Korean.
    /// </summary>
    public enum Language
    {
        zh = 1,
        cht = 2,
        en = 3,
        ja = 4,
        ko = 5
    }
}
