// Stands in for: the Silverlight SDK's System.Windows.Controls.dll, which holds TabControl and TabItem.
// The designers' XAML names them through xmlns "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls";
// under WPF they live in PresentationFramework, so this assembly forwards them there.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(System.Windows.Controls.TabControl))]
[assembly: TypeForwardedTo(typeof(System.Windows.Controls.TabItem))]
