/*
 * WPF user control code-behind; its visual content is defined in paired XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace FormDesigner
{
    public partial class FormDesignerToolbox : UserControl
    {
        public FormDesignerToolbox()
        {
            // Builds the control's element tree from that XAML markup.
            InitializeComponent();
        }
    }
}
