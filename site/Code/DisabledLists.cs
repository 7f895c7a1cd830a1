using System.Web.UI;
using System.Web.UI.WebControls.Adapters;

/// <summary>
/// Renders a disabled DropDownList or ListBox with its <c>disabled</c> attribute, as the other inputs are.
/// Mono's lists say they support the attribute only under a rendering older than the site's 4.0
/// (Web.config), so they get just the aspNetDisabled class, and the browser lets them be changed and posts
/// them. Registered for both lists in App_Browsers/Lists.browser, so it reaches the lists of the markup and
/// those the compiled page classes build; where a list renders the attribute itself, it adds nothing.
/// </summary>
public class DisabledListAdapter : WebControlAdapter
{
    protected override void RenderBeginTag(HtmlTextWriter writer)
    {
        if (!IsEnabled && !Control.SupportsDisabledAttribute)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
        }
        base.RenderBeginTag(writer);
    }
}
