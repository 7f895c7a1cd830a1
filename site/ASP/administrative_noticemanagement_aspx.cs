/*
 * Builds and serves the notice management page under ~/Administrative. Each request constructs the
 * page, and FrameworkInitialize then assembles the whole control tree before the inherited Page
 * life cycle runs. __BuildControlTree calls the head and form builders, and those call one builder
 * per server control; each builder creates its control, applies the stylesheet skin, sets its ID
 * and properties, stores it in an inherited field and wires handlers that the
 * Administrative_NoticeManagement base class supplies. The first constructor fills three statics
 * that every later instance shares: the string resource that resource-based literals slice, and
 * the wrapped file dependencies. The notice list tab and the grid's pager are templates, so their
 * controls exist only once those templates are instantiated. The pager buttons set their own
 * Enabled state during data binding, from the grid's PageIndex and PageCount.
 */
namespace ASP {
    #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
    using System;

    #line default
    #line hidden

    #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"

    #line default
    #line hidden

    #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
    using System.Web;

    #line default
    #line hidden
    using System.Web.Security;

    #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
    using System.Web.UI;

    #line default
    #line hidden
    using System.Web.UI.WebControls;

    #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
    using System.Web.UI.WebControls.WebParts;

    #line default
    #line hidden
    using System.Web.UI.HtmlControls;

    #line default
    #line hidden
    using System.Runtime.CompilerServices;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Page handler class for ~/Administrative/NoticeManagement.aspx. The page logic, the control
    /// fields and the event handlers such as btnOK_Click and gridviewNotice_PageIndexChanging come
    /// from Administrative_NoticeManagement. This class adds the building of the control tree and
    /// the per-instance setup.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class administrative_noticemanagement_aspx : Administrative_NoticeManagement, System.Web.IHttpHandler {
        /// <summary>
        /// The first constructor sets this to true once the two statics below are filled, and later
        /// constructors reuse them. The flag is static, so all instances in the application domain
        /// share it, and nothing in this class sets it back to false.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Page string resource, read once through ReadStringResource. FrameworkInitialize passes
        /// it to SetStringResourcePointer so that the CreateResourceBasedLiteralControl calls can
        /// cut literals out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The page's two source file paths in wrapped form. GetWrappedFileDependencies makes this
        /// object once, and FrameworkInitialize adds it to each request's response.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once for each instance of the page. It sets the app-relative path on the instance,
        /// fills the shared statics on first use only, and sets the script timeout. The statics
        /// must be ready before FrameworkInitialize reads them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public administrative_noticemanagement_aspx() {
            string[] dependencies;
            // Set on every instance, outside the one-time block, so each page knows its own
            // virtual path even when an earlier instance already filled the statics.
            this.AppRelativeVirtualPath = "~/Administrative/NoticeManagement.aspx";
            // Runs on the first construction only. Later instances skip this block, so the
            // resource and dependency objects are shared and never rebuilt for this type.
            if ((global::ASP.administrative_noticemanagement_aspx.@__initialized == false)) {
                // Must be read before FrameworkInitialize hands it to SetStringResourcePointer.
                // Without it, the resource-based literals in the head and in the notice list tab
                // would have no text to come from.
                global::ASP.administrative_noticemanagement_aspx.@__stringResource = this.ReadStringResource();
                // Exactly two dependencies, both app-relative paths: the page's .aspx file and its
                // .aspx.cs code file.
                dependencies = new string[2];
                dependencies[0] = "~/Administrative/NoticeManagement.aspx";
                dependencies[1] = "~/Administrative/NoticeManagement.aspx.cs";
                // Wraps the path array once. FrameworkInitialize then passes this same object to
                // AddWrappedFileDependencies on every request.
                global::ASP.administrative_noticemanagement_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both statics are assigned, so any later instance that finds the
                // flag true also finds both fields filled.
                global::ASP.administrative_noticemanagement_aspx.@__initialized = true;
            }
            // Runs on every construction, outside the one-time block. ScriptTimeout is given in
            // seconds, so this allows each request 30,000,000 seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Creates the HtmlTitle that becomes the head's first child. This builder sets no text and
        /// no attributes on it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;

            #line 35 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the first stylesheet link in the head: an HtmlLink whose href, type and rel
        /// attributes make the browser load desktop.css.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 37 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 37 "../../Administrative/NoticeManagement.aspx"
            // The href is a relative path, so ../CSS/desktop.css is resolved from the
            // Administrative folder to the CSS folder one level up.
            @__ctrl.Href = "../CSS/desktop.css";

            #line default
            #line hidden

            #line 37 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 37 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Same shape as the desktop.css builder, but pointing at gridview.css. The head gets the
        /// three links in the order desktop, gridview, control, and the browser reads their rules
        /// in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 38 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 38 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.Href = "../CSS/gridview.css";

            #line default
            #line hidden

            #line 38 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 38 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Third stylesheet link, for control.css. It is added last, so when selectors have equal
        /// weight its rules come after those of the other two files.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 39 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 39 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.Href = "../CSS/control.css";

            #line default
            #line hidden

            #line 39 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 39 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Assembles the HtmlHead. It calls the title builder and the three link builders in turn
        /// and adds each result as a parsed child, then appends one literal taken from the string
        /// resource. The head's children render in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;

            #line 33 "../../Administrative/NoticeManagement.aspx"
            // The "head" argument is the tag name. This control gets no ID.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            // Each child is built and then added at once, so child order follows call order:
            // title, desktop.css, gridview.css, control.css, then the resource literal.
            @__ctrl1 = this.@__BuildControl__control3();

            #line 35 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();

            #line 37 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();

            #line 38 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control6();

            #line 39 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 40 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(4623, 789, false));

            #line default
            #line hidden
            // Just before this return, the head receives its last child: a literal that
            // CreateResourceBasedLiteralControl cuts from the page string resource, at offset 4623
            // with length 789. That call works only because FrameworkInitialize set the string
            // resource pointer before building the tree.
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label inside the first list item of the title bar and stores it in the
        /// inherited lblNewNotice field so page code can set its text. It sits directly in the
        /// form, not in a template, so unlike the tab controls it gets no TemplateControl
        /// assignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblNewNotice() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 87 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 87 "../../Administrative/NoticeManagement.aspx"
            // The field is assigned as soon as the control exists, before any property is set, so
            // the field and the control tree hold the same object from the start.
            this.lblNewNotice = @__ctrl;

            #line default
            #line hidden

            #line 87 "../../Administrative/NoticeManagement.aspx"
            // The stylesheet skin is applied before ID and CssClass are set, so those later
            // assignments override whatever the skin supplied. Moving this call after them would
            // let the skin values win.
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 87 "../../Administrative/NoticeManagement.aspx"
            // The ID is the name FindControl uses for this label, and it is the base of the
            // label's client ID.
            @__ctrl.ID = "lblNewNotice";

            #line default
            #line hidden

            #line 87 "../../Administrative/NoticeManagement.aspx"
            // The label's only class is selectspan1. The label in the second list item gets no
            // CssClass.
            @__ctrl.CssClass = "selectspan1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the first li of the title bar. It is an HtmlGenericControl "li" with ID tag1,
        /// stored in the tag1 field, and it holds an anchor with href "#" and class selectli1
        /// around lblNewNotice.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            #line 85 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");

            #line default
            #line hidden

            #line 85 "../../Administrative/NoticeManagement.aspx"
            // The list item is stored in a field so page code can reach it directly instead of
            // searching the tree with FindControl.
            this.tag1 = @__ctrl;

            #line default
            #line hidden

            #line 85 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "tag1";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 85 "../../Administrative/NoticeManagement.aspx"
            // The anchor's opening and closing tags are separate literals with the label added
            // between them, so the label's rendered span ends up inside the link.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"#\" class=\"selectli1\">"));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblNewNotice();

            #line 87 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 87 "../../Administrative/NoticeManagement.aspx"
            // Closing tag of the anchor, added after the label so the markup nests correctly.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label shown inside the second title-bar link and stores it in
        /// lblNoticeManagement. Unlike lblNewNotice, it sets no CssClass.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblNoticeManagement() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 90 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 90 "../../Administrative/NoticeManagement.aspx"
            this.lblNoticeManagement = @__ctrl;

            #line default
            #line hidden

            #line 90 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 90 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblNoticeManagement";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the second li of the title bar (tag2). Its anchor points to NewNotice.aspx in the
        /// same folder and wraps lblNoticeManagement.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            #line 88 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");

            #line default
            #line hidden

            #line 88 "../../Administrative/NoticeManagement.aspx"
            this.tag2 = @__ctrl;

            #line default
            #line hidden

            #line 88 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "tag2";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 88 "../../Administrative/NoticeManagement.aspx"
            // The link is a plain literal rather than a server control, so a click is an ordinary
            // browser navigation to NewNotice.aspx with no postback to this page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"NewNotice.aspx\">"));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblNoticeManagement();

            #line 90 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 90 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label used as the fieldset legend in the notice list tab. The notice list
        /// template calls this builder, so the lblQueryConditions field stays null until that
        /// template is instantiated.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblQueryConditions() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 149 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 149 "../../Administrative/NoticeManagement.aspx"
            this.lblQueryConditions = @__ctrl;

            #line default
            #line hidden

            #line 149 "../../Administrative/NoticeManagement.aspx"
            // Controls built inside a template record this page as their TemplateControl. Controls
            // outside templates, such as lblNewNotice, are attached to the page directly and skip
            // this step.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 149 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 149 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblQueryConditions";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label placed before the audit status drop-down in the query fieldset. It is
        /// stored in lblAuditStatus when the notice list template runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblAuditStatus() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 152 "../../Administrative/NoticeManagement.aspx"
            this.lblAuditStatus = @__ctrl;

            #line default
            #line hidden

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblAuditStatus";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the audit status drop-down, the first query filter, and stores it in
        /// dropAuditStatus. No items are added here, so the list stays empty until page code fills
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropAuditStatus() {
            System.Web.UI.WebControls.DropDownList @__ctrl;

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            // Like the other fields set inside the template, this one is overwritten each time the
            // content template is instantiated, so it points to the most recent instance.
            this.dropAuditStatus = @__ctrl;

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "dropAuditStatus";

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            // Both filter drop-downs use the class dropdownstyle.
            @__ctrl.CssClass = "dropdownstyle";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label before the notice type drop-down and stores it in lblNoticeType. It
        /// sets no CssClass.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblNoticeType() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 163 "../../Administrative/NoticeManagement.aspx"
            this.lblNoticeType = @__ctrl;

            #line default
            #line hidden

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblNoticeType";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the notice type drop-down, the second filter, and stores it in dropNoticeType. It
        /// has no items and AutoPostBack keeps its default of false, so a new selection reaches the
        /// server only with the next postback, such as the one btnOK triggers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropNoticeType() {
            System.Web.UI.WebControls.DropDownList @__ctrl;

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            this.dropNoticeType = @__ctrl;

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "dropNoticeType";

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CssClass = "dropdownstyle";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the label before the keyword text box and stores it in lblKeywords.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblKeywords() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 174 "../../Administrative/NoticeManagement.aspx"
            this.lblKeywords = @__ctrl;

            #line default
            #line hidden

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblKeywords";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the keyword text box, the third filter, and stores it in txtKeywords.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtKeywords() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 177 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 177 "../../Administrative/NoticeManagement.aspx"
            this.txtKeywords = @__ctrl;

            #line default
            #line hidden

            #line 177 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 177 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 177 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "txtKeywords";

            #line default
            #line hidden

            #line 177 "../../Administrative/NoticeManagement.aspx"
            // MaxLength is written to the rendered input's maxlength attribute, which lets the
            // browser accept at most 50 typed characters.
            @__ctrl.MaxLength = 50;

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the query button btnOK with class regular. It is the only control in the filter
        /// area with a server event handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            this.btnOK = @__ctrl;

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "btnOK";

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            // Click is wired to btnOK_Click from the base class. The handler runs on the postback
            // this button triggers, after the filter controls have loaded their posted values.
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds a pager label with ID lblTotalRecords. It is not stored in any page field, and
        /// each pager row the grid instantiates gets a new one, so code has to look it up inside
        /// that row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control9() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 204 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 204 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 204 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 204 "../../Administrative/NoticeManagement.aspx"
            // Setting the ID makes the label findable by name within the pager row, which is its
            // naming container.
            @__ctrl.ID = "lblTotalRecords";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the second pager label, lblPage. Like lblTotalRecords, it exists only in the
        /// pager row's control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control10() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblPage";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the first-page link button lbtnFirst. Its Page/First command asks the GridView to
        /// go to page 0, and its DataBinding handler disables it when the grid is already on that
        /// page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control11() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lbtnFirst";

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            // "Page" is the GridView's built-in paging command. The click bubbles up to the grid,
            // which raises RowCommand and then PageIndexChanging with the target index.
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            // With the argument First, the grid computes a new page index of 0.
            @__ctrl.CommandArgument = "First";

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            // Enabled is set in the DataBinding event, so it reflects PageIndex only once the
            // pager row has been data bound. A button that is never bound keeps the default
            // Enabled value of true.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control11);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Disables lbtnFirst on the first page. The sender is the button, its BindingContainer is
        /// the pager GridViewRow, and that row's NamingContainer is the GridView whose PageIndex is
        /// tested.
        /// </summary>
        public void @__DataBinding__control11(object sender, System.EventArgs e) {

            #line 206 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.GridViewRow BindingContainer;
            // The cast to GridViewRow holds only while the button comes from the grid's pager
            // template. Placed in any other binding container, the cast fails.
            BindingContainer = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));

            #line default
            #line hidden
            // Enabled is the negation of PageIndex == 0. On index 0 the button is disabled; on
            // index 1 or higher it is enabled.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageIndex == 0) == false;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the previous-page link button lbtnPrev, with command Page/Prev. It uses the same
        /// enable rule as lbtnFirst, because there is no earlier page when PageIndex is 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control12() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lbtnPrev";

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            // Prev targets the current PageIndex minus one, for example from index 3 to index 2.
            @__ctrl.CommandArgument = "Prev";

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            // Hooks up the handler that recomputes Enabled each time this pager row is data bound.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control12);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Uses the same test as the first-page handler: lbtnPrev is disabled only when the grid's
        /// PageIndex is 0.
        /// </summary>
        public void @__DataBinding__control12(object sender, System.EventArgs e) {

            #line 209 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.GridViewRow BindingContainer;
            BindingContainer = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));

            #line default
            #line hidden
            // Worked case: on PageIndex 2 the expression is (2 == 0) == false, which is true, so
            // the button is enabled.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageIndex == 0) == false;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the next-page link button lbtnNext, with command Page/Next. Its DataBinding
        /// handler disables it on the last page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control13() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lbtnNext";

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            // Next targets the current PageIndex plus one.
            @__ctrl.CommandArgument = "Next";

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control13);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Disables lbtnNext on the last page. It compares PageIndex with PageCount - 1 on the
        /// GridView that owns the pager row.
        /// </summary>
        public void @__DataBinding__control13(object sender, System.EventArgs e) {

            #line 212 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.GridViewRow BindingContainer;
            BindingContainer = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));

            #line default
            #line hidden
            // Example with PageSize 1 and five data rows: PageCount is 5. On PageIndex 4 the test
            // 4 == 4 is true, so Enabled is false; on PageIndex 3 the button is enabled. If
            // PageCount is 1, index 0 equals 0, so Next is disabled together with First and Prev.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageCount - 1)) == false;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the last-page link button lbtnLast, with command Page/Last. The same last-page
        /// test as lbtnNext disables it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control14() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lbtnLast";

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            // Last makes the grid target index PageCount - 1.
            @__ctrl.CommandArgument = "Last";

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            // The Enabled state comes from the handler below each time the pager row is data
            // bound.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control14);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Mirrors the Next handler: the button is disabled exactly when PageIndex equals PageCount
        /// - 1.
        /// </summary>
        public void @__DataBinding__control14(object sender, System.EventArgs e) {

            #line 215 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            System.Web.UI.WebControls.GridViewRow BindingContainer;
            BindingContainer = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));

            #line default
            #line hidden
            // The row's NamingContainer is cast to GridView twice, once for PageIndex and once for
            // PageCount, so it must be the grid for the comparison to run.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(BindingContainer.NamingContainer)).PageCount - 1)) == false;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the pager label lblJump, shown before the page number box. No field holds it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control15() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblJump";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the page number text box inPageNum in the pager. Like the other pager controls,
        /// it has no field, so its value has to be read through the pager row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control16() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            // Lets the browser accept at most 10 typed characters. Nothing here checks that the
            // content is numeric.
            @__ctrl.MaxLength = 10;

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.CssClass = "txtwxxs";

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            // The ID is set after MaxLength and CssClass here, while most builders set it first.
            // Only the assignment order differs; the resulting control is the same.
            @__ctrl.ID = "inPageNum";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds the go button btnGo in the pager. "go" is not one of the GridView's built-in
        /// commands, so the grid only raises RowCommand for it, and that reaches
        /// GridViewNotice_RowCommand.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControl__control17() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 220 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "btnGo";

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            // This is the command name that RowCommand sees when the button is clicked.
            @__ctrl.CommandName = "go";

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            // The button's caption is the fixed text go.
            @__ctrl.Text = "go";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Body of the pager template. The grid calls it for each pager row it creates, and it
        /// fills the given container with the total records label, the page label, the four
        /// navigation link buttons, the jump label, the page number box and the go button, with
        /// whitespace literals between them. Each call builds new controls, so two pager rows get
        /// separate copies.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 201 "../../Administrative/NoticeManagement.aspx"
            // Whitespace literals keep the rendered spacing between the inline pager controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();

            #line 204 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 204 "../../Administrative/NoticeManagement.aspx"
            // Two non-breaking spaces separate the total records label from the page label in the
            // output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 205 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control11();

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 206 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control12();

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 209 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control13();

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 212 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control14();

            #line 215 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 215 "../../Administrative/NoticeManagement.aspx"
            // A non-breaking space comes before the jump label.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            &nbsp;"));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control15();

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 216 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));

            #line default
            #line hidden
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control16();

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 217 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Button @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control17();

            #line 220 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl9);

            #line default
            #line hidden

            #line 220 "../../Administrative/NoticeManagement.aspx"
            // The pager ends with a line break after the go button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                                        "));

            #line default
            #line hidden
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds gridviewNotice, the paged list in the notice list tab, and wires its row command,
        /// row data bound and page index changing events to handlers in the base class. The tab's
        /// content template calls this builder, so the field is null until that template runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewNotice() {
            System.Web.UI.WebControls.GridView @__ctrl;

            #line 196 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.GridView();

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // As in the other builders, the field is stored before any property is set.
            this.gridviewNotice = @__ctrl;

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // The pager row uses the template above instead of the default pager. Each pager row
            // calls __BuildControl__control8 to fill itself.
            @__ctrl.PagerTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "gridviewNotice";

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // With AutoGenerateColumns false, the grid makes no columns from the data source
            // fields and shows only the columns in its Columns collection.
            @__ctrl.AutoGenerateColumns = false;

            #line default
            #line hidden

            #line 200 "../../Administrative/NoticeManagement.aspx"
            // The grid gets a border width of zero pixels.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // With paging on, the grid shows one page of rows at a time and builds its pager row
            // from PagerTemplate.
            @__ctrl.AllowPaging = true;

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // With AllowSorting on, sortable column headers send sort commands to the grid.
            @__ctrl.AllowSorting = true;

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // PageSize 1 puts one row on each page, so PageCount equals the number of data rows.
            // For 12 rows, PageCount is 12 and the last page index is 11.
            @__ctrl.PageSize = 1;

            #line default
            #line hidden

            #line 196 "../../Administrative/NoticeManagement.aspx"
            // RowCommand receives every command that bubbles up from a row, including the pager's
            // Page commands and the go command.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.GridViewNotice_RowCommand);

            #line default
            #line hidden

            #line 280 "../../Administrative/NoticeManagement.aspx"
            // The grid raises RowDataBound once for each row it creates while being data bound.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewNotice_RowDataBound);

            #line default
            #line hidden

            #line 309 "../../Administrative/NoticeManagement.aspx"
            // PageIndexChanging carries the new page index computed from the Page command. For a
            // grid bound in code, the grid does not change PageIndex on its own, so the handler
            // has to set it and rebind for the page to move.
            @__ctrl.PageIndexChanging += new System.Web.UI.WebControls.GridViewPageEventHandler(this.gridviewNotice_PageIndexChanging);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds lblDataNotFound, the label inside the no-data div, and stores it in a field for
        /// page code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDataNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 222 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 222 "../../Administrative/NoticeManagement.aspx"
            this.lblDataNotFound = @__ctrl;

            #line default
            #line hidden

            #line 222 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 222 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "lblDataNotFound";

            #line default
            #line hidden

            #line 222 "../../Administrative/NoticeManagement.aspx"
            // The text starts out as an empty string, so the div shows no message until page code
            // sets Text.
            @__ctrl.Text = "";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds divNodata, a div with class gridview0 that holds lblDataNotFound. Because it is a
        /// server control stored in the divNodata field, page code can change it at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNodata() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            #line 223 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            #line default
            #line hidden

            #line 223 "../../Administrative/NoticeManagement.aspx"
            this.divNodata = @__ctrl;

            #line default
            #line hidden

            #line 223 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 223 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "gridview0");

            #line default
            #line hidden

            #line 223 "../../Administrative/NoticeManagement.aspx"
            // The ID is set after the class attribute. The div's client ID derives from it.
            @__ctrl.ID = "divNodata";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 224 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblDataNotFound();

            #line 222 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 225 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Content template of the notice list tab. It fills the container with literal HTML and,
        /// in this order, the query fieldset (the audit status, notice type and keyword filters
        /// plus btnOK), the notice grid and the no-data div. Every filter, grid and no-data field
        /// is assigned during this call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 147 "../../Administrative/NoticeManagement.aspx"
            // The literal opens the fieldset and its legend. The legend's text comes from
            // lblQueryConditions, which is added next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <fieldset class=\"fieldsetstyle\" >\r\n                                    <legend>"));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblQueryConditions();

            #line 149 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 149 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</legend>\r\n                                    <table>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblAuditStatus();

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 152 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.DropDownList @__ctrl3;
            @__ctrl3 = this.@__BuildControldropAuditStatus();

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 155 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                            <td>&nbsp;&nbsp;</td>\r\n                                            <td>\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllblNoticeType();

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 163 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.DropDownList @__ctrl5;
            @__ctrl5 = this.@__BuildControldropNoticeType();

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 166 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                            <td>&nbsp;&nbsp;</td>\r\n                                            <td>\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControllblKeywords();

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 174 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));

            #line default
            #line hidden
            System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxtKeywords();

            #line 177 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 178 "../../Administrative/NoticeManagement.aspx"
            // This literal is cut from the page string resource at offset 5412 with length 293. It
            // sits after the keyword box and before btnOK.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5412, 293, true));

            #line default
            #line hidden
            System.Web.UI.WebControls.Button @__ctrl8;
            @__ctrl8 = this.@__BuildControlbtnOK();

            #line 194 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 194 "../../Administrative/NoticeManagement.aspx"
            // Another resource-based literal, at offset 5705 with length 380, sits between btnOK
            // and the grid.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5705, 380, true));

            #line default
            #line hidden
            System.Web.UI.WebControls.GridView @__ctrl9;
            // The grid is built after the filters, so it follows them in the tab's output.
            @__ctrl9 = this.@__BuildControlgridviewNotice();

            #line 196 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl9);

            #line default
            #line hidden

            #line 218 "../../Administrative/NoticeManagement.aspx"
            // This literal closes a div element just before the no-data block.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </div>\r\n                                "));

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10;
            // divNodata comes after the grid, inside the same tab content.
            @__ctrl10 = this.@__BuildControldivNodata();

            #line 223 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl10);

            #line default
            #line hidden

            #line 226 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));

            #line default
            #line hidden
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds tpNoticeList, the first tab. Its content is not built here: ContentTemplate
        /// defers that to __BuildControl__control7, which runs when the panel instantiates the
        /// template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.TabPanel @__BuildControltpNoticeList() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 145 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden

            #line 145 "../../Administrative/NoticeManagement.aspx"
            // The tpNoticeList field is set as soon as the form is built, unlike the controls
            // inside its template.
            this.tpNoticeList = @__ctrl;

            #line default
            #line hidden

            #line 145 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 145 "../../Administrative/NoticeManagement.aspx"
            // CompiledTemplateBuilder wraps the builder method as an ITemplate. Instantiating the
            // template calls that method with the container to fill.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));

            #line default
            #line hidden

            #line 145 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "tpNoticeList";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Content of the second tab: one literal holding an iframe named and identified as
        /// frmTabContainer, which loads ../About.aspx at full width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control18(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 285 "../../Administrative/NoticeManagement.aspx"
            // The frame's id and name, frmTabContainer, are the same string that begins the script
            // function named in the body's onload attribute.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <iframe src=\"../About.aspx\" name=\"frmTabContainer\" id=\"frmTabContainer\" frameborder=\"0\"\r\n                                    scrolling=\"auto\" width=\"100%\"></iframe>\r\n                            "));

            #line default
            #line hidden
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds tpNoticeInfo, the second tab. Its content template holds only the iframe literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.TabPanel @__BuildControltpNoticeInfo() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 282 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden

            #line 282 "../../Administrative/NoticeManagement.aspx"
            this.tpNoticeInfo = @__ctrl;

            #line default
            #line hidden

            #line 282 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 282 "../../Administrative/NoticeManagement.aspx"
            // Like the first tab, this panel's content is built later, when the panel instantiates
            // its template.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control18));

            #line default
            #line hidden

            #line 282 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "tpNoticeInfo";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds TabContainer1 and adds the two tab panels, notice list first and notice info
        /// second, with whitespace literals between them. The order of the panels here is the order
        /// of the tabs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.TabContainer @__BuildControlTabContainer1() {
            AjaxControlToolkit.TabContainer @__ctrl;

            #line 143 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new AjaxControlToolkit.TabContainer();

            #line default
            #line hidden

            #line 143 "../../Administrative/NoticeManagement.aspx"
            this.TabContainer1 = @__ctrl;

            #line default
            #line hidden

            #line 143 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 143 "../../Administrative/NoticeManagement.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "TabContainer1";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 144 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line default
            #line hidden
            AjaxControlToolkit.TabPanel @__ctrl1;
            // The list tab is built and added first, so it is the first tab in the container.
            @__ctrl1 = this.@__BuildControltpNoticeList();

            #line 145 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 145 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line default
            #line hidden
            AjaxControlToolkit.TabPanel @__ctrl2;
            // The info tab is added after the list tab, so it is the second tab.
            @__ctrl2 = this.@__BuildControltpNoticeInfo();

            #line 282 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 291 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds ScriptManager1 with only its ID set. It is the page's ScriptManager, which the
        /// AjaxControlToolkit tab controls use for their client script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;

            #line 294 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.ScriptManager();

            #line default
            #line hidden

            #line 294 "../../Administrative/NoticeManagement.aspx"
            this.ScriptManager1 = @__ctrl;

            #line default
            #line hidden

            #line 294 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "ScriptManager1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Builds form1 and its content in document order: the title bar list with tag1 and tag2,
        /// the container divs around TabContainer1, and ScriptManager1 after the tabs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;

            #line 81 "../../Administrative/NoticeManagement.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

            #line default
            #line hidden

            #line 81 "../../Administrative/NoticeManagement.aspx"
            this.form1 = @__ctrl;

            #line default
            #line hidden

            #line 81 "../../Administrative/NoticeManagement.aspx"
            @__ctrl.ID = "form1";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 82 "../../Administrative/NoticeManagement.aspx"
            // Opening literal for the container and title divs and for the ul that holds the two
            // title-bar items.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    "));

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            // The first title-bar item goes straight after the opening ul tag.
            @__ctrl1 = this.@__BuildControltag1();

            #line 85 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 85 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControltag2();

            #line 88 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 92 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    "));

            #line default
            #line hidden
            AjaxControlToolkit.TabContainer @__ctrl3;
            // The tab container sits between the literals that open and close the mrc divs.
            @__ctrl3 = this.@__BuildControlTabContainer1();

            #line 143 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 291 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>    \r\n        </div>\r\n        "));

            #line default
            #line hidden
            System.Web.UI.ScriptManager @__ctrl4;
            // ScriptManager1 is the last control in the form, after the closing divs.
            @__ctrl4 = this.@__BuildControlScriptManager1();

            #line 294 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 296 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
        /// <summary>
        /// Root builder. It adds, in this order, the doctype and html opening literal, the head,
        /// the body opening literal, form1 and the closing literal to the page itself, so the
        /// control tree renders the whole document.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(administrative_noticemanagement_aspx @__ctrl) {
            // InitializeCulture runs before any control is created, so any culture it sets applies
            // to everything built after it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 1 "administrative_noticemanagement_aspx.cs__ASP#1B3B09BED45E41331239CDB3BACC7546.aspx"
            // The first child is a single literal holding the XHTML 1.0 Transitional doctype and
            // the html opening tag.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();

            #line 33 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 40 "../../Administrative/NoticeManagement.aspx"
            // Body opening tag, whose onload attribute calls the frmTabContainer_Load_Init script
            // function.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"frmTabContainer_Load_Init()\">\r\n    "));

            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();

            #line 81 "../../Administrative/NoticeManagement.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 296 "../../Administrative/NoticeManagement.aspx"
            // Closes body and html after the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

            #line default
            #line hidden
        }
        
        /// <summary>
        /// Hook that Page runs at the start of request processing. The order matters: the string
        /// resource pointer must be set before the tree builds resource-based literals, and the
        /// dependencies and input validation follow once the tree exists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, before this page adds its own steps.
            base.FrameworkInitialize();
            // Points the page at the shared resource from offset 0; the offsets passed to
            // CreateResourceBasedLiteralControl count from there.
            this.SetStringResourcePointer(global::ASP.administrative_noticemanagement_aspx.@__stringResource, 0);
            // Builds the whole control tree on this instance. Template contents wait until their
            // templates are instantiated.
            this.@__BuildControlTree(this);
            // Adds the two source files as dependencies of this request's response, using the
            // static object the first constructor made.
            this.AddWrappedFileDependencies(global::ASP.administrative_noticemanagement_aspx.@__fileDependencies);
            // Turns on request validation. Form values, the query string and cookies are checked
            // when first read, and a value that fails raises HttpRequestValidationException; text
            // typed into txtKeywords goes through this check on postback.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number, so every instance of this page type reports the same hash.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 653738940;
        }
        
        /// <summary>
        /// Entry point through IHttpHandler. It passes the context straight to Page.ProcessRequest,
        /// which runs FrameworkInitialize and the rest of the page life cycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
