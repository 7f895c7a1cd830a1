// Stand-in for AjaxControlToolkit.HtmlEditorExtender: turns a multi-line TextBox into an HTML
// editor. Here the text box stays a plain text area; what it posts is taken as HTML and, when
// EnableSanitization is on, cleaned of script on postback before the page reads it.
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [TargetControlType(typeof(Control))]
    public class HtmlEditorExtender : ExtenderControlBase
    {
        [DefaultValue(false)]
        public bool DisplaySourceTab
        {
            get { object o = ViewState["DisplaySourceTab"]; return o != null && (bool)o; }
            set { ViewState["DisplaySourceTab"] = value; }
        }

        [DefaultValue(true)]
        public bool EnableSanitization
        {
            get { object o = ViewState["EnableSanitization"]; return o == null || (bool)o; }
            set { ViewState["EnableSanitization"] = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Page == null || !Page.IsPostBack || !Enabled || !EnableSanitization)
                return;
            ITextControl target = TargetControl as ITextControl;
            if (target != null && !string.IsNullOrEmpty(target.Text))
                target.Text = Sanitize(target.Text);
        }

        private static readonly Regex DangerousElements = new Regex(
            @"<\s*(script|style|iframe|object|embed|applet|frameset|frame|meta|link|base)\b[^>]*>.*?<\s*/\s*\1\s*>|<\s*/?\s*(script|style|iframe|object|embed|applet|frameset|frame|meta|link|base)\b[^>]*>",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex EventAttributes = new Regex(
            @"\s+on[a-z]+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", RegexOptions.IgnoreCase);
        private static readonly Regex ScriptUrls = new Regex(
            @"(href|src|action|style)\s*=\s*([""']?)\s*(javascript|vbscript|data)\s*:[^""'>]*\2", RegexOptions.IgnoreCase);
        private static readonly Regex Expressions = new Regex(@"expression\s*\(", RegexOptions.IgnoreCase);

        /// <summary>Removes script-bearing elements, event-handler attributes and script URLs.</summary>
        public static string Sanitize(string html)
        {
            if (string.IsNullOrEmpty(html))
                return html;
            string s = DangerousElements.Replace(html, "");
            s = EventAttributes.Replace(s, "");
            s = ScriptUrls.Replace(s, "$1=$2$2");
            s = Expressions.Replace(s, "(");
            return s;
        }
    }
}
