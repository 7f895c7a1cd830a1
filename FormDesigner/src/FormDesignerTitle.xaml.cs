/*
 * Code-behind for a WPF user control whose content is defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace FormDesigner
{
    public partial class FormDesignerTitle : UserControl
    {
        public FormDesignerTitle()
        {
            // Builds the XAML-defined elements; without this call the control renders empty.
            InitializeComponent();
        }
    }
}
