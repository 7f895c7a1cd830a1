/*
 * Declares a callback type that passes along one chosen WPF color.
 */
using System.Windows.Media;

namespace FormDesigner
{
    public delegate void SelectedColor(Color strColor);
}
