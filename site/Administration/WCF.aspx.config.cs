using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Web.Configuration;

public partial class Administration_WCF
{
    /// <summary>
    /// Lets the next appSettings read take app.config as just saved. ASP.NET watches the file that
    /// Web.config's appSettings names and reads it again when it changes; Mono reads it once and keeps
    /// what it read (its RefreshSection does nothing in a web application), so this drops Mono's
    /// cached configurations and sections.
    /// </summary>
    private static void RefreshAppSettings()
    {
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        Type manager = typeof(WebConfigurationManager);
        ((Hashtable)manager.GetField("configurations", flags).GetValue(null)).Clear();
        ReaderWriterLockSlim cacheLock = (ReaderWriterLockSlim)manager.GetField("sectionCacheLock", flags).GetValue(null);
        object cache = manager.GetField("sectionCache", flags).GetValue(null);
        cacheLock.EnterWriteLock();
        try
        {
            cache.GetType().GetMethod("Clear").Invoke(cache, null);
        }
        finally
        {
            cacheLock.ExitWriteLock();
        }
    }
}
