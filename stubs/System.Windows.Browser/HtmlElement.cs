// Stands in for: System.Windows.Browser.HtmlElement of Silverlight's System.Windows.Browser.dll.
// Only Id, GetAttribute and SetAttribute (and Invoke, from ScriptObject), which the designers use on the host
// page's hidden fields and buttons. Attributes are kept on the element.
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public class HtmlElement : ScriptObject
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public HtmlElement(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        /// <summary>The attribute's value, or null when the element has none of that name.</summary>
        public string GetAttribute(string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : null;
        }

        public void SetAttribute(string name, string value)
        {
            attributes[name] = value;
        }
    }
}
