// Stand-in for AjaxControlToolkit.CalendarExtender: a date-picker extender for a TextBox.
// No picker is drawn: the target takes the date typed in the extender's Format (shown as its placeholder),
// even where the page made the box read-only for the picker's sake.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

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

        protected override void OnPreRenderExtender()
        {
            WebControl box = TargetControl as WebControl;
            if (box == null)
                return;
            box.Attributes.Remove("readonly");
            if (box.Attributes["placeholder"] == null)
                box.Attributes["placeholder"] = Format;
        }
    }
}
