using System;
using System.Collections;
using System.Reflection;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.Adapters;
using System.Web.UI.WebControls;

/// <summary>
/// Lets a GridView's row handlers find in its Rows the rows created so far, this one included. Mono's
/// GridView fills Rows only after the rows' RowDataBound events, so a handler that walks Rows to give the
/// rows their click finds none. Registered for every GridView in App_Browsers/GridView.browser, so it
/// reaches the grids of the markup and those the compiled page classes build: as each data row is created
/// it is put into the grid's Rows, which Mono then replaces with its own full list. Nothing runs twice.
/// Where GridView keeps its rows otherwise (MS.NET), the adapter does nothing.
/// </summary>
public class GridViewRowsAdapter : ControlAdapter
{
    private static readonly FieldInfo rowsField = typeof(GridView).GetField("rows", BindingFlags.Instance | BindingFlags.NonPublic);

    private ArrayList rows;
    private GridViewRowCollection collection;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        if (rowsField != null && rowsField.FieldType == typeof(GridViewRowCollection))
        {
            ((GridView)Control).RowCreated += GridView_RowCreated;
        }
    }

    private void GridView_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }
        // Any other value in the field means the grid has begun building its rows anew.
        if (collection == null || rowsField.GetValue(Control) != collection)
        {
            rows = new ArrayList();
            collection = new GridViewRowCollection(rows);
            rowsField.SetValue(Control, collection);
        }
        rows.Add(e.Row);
    }
}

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
