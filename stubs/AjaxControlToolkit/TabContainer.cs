// Stand-in for AjaxControlToolkit.TabContainer: a set of TabPanels shown one at a time under a row
// of tab titles. All visible panels are rendered (the inactive ones with display:none) so the
// controls in every panel post back; clicking a title switches panels on the client and records
// the choice in a hidden field, so ActiveTabIndex survives the next post-back (also kept in view
// state) and ActiveTabChanged is raised when it changed. Panels that a page's markup leaves nested
// (compiled pages whose markup text is blank lose its closing tags) are put back into the body.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Tab switching here runs on a plain script block registered through Page.ClientScript. A
    /// hidden field holds only the bare tab index. The toolkit's TabContainer uses its own client
    /// behaviour instead, which needs a ScriptManager on the page.
    /// </summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    [ToolboxData("<{0}:TabContainer runat=\"server\"></{0}:TabContainer>")]
    public class TabContainer : WebControl, INamingContainer, IPostBackDataHandler
    {
        private const string SwitchScript =
            "function __tabContainerSelect(cid,idx){" +
            "var c=document.getElementById(cid);if(!c)return false;" +
            "var f=document.getElementById(cid+'_ClientState');if(f)f.value=idx;" +
            "var ids=(c.getAttribute('data-tabs')||'').split(',');" +
            "for(var i=0;i<ids.length;i++){if(!ids[i])continue;" +
            "var p=document.getElementById(ids[i]),h=document.getElementById(ids[i]+'_header');" +
            "if(p)p.style.display=(i==idx)?'':'none';" +
            "if(h&&h.className!='ajax__tab_disabled')h.className=(i==idx)?'ajax__tab_active':'ajax__tab_inactive';}" +
            "return false;}" +
            // A panel that the page's markup left inside another panel (an unclosed tag) goes back into the body.
            "function __tabContainerPanels(cid){" +
            "var b=document.getElementById(cid+'_body'),c=document.getElementById(cid);if(!b||!c)return;" +
            "var ids=(c.getAttribute('data-tabs')||'').split(',');" +
            "for(var i=0;i<ids.length;i++){var p=ids[i]&&document.getElementById(ids[i]);if(p&&p.parentNode!=b)b.appendChild(p);}}";

        public TabContainer() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// This event is raised only when the page posts back for some other reason. This stub has
        /// no AutoPostBack property. In the toolkit, setting AutoPostBack makes a tab switch post
        /// back at once.
        /// </summary>
        public event EventHandler ActiveTabChanged;

        /// <summary>Index (in Tabs) of the tab shown.</summary>
        [DefaultValue(0)]
        public virtual int ActiveTabIndex
        {
            get { object o = ViewState["ActiveTabIndex"]; return o == null ? 0 : (int)o; }
            set
            {
                if (value < -1)
                    throw new ArgumentOutOfRangeException("value");
                ViewState["ActiveTabIndex"] = value;
            }
        }

        /// <summary>
        /// The panel shown: the one at ActiveTabIndex when it is visible, else the first visible one.
        /// </summary>
        [Browsable(false)]
        public TabPanel ActiveTab
        {
            get
            {
                TabPanelCollection tabs = Tabs;
                int index = ActiveTabIndex;
                if (index >= 0 && index < tabs.Count && tabs[index].Visible)
                    return tabs[index];
                for (int i = 0; i < tabs.Count; i++)
                    if (tabs[i].Visible)
                        return tabs[i];
                return null;
            }
            set
            {
                int index = Tabs.IndexOf(value);
                if (index < 0)
                    throw new ArgumentException("The tab is not in this container.");
                ActiveTabIndex = index;
            }
        }

        [Browsable(false)]
        public TabPanelCollection Tabs
        {
            get { return (TabPanelCollection)Controls; }
        }

        protected override ControlCollection CreateControlCollection()
        {
            return new TabPanelCollection(this);
        }

        protected override void AddParsedSubObject(object obj)
        {
            TabPanel panel = obj as TabPanel;
            if (panel != null)
            {
                Controls.Add(panel);
                return;
            }
            LiteralControl literal = obj as LiteralControl;
            if (literal != null && literal.Text.Trim().Length == 0)
                return;
            throw new System.Web.HttpException("A TabContainer can only contain TabPanel controls, not " + obj.GetType().Name + ".");
        }

        protected virtual void OnActiveTabChanged(EventArgs e)
        {
            EventHandler handler = ActiveTabChanged;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.ClientScript.RegisterClientScriptBlock(typeof(TabContainer), "__tabContainerSelect", SwitchScript, true);
                Page.ClientScript.RegisterStartupScript(typeof(TabContainer), "__tabContainerPanels" + ClientID, "__tabContainerPanels('" + ClientID + "');", true);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_xp");
            StringBuilder ids = new StringBuilder();
            TabPanelCollection tabs = Tabs;
            for (int i = 0; i < tabs.Count; i++)
            {
                if (i > 0)
                    ids.Append(',');
                if (tabs[i].Visible)
                    ids.Append(tabs[i].ClientID);
            }
            writer.AddAttribute("data-tabs", ids.ToString());
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            TabPanelCollection tabs = Tabs;
            TabPanel active = ActiveTab;

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_header");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_header");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < tabs.Count; i++)
                if (tabs[i].Visible)
                    tabs[i].RenderHeader(writer, i, ClientID);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_body");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_body");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < tabs.Count; i++)
                tabs[i].RenderControl(writer); // invisible panels render nothing
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_ClientState");
            writer.AddAttribute(HtmlTextWriterAttribute.Value,
                (active != null ? tabs.IndexOf(active) : ActiveTabIndex).ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return LoadPostData(postDataKey, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaisePostDataChangedEvent();
        }

        protected virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            int index;
            if (posted == null || !int.TryParse(posted.Trim(), out index))
                return false;
            if (index < 0 || index >= Tabs.Count || index == ActiveTabIndex)
                return false;
            ActiveTabIndex = index;
            return true;
        }

        protected virtual void RaisePostDataChangedEvent()
        {
            OnActiveTabChanged(EventArgs.Empty);
        }
    }
}
