// Stands in for: SilverlightContrib.Controls.ColorPicker of the SilverlightContrib library
// (SilverlightContrib.Controls.dll). Only SelectedColor, which the form designer's colour dialog reads.
// Plainly: a list of the named colours, each shown as a swatch with its name; the chosen one is SelectedColor.
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SilverlightContrib.Controls
{
    public class ColorPicker : ListBox
    {
        public ColorPicker()
        {
            foreach (PropertyInfo p in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                Color c = (Color)p.GetValue(null, null);
                StackPanel item = new StackPanel { Orientation = Orientation.Horizontal, Tag = c };
                item.Children.Add(new Border { Width = 16, Height = 16, Margin = new Thickness(2), Background = new SolidColorBrush(c), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) });
                item.Children.Add(new TextBlock { Text = p.Name, VerticalAlignment = VerticalAlignment.Center });
                Items.Add(item);
            }
            Height = 200;
        }

        /// <summary>The chosen colour; black until one is chosen.</summary>
        public Color SelectedColor
        {
            get
            {
                StackPanel item = SelectedItem as StackPanel;
                return item == null ? Colors.Black : (Color)item.Tag;
            }
        }
    }
}
