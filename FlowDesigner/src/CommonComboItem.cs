/*
 * Holds a string ID paired with a Name, with no validation or defaults.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FlowDesigner
{
    public class CommonComboItem
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
