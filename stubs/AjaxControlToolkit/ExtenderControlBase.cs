// Stand-in for AjaxControlToolkit.ExtenderControlBase (base of the toolkit's extenders).
// It does its work on the server only: no ScriptManager registration, no client behaviour scripts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    [NonVisualControl]
    public abstract class ExtenderControlBase : ExtenderControl
    {
        /// <summary>When false the extender leaves its target alone and renders nothing.</summary>
        [DefaultValue(true)]
        public bool Enabled
        {
            get { object o = ViewState["Enabled"]; return o == null || (bool)o; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>Client-side name of the behaviour; defaults to the client id.</summary>
        public string BehaviorID
        {
            get { string s = (string)ViewState["BehaviorID"]; return string.IsNullOrEmpty(s) ? ClientID : s; }
            set { ViewState["BehaviorID"] = value; }
        }

        /// <summary>The control named by TargetControlID, or null when it cannot be found.</summary>
        public Control TargetControl
        {
            get { return FindControlUpwards(TargetControlID); }
        }

        /// <summary>
        /// Looks an id up in this control's naming container, then in each enclosing naming
        /// container up to the page, so an extender inside a template can name a control outside it.
        /// </summary>
        protected internal Control FindControlUpwards(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            Control container = this;
            while (container != null)
            {
                Control found = container.FindControl(id);
                if (found != null)
                    return found;
                if (container is Page)
                    break;
                container = container.NamingContainer;
            }
            return Page != null ? Page.FindControl(id) : null;
        }

        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            return new ScriptDescriptor[0];
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            return new ScriptReference[0];
        }

        // The framework's ExtenderControl registers with a ScriptManager here and throws without
        // one. This stand-in needs no client framework, so it does not call into it.
        protected override void OnPreRender(EventArgs e)
        {
            if (Enabled)
                OnPreRenderExtender();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Enabled)
                RenderExtender(writer);
        }

        /// <summary>Server-side work on the target before rendering (only when Enabled).</summary>
        protected virtual void OnPreRenderExtender()
        {
        }

        /// <summary>Output of the extender itself (only when Enabled). Nothing by default.</summary>
        protected virtual void RenderExtender(HtmlTextWriter writer)
        {
        }
    }
}
