// Stand-in for AjaxControlToolkit.CalendarExtender: a date-picker extender for a TextBox.
// The target text box keeps working as a plain text box; nothing extra is rendered.
using System.ComponentModel;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [TargetControlType(typeof(Control))]
    public class CalendarExtender : ExtenderControlBase
    {
        /// <summary>Date format the picker writes into the target (a .NET format string).</summary>
        [DefaultValue("d")]
        public string Format
        {
            get { return (string)ViewState["Format"] ?? "d"; }
            set { ViewState["Format"] = value; }
        }

        [DefaultValue("")]
        public string PopupButtonID
        {
            get { return (string)ViewState["PopupButtonID"] ?? ""; }
            set { ViewState["PopupButtonID"] = value; }
        }

        [DefaultValue("")]
        public string CssClass
        {
            get { return (string)ViewState["CssClass"] ?? ""; }
            set { ViewState["CssClass"] = value; }
        }
    }
}
