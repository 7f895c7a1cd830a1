// Stands in for: System.Windows.Browser.ScriptObject of Silverlight's System.Windows.Browser.dll.
// Only Invoke(name, args), which the designers use to click the host page's hidden buttons. There is no
// browser here, so an invocation is handed to whoever hosts the page through the Invoked event.
using System;

namespace System.Windows.Browser
{
    public class ScriptObject
    {
        /// <summary>Raised for each Invoke call; the host page stands behind it (not a Silverlight member).</summary>
        public event EventHandler<ScriptInvokeEventArgs> Invoked;

        /// <summary>Calls the named method of the page object (for example "Click" on a button).</summary>
        public virtual object Invoke(string name, params object[] args)
        {
            ScriptInvokeEventArgs e = new ScriptInvokeEventArgs(name, args);
            if (Invoked != null)
            {
                Invoked(this, e);
            }
            return e.ReturnValue;
        }
    }

    /// <summary>The method name and arguments of one ScriptObject.Invoke call (not a Silverlight type).</summary>
    public class ScriptInvokeEventArgs : EventArgs
    {
        public ScriptInvokeEventArgs(string name, object[] args)
        {
            Name = name;
            Arguments = args;
        }

        public string Name { get; private set; }
        public object[] Arguments { get; private set; }
        public object ReturnValue { get; set; }
    }
}
