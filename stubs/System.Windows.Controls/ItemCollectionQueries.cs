// Stands in for: the shape of Silverlight's System.Windows.Controls.ItemCollection (System.Windows.dll), which is
// an IEnumerable<object>, so that LINQ's Where and Count apply to a control's Items directly. WPF's ItemCollection
// is only a non-generic IEnumerable; these two give the designers' Items.Where(..) and Items.Count() that shape.
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Controls
{
    public static class ItemCollectionQueries
    {
        public static IEnumerable<object> Where(this ItemCollection items, Func<object, bool> predicate)
        {
            return Enumerable.Where(items.Cast<object>(), predicate);
        }

        public static int Count(this ItemCollection items)
        {
            return items.Cast<object>().Count();
        }
    }
}
