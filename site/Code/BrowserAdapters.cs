using System;
using System.Web;
using System.Web.Configuration;

/// <summary>
/// Mono 6.8 reads App_Browsers, but its default capabilities provider copies only the capabilities of
/// what it read and drops the control adapters; this provider hands on all of it. Installed by
/// <see cref="BrowserAdaptersModule"/> on Mono only.
/// </summary>
public class BrowserAdaptersProvider : HttpCapabilitiesProvider
{
    public override HttpBrowserCapabilities GetBrowserCapabilities(HttpRequest request)
    {
        return (HttpBrowserCapabilities)HttpCapabilitiesBase.GetConfigCapabilities(null, request);
    }
}

/// <summary>
/// Installs <see cref="BrowserAdaptersProvider"/> when the site starts under Mono (Web.config, httpModules).
/// </summary>
public class BrowserAdaptersModule : IHttpModule
{
    public void Init(HttpApplication application)
    {
        if (Type.GetType("Mono.Runtime") != null && !(HttpCapabilitiesBase.BrowserCapabilitiesProvider is BrowserAdaptersProvider))
        {
            HttpCapabilitiesBase.BrowserCapabilitiesProvider = new BrowserAdaptersProvider();
        }
    }

    public void Dispose()
    {
    }
}
