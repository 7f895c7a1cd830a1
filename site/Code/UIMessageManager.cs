using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using FenlaNor.Common;

/// <summary>
/// Gives the text shown for a message key (common.label.Desktop, common.message.LoginFail, ...).
/// It stands in the global namespace, where the pages that name it find it. The catalogue is every *.txt file in the site's App_Data/messages folder, one "key=text" line a
/// message; it holds English text, which the other languages fall back to.
/// </summary>
public partial class UIMessageManager
{
    #region Language ids
    public const int LANG_ID_CN = Constants.LANGUAGE_SIMPLE;
    public const int LANG_ID_HK = Constants.LANGUAGE_TRADITIONAL;
    public const int LANG_ID_EN = Constants.LANGUAGE_ENGLISH;
    public const int LANG_ID_JP = Constants.LANGUAGE_JAPANESE;
    public const int LANG_ID_KR = Constants.LANGUAGE_KOREAN;
    #endregion

    private static UIMessageManager instance;
    private static readonly object padlock = new object();
    private readonly Dictionary<string, string> messages = new Dictionary<string, string>();

    private UIMessageManager(string folder)
    {
        if (!Directory.Exists(folder))
        {
            return;
        }
        string[] files = Directory.GetFiles(folder, "*.txt");
        Array.Sort(files, StringComparer.Ordinal);
        foreach (string file in files)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int equals = line.IndexOf('=');
                if (equals <= 0 || line.StartsWith("#"))
                {
                    continue;
                }
                messages[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }
    }

    /// <summary>
    /// The one catalogue of the application, read on first use.
    /// </summary>
    public static UIMessageManager getInstance()
    {
        lock (padlock)
        {
            if (instance == null)
            {
                string root = HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
                instance = new UIMessageManager(Path.Combine(Path.Combine(root, "App_Data"), "messages"));
            }
            return instance;
        }
    }

    /// <summary>
    /// The text of a key in the given language; a key the catalogue lacks comes back as it is.
    /// </summary>
    public string get(int languageID, string key)
    {
        string text;
        if (key != null && messages.TryGetValue(key, out text))
        {
            return text;
        }
        return key;
    }
}
