// Stand-in for AjaxControlToolkit.ModalPopupExtender: shows the PopupControlID control as a modal
// box. The popup is hidden (display:none) unless Show() was called during this request; a small
// script opens it when the target is clicked and closes it from the OK / Cancel controls, running
// OnOkScript / OnCancelScript in place of a server event, as the callers expect.
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// The background div and the opening script are written on the server as plain markup, while
    /// the toolkit's extender builds the background on the client through its script behaviour. The
    /// DynamicServicePath and DynamicServiceMethod settings it inherits are never read here, so the
    /// popup is never filled from a web service.
    /// </summary>
    [TargetControlType(typeof(Control))]
    public class ModalPopupExtender : DynamicPopulateExtenderControlBase
    {
        private bool _shown;

        [DefaultValue("")]
        public string PopupControlID
        {
            get { return (string)ViewState["PopupControlID"] ?? ""; }
            set { ViewState["PopupControlID"] = value; }
        }

        [DefaultValue("")]
        public string OkControlID
        {
            get { return (string)ViewState["OkControlID"] ?? ""; }
            set { ViewState["OkControlID"] = value; }
        }

        [DefaultValue("")]
        public string CancelControlID
        {
            get { return (string)ViewState["CancelControlID"] ?? ""; }
            set { ViewState["CancelControlID"] = value; }
        }

        [DefaultValue("")]
        public string OnOkScript
        {
            get { return (string)ViewState["OnOkScript"] ?? ""; }
            set { ViewState["OnOkScript"] = value; }
        }

        [DefaultValue("")]
        public string OnCancelScript
        {
            get { return (string)ViewState["OnCancelScript"] ?? ""; }
            set { ViewState["OnCancelScript"] = value; }
        }

        [DefaultValue("")]
        public string BackgroundCssClass
        {
            get { return (string)ViewState["BackgroundCssClass"] ?? ""; }
            set { ViewState["BackgroundCssClass"] = value; }
        }

        [DefaultValue(false)]
        public bool DropShadow
        {
            get { object o = ViewState["DropShadow"]; return o != null && (bool)o; }
            set { ViewState["DropShadow"] = value; }
        }

        /// <summary>
        /// This value is only stored. The toolkit makes the named element a handle for dragging the
        /// popup, but here nothing reads it, so the popup stays fixed at the centre.
        /// </summary>
        [DefaultValue("")]
        public string PopupDragHandleControlID
        {
            get { return (string)ViewState["PopupDragHandleControlID"] ?? ""; }
            set { ViewState["PopupDragHandleControlID"] = value; }
        }

        /// <summary>Shows the popup when this response is rendered.</summary>
        public void Show()
        {
            _shown = true;
        }

        /// <summary>Hides the popup when this response is rendered.</summary>
        public void Hide()
        {
            _shown = false;
        }

        private string BackgroundClientID
        {
            get { return ClientID + "_backgroundElement"; }
        }

        protected override void OnPreRenderExtender()
        {
            Control popup = FindControlUpwards(PopupControlID);
            CssStyleCollection style = null;
            if (popup is WebControl)
                style = ((WebControl)popup).Style;
            else if (popup is HtmlControl)
                style = ((HtmlControl)popup).Style;
            if (style == null)
                return;
            style["position"] = "fixed";
            style["left"] = "50%";
            style["top"] = "50%";
            style["transform"] = "translate(-50%, -50%)";
            style["z-index"] = "10001";
            if (DropShadow)
                style["box-shadow"] = "5px 5px 8px #888";
            style["display"] = _shown ? "block" : "none";
        }

        protected override void RenderExtender(HtmlTextWriter writer)
        {
            Control popup = FindControlUpwards(PopupControlID);
            if (popup == null)
                return;

            // The page-covering background behind the popup.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, BackgroundClientID);
            if (BackgroundCssClass.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, BackgroundCssClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Style,
                "position:fixed;left:0;top:0;width:100%;height:100%;z-index:10000;" + (_shown ? "" : "display:none;"));
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();

            Control target = TargetControl;
            Control ok = FindControlUpwards(OkControlID);
            Control cancel = FindControlUpwards(CancelControlID);

            StringBuilder js = new StringBuilder();
            js.Append("(function(){function $i(x){return x?document.getElementById(x):null;}");
            js.Append("function init(){");
            js.AppendFormat("var p=$i({0}),b=$i({1}),t=$i({2}),o=$i({3}),c=$i({4});",
                Quote(popup.ClientID), Quote(BackgroundClientID),
                Quote(target != null ? target.ClientID : null),
                Quote(ok != null ? ok.ClientID : null),
                Quote(cancel != null ? cancel.ClientID : null));
            js.Append("if(!p)return;");
            js.Append("function show(){p.style.display='';if(b)b.style.display='';}");
            js.Append("function hide(){p.style.display='none';if(b)b.style.display='none';}");
            js.Append("if(t)t.onclick=function(){show();return false;};");
            js.Append("if(o)o.onclick=function(){hide();");
            if (OnOkScript.Length > 0)
                js.Append(OnOkScript).Append(";");
            js.Append("return false;};");
            js.Append("if(c)c.onclick=function(){hide();");
            if (OnCancelScript.Length > 0)
                js.Append(OnCancelScript).Append(";");
            js.Append("return false;};");
            js.Append("}");
            js.Append("if(window.addEventListener)window.addEventListener('load',init,false);else if(window.attachEvent)window.attachEvent('onload',init);");
            js.Append("})();");

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            writer.Write(js.ToString());
            writer.RenderEndTag();
        }

        private static string Quote(string s)
        {
            if (s == null)
                return "null";
            return "'" + HttpUtility.JavaScriptStringEncode(s) + "'";
        }
    }
}
