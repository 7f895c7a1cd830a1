// Stand-in for AjaxControlToolkit.TabPanel: one tab of a TabContainer. Its ContentTemplate is
// instantiated into the panel as soon as it is assigned, so the controls in it exist (and the
// page's fields for them are set) before Init, and take part in post-back like any other control.
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ToolboxData("<{0}:TabPanel runat=\"server\"></{0}:TabPanel>")]
    public class TabPanel : WebControl, INamingContainer
    {
        private ITemplate _contentTemplate;

        public TabPanel() : base(HtmlTextWriterTag.Div)
        {
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(TabPanel))]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate
        {
            get { return _contentTemplate; }
            set
            {
                _contentTemplate = value;
                Controls.Clear();
                if (value != null)
                    value.InstantiateIn(this);
            }
        }

        /// <summary>The TabContainer this panel belongs to, if any.</summary>
        [Browsable(false)]
        public TabContainer Owner
        {
            get { return Parent as TabContainer; }
        }

        /// <summary>True when this panel is the one its container shows.</summary>
        [Browsable(false)]
        public bool Active
        {
            get
            {
                TabContainer owner = Owner;
                return owner == null || owner.ActiveTab == this;
            }
        }

        internal string HeaderClientID
        {
            get { return ClientID + "_header"; }
        }

        /// <summary>Writes this panel's tab title in the container's header row.</summary>
        internal void RenderHeader(HtmlTextWriter writer, int index, string containerClientID)
        {
            bool active = Active;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, HeaderClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class,
                !Enabled ? "ajax__tab_disabled" : active ? "ajax__tab_active" : "ajax__tab_inactive");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            if (Enabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, "__tab_" + ClientID);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_tab");
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick,
                    "return __tabContainerSelect('" + HttpUtility.JavaScriptStringEncode(containerClientID) + "'," + index + ");");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
            }
            else
            {
                writer.WriteEncodedText(HeaderText);
            }
            writer.RenderEndTag();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_panel");
            if (!Active)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }
}
