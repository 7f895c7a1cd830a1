/*
 * Builds an administration page that shows a row of tab links above an embedded iframe, which
 * loads Settings.aspx for the current user. The page class lays out the markup as a control tree
 * and stores each named control in a protected field of the base class. On the first request,
 * Page_Load fills the tab labels with localized texts and points the iframe at an address built
 * from session data. Each optional tab is hidden unless its own bit is set in the ADRight session
 * value. The Personal Settings tab is plain markup, so it always stays visible.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ASP;

public partial class Administration_PersonalSettings : Page, IRequiresSessionState
{
    // Fields
    protected Label lblBasicInfo;
    protected Label lblCustomAttribute;
    protected Label lblFileType;
    protected Label lblPersonalSettings;
    protected Label lblPublicSettings;
    /// <summary>
    /// These are the four optional tab list items. Page_Load hides each one whose rights bit is
    /// clear, and hides all of them when ADRight is missing or zero.
    /// </summary>
    protected HtmlGenericControl tag1;
    protected HtmlGenericControl tag2;
    protected HtmlGenericControl tag3;
    protected HtmlGenericControl tag5;
    /// <summary>
    /// This iframe shows the settings content. Page_Load replaces its default src with one that
    /// carries the user id.
    /// </summary>
    protected HtmlGenericControl frmCommon;
    protected HtmlForm form1;

    // Methods
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request, so label texts and tab visibility are not
        // recomputed here on postbacks.
        if (!base.IsPostBack)
        {
            int languageSerial;
            // Language 3 is used as a fallback in two cases: the session holds no language entry,
            // which makes ToString throw on null, or the value does not parse as a short. A value
            // outside -32768..32767 counts as not parsing.
            try
            {
                languageSerial = short.Parse(base.Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageSerial = 3;
            }
            // Every label text below is looked up by language number and message key through the
            // shared message manager.
            UIMessageManager uiMessage = UIMessageManager.getInstance();
            this.lblBasicInfo.Text = uiMessage.get(languageSerial, "common.administration.BasicInfo");
            this.lblCustomAttribute.Text = uiMessage.get(languageSerial, "common.CRM.CustomAttribute");
            this.lblFileType.Text = uiMessage.get(languageSerial, "common.label.FileType");
            this.lblPersonalSettings.Text = uiMessage.get(languageSerial, "common.administration.PersonalSettings");
            this.lblPublicSettings.Text = uiMessage.get(languageSerial, "common.administration.PublicSettings");
            // This replaces the plain "Settings.aspx" set when the control tree was built. For
            // example, an oaUserID of 42 gives "Settings.aspx?id=42". The session must hold
            // oaUserID, or ToString throws here.
            this.frmCommon.Attributes.Add("src", "Settings.aspx?id=" + base.Session["oaUserID"].ToString());
            // ADRight is a bit set stored as text. A missing or zero value takes the else branch
            // and hides every optional tab. A non-numeric value makes int.Parse throw.
            if ((base.Session["ADRight"] != null) && (int.Parse(base.Session["ADRight"].ToString()) != 0))
            {
                // Each mask is a single bit written in binary, one position lower for each tab:
                // tag1 tests bit 24 (16777216), tag2 bit 23, tag3 bit 22 and tag5 bit 21. For
                // example, an ADRight of 16777216 shows tag1 and hides tag2, tag3 and tag5; the
                // Personal Settings tab is shown either way.
                if ((int.Parse(base.Session["ADRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    this.tag1.Visible = false;
                }
                if ((int.Parse(base.Session["ADRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    this.tag2.Visible = false;
                }
                if ((int.Parse(base.Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    this.tag3.Visible = false;
                }
                if ((int.Parse(base.Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    this.tag5.Visible = false;
                }
            }
            else
            {
                // This branch runs when ADRight is null or parses to 0, so no optional tab is
                // shown.
                this.tag1.Visible = false;
                this.tag2.Visible = false;
                this.tag3.Visible = false;
                this.tag5.Visible = false;
            }
        }
    }

    // Properties
    protected global_asax ApplicationInstance
    {
        get
        {
            // Gives typed access to the running application object by casting it to global_asax.
            return (global_asax) this.Context.ApplicationInstance;
        }
    }

    protected DefaultProfile Profile
    {
        get
        {
            // Gives typed access to the request's profile by casting it to DefaultProfile.
            return (DefaultProfile) this.Context.Profile;
        }
    }
}

namespace ASP
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// This is the page class served for ~/Administration/PersonalSettings.aspx. It derives from
    /// the code-behind class, builds the controls that class's fields refer to, and acts as the
    /// HTTP handler for the request.
    /// </summary>
    [CompilerGlobalScope]
    public class administration_personalsettings_aspx : Administration_PersonalSettings, IHttpHandler
    {
        // Fields
        private static object __fileDependencies;
        /// <summary>
        /// Set once the shared string resource and file dependencies are loaded, so that later
        /// instances skip that work.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the page's string resource. Literal blocks are read from it by offset and length.
        /// </summary>
        private static object __stringResource;

        // Methods
        [DebuggerNonUserCode]
        public administration_personalsettings_aspx()
        {
            // The constructor records the page's virtual path, loads the shared static data on the
            // first construction only, and raises the script timeout.
            base.AppRelativeVirtualPath = "~/Administration/PersonalSettings.aspx";
            if (!__initialized)
            {
                __stringResource = this.ReadStringResource();
                // Registers the .aspx markup and its .aspx.cs file as dependencies, so a change to
                // either one invalidates the built page.
                string[] dependencies = new string[] { "~/Administration/PersonalSettings.aspx", "~/Administration/PersonalSettings.aspx.cs" };
                __fileDependencies = GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
            // Sets the timeout to 0x1c9c380, which is 30,000,000 seconds.
            base.Server.ScriptTimeout = 0x1c9c380;
        }

        /// <summary>
        /// Builds the head element from an empty title, the stylesheet link, and one literal block
        /// taken from the string resource.
        /// </summary>
        [DebuggerNonUserCode]
        private HtmlHead __BuildControl__control2()
        {
            HtmlHead head = new HtmlHead("head");
            IParserAccessor parser = head;
            HtmlTitle title = this.__BuildControl__control3();
            parser.AddParsedSubObject(title);
            HtmlLink link = this.__BuildControl__control4();
            parser.AddParsedSubObject(link);
            // The offset and length pick this block out of the resource set in
            // FrameworkInitialize. SetStringResourcePointer must therefore run before this method.
            parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0x10f3, 0x24c, false));
            return head;
        }

        [DebuggerNonUserCode]
        private HtmlTitle __BuildControl__control3()
        {
            HtmlTitle title = new HtmlTitle();
            return title;
        }

        [DebuggerNonUserCode]
        private HtmlLink __BuildControl__control4()
        {
            HtmlLink href = new HtmlLink();
            // The path is relative to the Administration folder, so it resolves to the site's CSS
            // folder.
            href.Href = "../CSS/desktop.css";
            href.Attributes["type"] = "text/css";
            href.Attributes["rel"] = "Stylesheet";
            return href;
        }

        /// <summary>
        /// Builds the form in document order: tag1, tag2, tag3, a fixed tag4 item holding
        /// lblPersonalSettings, tag5, and then frmCommon inside the mrc1 div.
        /// </summary>
        [DebuggerNonUserCode]
        private HtmlForm __BuildControlform1()
        {
            HtmlForm form = new HtmlForm();
            // Each builder stores its control in the base class field before returning, which is
            // how Page_Load reaches it.
            base.form1 = form;
            form.ID = "form1";
            IParserAccessor parser = form;
            parser.AddParsedSubObject(new LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    "));
            HtmlGenericControl child = this.__BuildControltag1();
            parser.AddParsedSubObject(child);
            parser.AddParsedSubObject(new LiteralControl("\r\n                    "));
            HtmlGenericControl control2 = this.__BuildControltag2();
            parser.AddParsedSubObject(control2);
            parser.AddParsedSubObject(new LiteralControl("\r\n                    "));
            HtmlGenericControl control3 = this.__BuildControltag3();
            parser.AddParsedSubObject(control3);
            // tag4 is plain markup rather than a server control, so no rights check can hide it.
            // It carries the selectli1 class.
            parser.AddParsedSubObject(new LiteralControl("\r\n                    <li id=\"tag4\"><a class=\"selectli1\" href=\"#\">"));
            Label label = this.__BuildControllblPersonalSettings();
            parser.AddParsedSubObject(label);
            parser.AddParsedSubObject(new LiteralControl("</a></li>\r\n                    "));
            HtmlGenericControl control4 = this.__BuildControltag5();
            parser.AddParsedSubObject(control4);
            parser.AddParsedSubObject(new LiteralControl("\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    "));
            HtmlGenericControl control5 = this.__BuildControlfrmCommon();
            parser.AddParsedSubObject(control5);
            parser.AddParsedSubObject(new LiteralControl("\r\n                </div>\r\n            </div>    \r\n        </div>\r\n    "));
            return form;
        }

        /// <summary>
        /// Creates the iframe with a default src of Settings.aspx. Page_Load adds the user id on
        /// the first request.
        /// </summary>
        [DebuggerNonUserCode]
        private HtmlGenericControl __BuildControlfrmCommon()
        {
            HtmlGenericControl control = new HtmlGenericControl("iframe");
            base.frmCommon = control;
            control.Attributes["src"] = "Settings.aspx";
            control.Attributes["name"] = "frmCommon";
            control.ID = "frmCommon";
            control.Attributes["frameborder"] = "0";
            control.Attributes["scrolling"] = "auto";
            control.Attributes["width"] = "100%";
            return control;
        }

        /// <summary>
        /// Each label builder applies the page's theme skin and sets an ID that matches its field
        /// name. The texts are filled later by Page_Load.
        /// </summary>
        [DebuggerNonUserCode]
        private Label __BuildControllblBasicInfo()
        {
            Label label = new Label();
            base.lblBasicInfo = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblBasicInfo";
            return label;
        }

        [DebuggerNonUserCode]
        private Label __BuildControllblCustomAttribute()
        {
            Label label = new Label();
            base.lblCustomAttribute = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblCustomAttribute";
            return label;
        }

        [DebuggerNonUserCode]
        private Label __BuildControllblFileType()
        {
            Label label = new Label();
            base.lblFileType = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblFileType";
            return label;
        }

        [DebuggerNonUserCode]
        private Label __BuildControllblPersonalSettings()
        {
            Label label = new Label();
            base.lblPersonalSettings = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblPersonalSettings";
            // Only this label gets the selectspan1 class, which marks the personal settings tab as
            // the current one.
            label.CssClass = "selectspan1";
            return label;
        }

        [DebuggerNonUserCode]
        private Label __BuildControllblPublicSettings()
        {
            Label label = new Label();
            base.lblPublicSettings = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblPublicSettings";
            return label;
        }

        /// <summary>
        /// Each tab builder wraps its label in an anchor to one management page; tag1 links to
        /// BasicInfoManagement.aspx.
        /// </summary>
        [DebuggerNonUserCode]
        private HtmlGenericControl __BuildControltag1()
        {
            HtmlGenericControl control = new HtmlGenericControl("li");
            base.tag1 = control;
            control.ID = "tag1";
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("<a href=\"BasicInfoManagement.aspx\">"));
            Label child = this.__BuildControllblBasicInfo();
            parser.AddParsedSubObject(child);
            parser.AddParsedSubObject(new LiteralControl("</a>"));
            return control;
        }

        /// <summary>
        /// tag2 links to CustomAttrManagement.aspx, tag3 to FileTypeManagement.aspx and tag5 to
        /// PublicSettings.aspx, all built the same way.
        /// </summary>
        [DebuggerNonUserCode]
        private HtmlGenericControl __BuildControltag2()
        {
            HtmlGenericControl control = new HtmlGenericControl("li");
            base.tag2 = control;
            control.ID = "tag2";
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("<a href=\"CustomAttrManagement.aspx\">"));
            Label child = this.__BuildControllblCustomAttribute();
            parser.AddParsedSubObject(child);
            parser.AddParsedSubObject(new LiteralControl("</a>"));
            return control;
        }

        [DebuggerNonUserCode]
        private HtmlGenericControl __BuildControltag3()
        {
            HtmlGenericControl control = new HtmlGenericControl("li");
            base.tag3 = control;
            control.ID = "tag3";
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("<a href=\"FileTypeManagement.aspx\">"));
            Label child = this.__BuildControllblFileType();
            parser.AddParsedSubObject(child);
            parser.AddParsedSubObject(new LiteralControl("</a>"));
            return control;
        }

        [DebuggerNonUserCode]
        private HtmlGenericControl __BuildControltag5()
        {
            HtmlGenericControl control = new HtmlGenericControl("li");
            base.tag5 = control;
            control.ID = "tag5";
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("<a href=\"PublicSettings.aspx\">"));
            Label child = this.__BuildControllblPublicSettings();
            parser.AddParsedSubObject(child);
            parser.AddParsedSubObject(new LiteralControl("</a>"));
            return control;
        }

        /// <summary>
        /// Builds the whole page. Culture is initialized first. Then come the doctype and opening
        /// html, the head, a body whose onload calls frmCommon_Load_Init, the form, and the closing
        /// tags.
        /// </summary>
        [DebuggerNonUserCode]
        private void __BuildControlTree(administration_personalsettings_aspx __ctrl)
        {
            base.InitializeCulture();
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            HtmlHead child = this.__BuildControl__control2();
            __ctrl.AddParsedSubObject(child);
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n<body onload=\"frmCommon_Load_Init()\">\r\n    "));
            HtmlForm form = this.__BuildControlform1();
            __ctrl.AddParsedSubObject(form);
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        /// <summary>
        /// Returns a fixed value for this page type.
        /// </summary>
        [DebuggerNonUserCode]
        public override int GetTypeHashCode()
        {
            return -463282196;
        }

        /// <summary>
        /// Sets up the page in a fixed order. The resource pointer comes before the tree because
        /// the tree's literals read from it. The file dependencies come next, and request
        /// validation is switched on last.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            // Turns on validation of request collections, such as the query string and form
            // values, when they are read.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// This is the request entry point, and it passes straight to the base Page processing.
        /// </summary>
        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
