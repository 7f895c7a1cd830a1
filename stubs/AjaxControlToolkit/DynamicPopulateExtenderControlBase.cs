// Stand-in for AjaxControlToolkit.DynamicPopulateExtenderControlBase: an extender whose popup
// content may be filled from a web service. The web-service call is client-side; here the
// settings are only kept.
using System.ComponentModel;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class DynamicPopulateExtenderControlBase : ExtenderControlBase
    {
        [DefaultValue("")]
        public string DynamicControlID
        {
            get { return (string)ViewState["DynamicControlID"] ?? ""; }
            set { ViewState["DynamicControlID"] = value; }
        }

        [DefaultValue("")]
        public string DynamicContextKey
        {
            get { return (string)ViewState["DynamicContextKey"] ?? ""; }
            set { ViewState["DynamicContextKey"] = value; }
        }

        [DefaultValue("")]
        public string DynamicServicePath
        {
            get { return (string)ViewState["DynamicServicePath"] ?? ""; }
            set { ViewState["DynamicServicePath"] = value; }
        }

        [DefaultValue("")]
        public string DynamicServiceMethod
        {
            get { return (string)ViewState["DynamicServiceMethod"] ?? ""; }
            set { ViewState["DynamicServiceMethod"] = value; }
        }
    }
}
