// Stands in for: System.Windows.Controls.HyperlinkButton of Silverlight's core System.Windows.dll (WPF has no
// such control; an assembly of that name cannot be made here, since .NET already ships a System.Windows facade).
// Only what the form designer uses: a button whose content is the link text, with NavigateUri and TargetName.
using System;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class HyperlinkButton : ButtonBase
    {
        /// <summary>The address the link opens.</summary>
        public Uri NavigateUri { get; set; }

        /// <summary>The name of the browser frame or window the link opens in (for example _blank).</summary>
        public string TargetName { get; set; }
    }
}
