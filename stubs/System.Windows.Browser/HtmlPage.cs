// Stands in for: System.Windows.Browser.HtmlPage of Silverlight's System.Windows.Browser.dll.
// Only Document, the page the plug-in sits in (here: see HtmlDocument).
using System;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static HtmlDocument document;

        public static HtmlDocument Document
        {
            get
            {
                if (document == null)
                {
                    string[] args = Environment.GetCommandLineArgs();
                    string[] rest = new string[Math.Max(0, args.Length - 1)];
                    Array.Copy(args, 1, rest, 0, rest.Length);
                    document = new HtmlDocument(rest);
                }
                return document;
            }
        }
    }
}
