/*
 * Defines a callback type that receives two identifiers, parent then child.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
namespace FlowDesigner
{
    public delegate void DrawLine(string parentID, string childID);

}
