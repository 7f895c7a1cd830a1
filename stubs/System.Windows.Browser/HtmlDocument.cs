// Stands in for: System.Windows.Browser.HtmlDocument of Silverlight's System.Windows.Browser.dll.
// Only QueryString and GetElementById, which the designers use. With no browser page around the plug-in,
// the query string is taken from the process's command-line arguments of the form key=value, and the
// elements are those the host has placed in Elements (an element not there is not found: null, as in a page).
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public class HtmlDocument : ScriptObject
    {
        private readonly Dictionary<string, string> queryString = new Dictionary<string, string>();

        internal HtmlDocument(string[] arguments)
        {
            foreach (string argument in arguments)
            {
                int equals = argument.IndexOf('=');
                if (equals > 0)
                {
                    queryString[argument.Substring(0, equals)] = argument.Substring(equals + 1);
                }
            }
            Elements = new Dictionary<string, HtmlElement>();
        }

        /// <summary>The page address's query values by name.</summary>
        public IDictionary<string, string> QueryString
        {
            get { return queryString; }
        }

        /// <summary>The page's elements by id, as the host lays them out (not a Silverlight member).</summary>
        public IDictionary<string, HtmlElement> Elements { get; private set; }

        public HtmlElement GetElementById(string id)
        {
            HtmlElement element;
            return Elements.TryGetValue(id, out element) ? element : null;
        }
    }
}
