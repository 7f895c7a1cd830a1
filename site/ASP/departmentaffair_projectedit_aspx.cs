/*
 * Builds the server control tree for the project edit page on every request: a head with a title
 * and stylesheet links, then a single form holding the project fields, a progress bar, an action
 * button row, two grids, a customer search popup, a department tree and the script manager. Each
 * private builder creates one control, stores it in the matching inherited field where one exists,
 * applies the theme skin, copies the markup properties and wires events to handler methods
 * inherited from the base class. Parent builders call child builders and append the results in
 * markup order, so the order of calls is the order of rendering. FrameworkInitialize drives the
 * whole build: it points the page at a shared string resource, builds the tree from the root,
 * registers file dependencies and switches on request validation. The first instance fills the
 * static caches, and every later instance reuses them.
 */
namespace ASP {
    #line 267 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System;
    
    #line default
    #line hidden
    
    #line 263 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 254 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 260 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 258 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 262 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 257 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 266 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 259 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 256 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 255 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 265 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    
    #line 253 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    
    #line default
    #line hidden
    
    #line 261 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using AjaxControlToolkit;
    
    #line default
    #line hidden
    
    #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using FenlaNor.BusinessLogic;
    
    #line default
    #line hidden
    
    #line 271 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using FenlaNor.Common;
    
    #line default
    #line hidden
    
    #line 272 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    using FenlaNor.Operational;
    
    #line default
    #line hidden
    
    
    #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
    /// <summary>
    /// Page handler that derives from the code-behind class DepartmentAffair_ProjectEdit and also
    /// implements IHttpHandler. Its only state of its own is the three static caches below. Every
    /// control field it assigns, such as lblProjectTitle, gridviewCommon or btnSave, and every
    /// event handler it wires, such as btnSave_Click, is inherited from that base class. A field or
    /// handler renamed in the base class must be renamed here as well, because these references are
    /// resolved by name.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class departmentaffair_projectedit_aspx : global::DepartmentAffair_ProjectEdit, System.Web.IHttpHandler {

        /// <summary>
        /// Guards the one-time setup in the constructor. It stays false until the first instance
        /// has filled the two static fields below, then stays true for the life of the application
        /// domain, so later instances skip the resource read and the dependency work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize hands it to
        /// SetStringResourcePointer on every instance, and the CreateResourceBasedLiteralControl
        /// calls in the builders then cut their static markup out of it by offset and length
        /// instead of holding that text as string literals.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped form of the two dependency paths built in the constructor. FrameworkInitialize
        /// passes it to AddWrappedFileDependencies on every instance, which ties this page to
        /// changes in both the markup file and the code-behind file.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Runs once for each request instance. It records the page path, performs the static setup
        /// only on the first run, and then sets the script timeout. The static block depends on
        /// nothing set by earlier instances, so the first request pays for the resource read and
        /// every request after that reuses it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public departmentaffair_projectedit_aspx() {
            string[] dependencies;
            // The path is instance state, unlike the static caches, so it is assigned on every
            // construction, including the ones that skip the block below.
            this.AppRelativeVirtualPath = "~/DepartmentAffair/ProjectEdit.aspx";
            // Only the first instance enters this block. The flag is set last, so an exception
            // thrown by ReadStringResource or GetWrappedFileDependencies leaves it false and the
            // next instance tries the whole setup again instead of running with half-filled
            // caches.
            if ((global::ASP.departmentaffair_projectedit_aspx.@__initialized == false)) {
                // Read once and cached in a static field. Every instance shares this single
                // resource object, and the offsets passed to CreateResourceBasedLiteralControl
                // throughout this class index into it.
                global::ASP.departmentaffair_projectedit_aspx.@__stringResource = this.ReadStringResource();
                // The array is sized for exactly two entries, the markup page and its code-behind
                // file. Adding another dependency means enlarging the array as well as adding an
                // assignment.
                dependencies = new string[2];
                dependencies[0] = "~/DepartmentAffair/ProjectEdit.aspx";
                dependencies[1] = "~/DepartmentAffair/ProjectEdit.aspx.cs";
                // The wrapped list, not the raw path array, is what gets cached.
                // FrameworkInitialize registers it per instance through
                // AddWrappedFileDependencies.
                global::ASP.departmentaffair_projectedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.departmentaffair_projectedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. The assignment sits outside the one-time
            // block, so every instance sets it for its own request, whether or not the static
            // setup ran.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Builds the HtmlTitle that goes into the head as its first child. No text is assigned in
        /// this builder, so the title renders with whatever text the base class or other page code
        /// gives it during the request, and empty otherwise.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;

            #line 1 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Created with no ID and not stored in any field, so the rest of the page reaches it
            // only through the head's Controls collection or through the page's Title property.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

            #line default
            #line hidden
            // Returned to the head builder, which appends it before the stylesheet links so the
            // title element is written out first inside head.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first stylesheet link in the head. HtmlLink exposes only Href as a typed
        /// property, so type and rel go through IAttributeAccessor.SetAttribute and are written
        /// into the tag verbatim. Because the control has no ID, it is never stored in a field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 14 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 14 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A relative href resolves against the page URL. For a page under DepartmentAffair it
            // points one folder up into CSS, so moving the page to another depth changes which
            // file the browser requests.
            @__ctrl.Href = "../CSS/common.css";

            #line default
            #line hidden

            #line 14 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 14 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            // Returned to the head builder, which appends it right after the title and before the
            // other sheets.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the second stylesheet link. It follows the same attribute pattern as the first
        /// and is appended directly after it, so rules in this sheet win over equal-specificity
        /// rules in the first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 15 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 15 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Relative to the page folder, like the other links, so this resolves to the CSS
            // folder beside DepartmentAffair.
            @__ctrl.Href = "../CSS/control.css";

            #line default
            #line hidden

            #line 15 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 15 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the third stylesheet link, appended after the first two. The buttons divs in the
        /// form carry CSS classes such as regular and delete regular that any of these sheets may
        /// target.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 16 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 16 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A relative path with the same one-level-up pattern as the other sheets, so all of
            // them move together if the folder layout changes.
            @__ctrl.Href = "../CSS/button.css";

            #line default
            #line hidden

            #line 16 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 16 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the fourth stylesheet link. The grid wrappers in the form use the class names
        /// gridview and gridview3, and the row and pager layout depends on whichever sheet defines
        /// them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 17 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 17 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Relative to the page URL, like its siblings.
            @__ctrl.Href = "../CSS/gridview.css";

            #line default
            #line hidden

            #line 17 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 17 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the fifth stylesheet link, appended after the grid sheet so its equal-specificity
        /// rules take precedence over all earlier sheets.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 18 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 18 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The same relative pattern, resolved against the page folder by the browser.
            @__ctrl.Href = "../CSS/jquery.confirm.css";

            #line default
            #line hidden

            #line 18 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 18 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the sixth stylesheet link. It writes rel in lowercase where the other links use a
        /// capital S. HTML compares rel values case-insensitively, so the browser treats it like
        /// the others.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 19 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 19 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Relative to the page folder, like the other hrefs.
            @__ctrl.Href = "../CSS/jquery.treeview.css";

            #line default
            #line hidden

            #line 19 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 19 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the seventh and last stylesheet link. Since it comes last, its rules override
        /// earlier sheets wherever specificity is equal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            #line 20 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            #line default
            #line hidden

            #line 20 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A relative href, resolved like the rest.
            @__ctrl.Href = "../CSS/vote.css";

            #line default
            #line hidden

            #line 20 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

            #line default
            #line hidden

            #line 20 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the head element and fills it in a fixed order: the title, the seven stylesheet
        /// links in the order the markup lists them, then one block of static text taken from the
        /// string resource. Stylesheet order affects the cascade, so reordering the calls below
        /// changes which rules win when selectors tie.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;

            #line 2 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The string argument is the tag name. HtmlHead also registers itself with the page
            // during the lifecycle, which is what lets code set Page.Title and add header links at
            // run time.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The title is built before the parser accessor is obtained. That order is harmless
            // because nothing is attached until AddParsedSubObject is called.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();

            #line default
            #line hidden
            // Children are attached through IParserAccessor.AddParsedSubObject, the same entry
            // point the markup parser uses, so each one lands in the head's Controls collection in
            // call order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The first child appended, so the title renders before every link.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 14 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The first stylesheet goes in immediately after the title. The same build-then-append
            // pairing repeats for each remaining link.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 15 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The second sheet, placed after the first in the Controls collection and therefore
            // after it in the rendered head.
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 16 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The third sheet.
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 17 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control7();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The fourth sheet.
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 18 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.@__BuildControl__control8();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The fifth sheet.
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 19 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7 = this.@__BuildControl__control9();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The sixth sheet, the one with the lowercase rel value.
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 20 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.HtmlControls.HtmlLink @__ctrl8 = this.@__BuildControl__control10();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The seventh and last sheet. After it, only the resource-backed text below is added
            // to the head.
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 21 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appends static text sliced from the shared string resource by offset and length. The
            // false flag tells the framework the slice is not ASCII-only. The offsets are valid
            // only against the resource read in the constructor and set by
            // SetStringResourcePointer, so this builder must not run before FrameworkInitialize
            // has made that call.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6475, 4090, false));

            #line default
            #line hidden
            // The finished head goes back to the tree builder, which places it between the doctype
            // text and the body tag.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label inside the form's h2 heading and stores it in lblProjectEditTitle. No
        /// text is set here, so the heading shows whatever text the page code assigns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectEditTitle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 40 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 40 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The field is assigned before any property is set, so the inherited field and the
            // tree always refer to the same instance, even if a later step throws.
            this.lblProjectEditTitle = @__ctrl;

            #line default
            #line hidden

            #line 40 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The StyleSheetTheme skin is applied before the ID and other properties. Values
            // assigned afterwards therefore override skin values. Moving this call after them
            // would let the skin overwrite settings taken from the markup. Every skinnable control
            // in this class follows the same order.
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 40 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The ID is what FindControl, validators and extenders use to locate a control, and it
            // determines the client ID the browser sees.
            @__ctrl.ID = "lblProjectEditTitle";

            #line default
            #line hidden
            // Returned to form1's builder, which puts it inside the h2 heading before the five
            // hidden fields.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first of five hidden fields placed inside the heading and stores it in
        /// hidProjectID. A HiddenField renders as an input of type hidden, so its value is posted
        /// back with the form and restored on every postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidProjectID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 43 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 43 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads and writes the value through this inherited field. Since it
            // lives in the form, the value travels with every postback made by any button on the
            // page.
            this.hidProjectID = @__ctrl;

            #line default
            #line hidden

            #line 43 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No skin call precedes this ID, unlike the labels and text boxes. Hidden fields are
            // not themed in this builder.
            @__ctrl.ID = "hidProjectID";

            #line default
            #line hidden
            // Appended right after the heading label.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the second hidden field, stored in hidTitle. Like the other four in the heading,
        /// it renders as a hidden input whose value round-trips on each postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 44 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 44 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The field gives the page code direct access to the value without a FindControl
            // lookup.
            this.hidTitle = @__ctrl;

            #line default
            #line hidden

            #line 44 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "hidTitle";

            #line default
            #line hidden
            // Appended after hidProjectID, separated from it by a whitespace literal.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the third hidden field, stored in hidMessage. It renders no visible output, only
        /// a hidden input inside the h2, and its value posts back with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 45 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 45 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Because this is a server control with an ID, client script can reach the rendered
            // input through its client ID and the server can read back whatever that script wrote.
            this.hidMessage = @__ctrl;

            #line default
            #line hidden

            #line 45 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "hidMessage";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the fourth hidden field, stored in hidYes. It posts back and restores its value
        /// like the others.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 46 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 46 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The same inherited-field pattern as its siblings.
            this.hidYes = @__ctrl;

            #line default
            #line hidden

            #line 46 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "hidYes";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the fifth and last hidden field in the heading, stored in hidNo. After it, the
        /// heading is closed and the main table begins.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 47 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 47 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Field assignment for page code access, as with the other hidden fields.
            this.hidNo = @__ctrl;

            #line default
            #line hidden

            #line 47 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "hidNo";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label in the first cell of the table's first row. The progress bar,
        /// divPercent, fills the four-column cell beside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCompletionDegree() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 52 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 52 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No text is set here. The caption stays empty unless the page code gives it some.
            this.lblCompletionDegree = @__ctrl;

            #line default
            #line hidden

            #line 52 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 52 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCompletionDegree";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the inner span of the progress bar and stores it in tspan so page code can change
        /// its style at run time. The width is written as a raw style attribute, 0%, so the bar
        /// renders empty unless something changes that width before rendering. For example, a width
        /// of 40% fills four tenths of the enclosing span whose class is percentage.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltspan() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // An HtmlGenericControl with the tag span. It is a server control only because it has
            // an ID, so the plain span around it cannot be reached from code.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored in tspan before any attribute is set, so the inherited field and the tree
            // hold one instance.
            this.tspan = @__ctrl;

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:0%;");

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The ID is set between the two attribute writes. Attributes and ID are independent,
            // so this order has no effect on the output.
            @__ctrl.ID = "tspan";

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "active");

            #line default
            #line hidden
            // Returned to divPercent's builder, which places it between the literals that open and
            // close the outer span.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label written right after the bar inside divPercent and stores it in
        /// lblPercent. No text is set here, so the visible percentage comes from the page code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPercent() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 58 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 58 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // An inherited field, so page code can set the percentage text independently of the
            // bar width in tspan. Nothing in this builder keeps the two in step.
            this.lblPercent = @__ctrl;

            #line default
            #line hidden

            #line 58 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 58 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblPercent";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label that follows lblPercent inside divPercent and stores it in lblTotal.
        /// Two line breaks come after it to close off the progress area.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTotal() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Like lblPercent, its text is whatever the page code assigns, and it is empty
            // otherwise.
            this.lblTotal = @__ctrl;

            #line default
            #line hidden

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblTotal";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the progress wrapper div. The order is: a literal that opens the percentage span,
        /// then tspan, a literal that closes it, then lblPercent, lblTotal and a literal with two
        /// line breaks. The outer span exists only as literal text, which is why its opening and
        /// closing tags sit in separate LiteralControls on either side of tspan.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivPercent() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            #line 54 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A server-side div, reachable through divPercent, so page code can hide the whole
            // progress area or change its classes without touching its children.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            #line default
            #line hidden

            #line 54 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The field assignment comes before the attributes, following the same pattern as the
            // other builders.
            this.divPercent = @__ctrl;

            #line default
            #line hidden

            #line 54 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "percentage_wrap");

            #line default
            #line hidden

            #line 54 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The ID set here is the one the page code and client script use. The class attribute
            // is written separately through IAttributeAccessor.
            @__ctrl.ID = "divPercent";

            #line default
            #line hidden
            // Children are appended through the parser accessor, so their order in the Controls
            // collection matches the rendered HTML order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 56 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the non-server percentage span. Its matching close is the literal appended
            // after tspan, so this pair must stay together.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <span class=\"percentage\">"));

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // tspan is built before being appended, as with every child in this class.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControltspan();

            #line default
            #line hidden

            #line 56 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Puts tspan inside the outer span opened by the previous literal.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 57 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the outer span opened two steps earlier and adds indentation before the
            // labels.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>\r\n                            "));

            #line default
            #line hidden

            #line 58 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The percentage label comes right after the bar, outside the outer span.
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblPercent();

            #line default
            #line hidden

            #line 56 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The same append step as before, keeping render order equal to call order.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The total label follows the percentage label directly, with no literal between them,
            // so their texts render side by side.
            System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblTotal();

            #line default
            #line hidden

            #line 56 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended last among the server children of divPercent.
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 59 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Two line breaks end the progress block, so the next table row starts below them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br /><br />\r\n                        "));

            #line default
            #line hidden
            // Returned to form1's builder, which drops it into the four-column cell of the first
            // row.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the title row. The text box and its required validator
        /// share the four-column cell next to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTitle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 62 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 62 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can set the caption, typically on first load. No text is
            // assigned here.
            this.lblProjectTitle = @__ctrl;

            #line default
            #line hidden

            #line 62 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 62 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectTitle";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the single-line title box and stores it in txtProjectTitle. MaxLength 500 renders
        /// as the maxlength attribute, so the browser stops typing at 500 characters. Nothing on
        /// the server side here checks that length again.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtProjectTitle() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited field is how the page code reads the posted title on save.
            this.txtProjectTitle = @__ctrl;

            #line default
            #line hidden

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtProjectTitle";

            #line default
            #line hidden

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Applies only because TextMode is left at single line. For multiline boxes this value
            // is not written out, which is why the textareas below rely on validators instead.
            @__ctrl.MaxLength = 500;

            #line default
            #line hidden

            #line 66 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Set after the skin call, so it overrides any CssClass the skin supplies.
            @__ctrl.CssClass = "txtwxl";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the required validator for the title. It fails when txtProjectTitle is empty or
        /// contains only whitespace, since the value is trimmed before being compared with the
        /// empty InitialValue. It belongs to the default validation group, so btnSave triggers it
        /// while buttons with CausesValidation off skip it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrProjectTitle() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored in valrProjectTitle, so page code can inspect IsValid or change the error
            // text.
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            this.valrProjectTitle = @__ctrl;

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "valrProjectTitle";

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Colours the error text through CSS rather than a ForeColor set here.
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Dynamic display reserves no space while the field is valid, so the title row keeps
            // its width until an error appears.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Must equal the text box ID within the same naming container. A mismatch makes the
            // validator throw when the page checks its properties.
            @__ctrl.ControlToValidate = "txtProjectTitle";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the department cell in the fourth row, to the left of
        /// dropDepartment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text is left to the page code.
            this.lblDepartment = @__ctrl;

            #line default
            #line hidden

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblDepartment";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the department drop-down and stores it in dropDepartment. No items are added
        /// here, so the list renders empty unless the page code binds or fills it. AutoPostBack is
        /// not set, so changing the selection posts nothing until a button submits the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropDepartment() {
            System.Web.UI.WebControls.DropDownList @__ctrl;

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads SelectedValue through this field when saving.
            this.dropDepartment = @__ctrl;

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "dropDepartment";

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Set after the skin so the class from markup wins.
            @__ctrl.CssClass = "dropdownstyle";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the leader caption label. It is placed inside lnkRecipient rather than in a table
        /// cell, so its text is the clickable part of that anchor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLeader() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored in lblProjectLeader so page code can set the link text even though the label
            // sits inside an anchor.
            this.lblProjectLeader = @__ctrl;

            #line default
            #line hidden

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectLeader";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the anchor in the leader cell and stores it in lnkRecipient. Its href is a
        /// javascript: URL, so a click runs client script and causes no postback. Its only child is
        /// lblProjectLeader.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkRecipient() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();

            #line default
            #line hidden

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The field lets page code hide the link or change its href, for example when the
            // leader may not be changed.
            this.lnkRecipient = @__ctrl;

            #line default
            #line hidden

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The client function named here runs in the browser. Nothing on the server side
            // responds to this click.
            @__ctrl.HRef = "javascript:EV_modeAlert(\'envon\')";

            #line default
            #line hidden

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lnkRecipient";

            #line default
            #line hidden

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The child label is built after the anchor's own properties so it can be appended
            // straight away.
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblProjectLeader();

            #line default
            #line hidden
            // The anchor's parser accessor is obtained only now, because the anchor's sole child
            // is the label.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 75 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // After this append, the label renders between the opening and closing a tags.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            // Returned to form1's builder, which places it in the cell before the leader boxes.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the visible leader text box and stores it in txtProjectLeader. Its CssClass holds
        /// two classes, txtreadonly and txtwm. ReadOnly itself is not set on the control here, so
        /// any read-only behaviour comes from the class or from elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtProjectLeader() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads or fills the visible leader text through this field.
            this.txtProjectLeader = @__ctrl;

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtProjectLeader";

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Two space-separated class names, both written into the class attribute.
            @__ctrl.CssClass = "txtreadonly txtwm";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the second leader text box and stores it in txtProjectLeaderHid.
        /// valrProjectLeader checks this box, not txtProjectLeader, so validation passes or fails
        /// on its value alone, whatever the visible box shows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtProjectLeaderHid() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Reachable from page code. The rendered input also carries this control's client ID
            // for any script that fills it.
            this.txtProjectLeaderHid = @__ctrl;

            #line default
            #line hidden

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // This exact ID is what valrProjectLeader names in ControlToValidate.
            @__ctrl.ID = "txtProjectLeaderHid";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the required validator for the leader. It is in the default group, like the title
        /// validator, so btnSave checks both. Whitespace-only input counts as empty after trimming.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrProjectLeader() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can read its state or adjust its message.
            this.valrProjectLeader = @__ctrl;

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "valrProjectLeader";

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Dynamic display, like the title validator: no space is reserved until it fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Points at the second leader box. If the visible box is filled but this one is empty,
            // the form does not pass validation.
            @__ctrl.ControlToValidate = "txtProjectLeaderHid";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the co-department row. Its cell is top-aligned because the
        /// text area beside it spans two rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCoDepartments() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 83 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 83 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblCoDepartments = @__ctrl;

            #line default
            #line hidden

            #line 83 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 83 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCoDepartments";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the co-department text area and stores it in txtCoDepartments. In multiline mode
        /// it renders as a textarea, where MaxLength is not written out, so the 1000-character
        /// limit here is enforced only by valeCoDepartments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCoDepartments() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads the posted text through this field.
            this.txtCoDepartments = @__ctrl;

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtCoDepartments";

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Has no effect on a textarea. The limit is checked by valeCoDepartments instead.
            @__ctrl.MaxLength = 1000;

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Switches the rendered element from input to textarea. Columns and Rows below only
            // apply in this mode.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Seventy columns fixes the textarea's width in characters.
            @__ctrl.Columns = 70;

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A height of two rows. The box scrolls past that.
            @__ctrl.Rows = 2;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the length validator for co-departments. The pattern uses [\s\S], which matches
        /// any character including line breaks, so the whole value must be 0 to 1000 characters
        /// long: 1000 characters pass and 1001 fail. An empty value skips regular-expression
        /// validation entirely, so this validator never makes the field required.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlvaleCoDepartments() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored in valeCoDepartments for page code access.
            this.valeCoDepartments = @__ctrl;

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "valeCoDepartments";

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Must match the text area's ID in the same naming container.
            @__ctrl.ControlToValidate = "txtCoDepartments";

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Display is left at its default, Static, so the error space is reserved in the layout
            // even while the input is valid.
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The ^ and $ anchors make the pattern match the whole value, and {0,1000} counts
            // characters, not bytes.
            @__ctrl.ValidationExpression = "^[\\s\\S]{0,1000}$";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption for the team-members row, top-aligned like the co-department caption.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTeamMembers() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 92 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 92 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblProjectTeamMembers = @__ctrl;

            #line default
            #line hidden

            #line 92 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 92 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectTeamMembers";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the team-members text area and stores it in txtProjectTeamMembers. It has the
        /// same shape as the co-department box but is three rows tall, and its limit again relies
        /// on the validator that follows it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtProjectTeamMembers() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads the posted list of members through this field.
            this.txtProjectTeamMembers = @__ctrl;

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtProjectTeamMembers";

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.MaxLength = 1000;

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.Columns = 70;

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Three visible rows. Longer content scrolls.
            @__ctrl.Rows = 3;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the length validator for team members, using the same any-character 0-to-1000
        /// pattern as co-departments. For example, 1000 characters with line breaks pass and 1001
        /// fail. Empty input is not checked, so the field stays optional.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlvaleProjectTeamMembers() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored in valeProjectTeamMembers.
            this.valeProjectTeamMembers = @__ctrl;

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "valeProjectTeamMembers";

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Names the team-members text area by its ID.
            @__ctrl.ControlToValidate = "txtProjectTeamMembers";

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Counts every character, line breaks included, so a 1000-character limit counts line
            // breaks too.
            @__ctrl.ValidationExpression = "^[\\s\\S]{0,1000}$";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption for the project-cycle row, which holds the two date boxes and their
        /// calendars.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectCycle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 101 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 101 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblProjectCycle = @__ctrl;

            #line default
            #line hidden

            #line 101 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 101 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectCycle";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the start-date box and stores it in txtStartDate. CalendarExtenderStartTime finds
        /// it through this ID, and no date format or ReadOnly flag is set on the box here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStartDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code parses the posted start date from this field. Nothing here checks that
            // the text is a date.
            this.txtStartDate = @__ctrl;

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtStartDate";

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The class sets the appearance. It is the only property set after the skin and ID.
            @__ctrl.CssClass = "txtreadonly";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the pop-up calendar for the start date and stores it in
        /// CalendarExtenderStartTime. The extender attaches in the browser to the control named by
        /// TargetControlID and writes the picked date into it. A ScriptManager must be on the page,
        /// and ScriptManager1 is that one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderStartTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A toolkit extender renders no visible element of its own, only client script and the
            // hooks it attaches to its target.
            @__ctrl = new AjaxControlToolkit.CalendarExtender();

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The casts on the following unnumbered statements reach ApplyStyleSheetSkin, ID and
            // TargetControlID through their base types.
            this.CalendarExtenderStartTime = @__ctrl;

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "CalendarExtenderStartTime";

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "txtStartDate";

            #line default
            #line hidden
            // Returned to form1's builder, which places it right after txtStartDate in the same
            // cell.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the end-date box and stores it in txtEndDate. It mirrors the start-date box and
        /// is the target of CalendarExtenderEndTime.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads the posted end date here. Nothing on this page checks that it
            // falls after the start date.
            this.txtEndDate = @__ctrl;

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtEndDate";

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Same appearance class as the start-date box.
            @__ctrl.CssClass = "txtreadonly";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the pop-up calendar for the end date and stores it in CalendarExtenderEndTime. It
        /// targets txtEndDate by ID, so renaming that box without updating the target breaks the
        /// attachment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderEndTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Like the start calendar, it depends on ScriptManager1 being present in the form.
            @__ctrl = new AjaxControlToolkit.CalendarExtender();

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can, for example, set a format or disable the calendar.
            this.CalendarExtenderEndTime = @__ctrl;

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "CalendarExtenderEndTime";

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "txtEndDate";

            #line default
            #line hidden
            // Appended after txtEndDate, and the row closes after it.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption for the customer row. The cell beside it holds a nested table with
        /// the list and the select and remove buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomer() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 113 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 113 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblCustomer = @__ctrl;

            #line default
            #line hidden

            #line 113 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 113 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCustomer";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the customer list box and stores it in lstCustomer. It is 400 by 80 pixels and
        /// starts with no items. SelectionMode stays at its default of Single, so at most one item
        /// is selected when btnRemoveCustomer posts back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListBox @__BuildControllstCustomer() {
            System.Web.UI.WebControls.ListBox @__ctrl;

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListBox();

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code adds and removes items through this field. Items added at run time
            // persist across postbacks through view state.
            this.lstCustomer = @__ctrl;

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lstCustomer";

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The width and height are fixed in pixels, so long customer names are clipped or
            // scroll rather than widening the cell.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A height of 80 pixels shows a few lines before the list scrolls.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds a hidden field placed in the buttons div beside the customer list and stores it
        /// in hidCustomer. It posts back with the form like the heading's hidden fields.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidCustomer() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 122 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden

            #line 122 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Page code can read whatever client script wrote into it after the popup closes.
            this.hidCustomer = @__ctrl;

            #line default
            #line hidden

            #line 122 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "hidCustomer";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the customer selection button and stores it in btnSelectCustomer. It is a plain
        /// HTML input of type button, so it never submits the form. ModalPopupExtender1 targets it
        /// by ID and opens pnlCustomerList on the client when it is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnSelectCustomer() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A server control only so the extender and page code can find it. There is no server
            // click handler.
            this.btnSelectCustomer = @__ctrl;

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // This ID is the TargetControlID of ModalPopupExtender1.
            @__ctrl.ID = "btnSelectCustomer";

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "regular");

            #line default
            #line hidden
            // Returned to form1's builder, which places it above btnRemoveCustomer, with two line
            // breaks between them.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the remove-customer button and stores it in btnRemoveCustomer. It posts back to
        /// btnRemoveCustomer_Click, and with validation off a customer can be removed even while
        /// the title or leader is still empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnRemoveCustomer() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can enable or hide it, for example when lstCustomer is empty.
            this.btnRemoveCustomer = @__ctrl;

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnRemoveCustomer";

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Button styling shared with the action row.
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Without this line, a click would run the default-group validators and an empty title
            // would block the removal.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The handler is inherited from the base class and runs during postback event
            // handling, after the posted list selection has been restored.
            @__ctrl.Click += new System.EventHandler(this.btnRemoveCustomer_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the modal popup for customer selection and stores it in ModalPopupExtender1.
        /// Clicking btnSelectCustomer shows pnlCustomerList with a drop shadow over a background
        /// styled popbg. Clicking btnOK, the OK control, closes it on the client and runs onOK().
        /// The panel is also its own drag handle. Each ID named here must match a control in this
        /// form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlModalPopupExtender1() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can show or hide the popup from the server with its Show and
            // Hide methods.
            this.ModalPopupExtender1 = @__ctrl;

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ModalPopupExtender1";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "btnSelectCustomer";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The panel is built near the end of form1, after this extender. The extender looks
            // its target up by ID, so tree order is not a constraint.
            @__ctrl.PopupControlID = "pnlCustomerList";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Points at btnOK inside the popup panel.
            @__ctrl.OkControlID = "btnOK";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The script string runs in the browser after the OK click. Its behaviour lies outside
            // this class.
            @__ctrl.OnOkScript = "onOK()";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Adds a shadow behind the popup.
            @__ctrl.DropShadow = true;

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Using the whole panel as the drag handle lets the user drag the popup from anywhere
            // on its surface.
            @__ctrl.PopupDragHandleControlID = "pnlCustomerList";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((AjaxControlToolkit.ExtenderControlBase)(@__ctrl)).Enabled = true;

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The CSS class applied to the full-page layer behind the popup.
            @__ctrl.BackgroundCssClass = "popbg";

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((AjaxControlToolkit.DynamicPopulateExtenderControlBase)(@__ctrl)).DynamicServicePath = "";

            #line default
            #line hidden
            // Returned to form1's builder, which places it after the buttons div in the same cell.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption for the project-content row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectContent() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 133 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 133 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblProjectContent = @__ctrl;

            #line default
            #line hidden

            #line 133 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 133 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectContent";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the main content text area and stores it in txtProjectContent. Unlike the
        /// co-department and team boxes, it has no MaxLength and no validator, so its length is
        /// bounded only by what the request accepts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtProjectContent() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads the posted content through this field when saving.
            this.txtProjectContent = @__ctrl;

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtProjectContent";

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Renders a textarea, so long text wraps and scrolls within the box.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.Columns = 70;

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Twenty rows makes this the tallest input on the form.
            @__ctrl.Rows = 20;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the creator caption in the last table row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreator() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblCreator = @__ctrl;

            #line default
            #line hidden

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCreator";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label next to the creator caption, stored in LblCreatorValue with its capital
        /// L. The base-class field uses exactly that name, so any reference must keep the same
        /// casing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLblCreatorValue() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Display only. A label posts nothing back, so its value is rebuilt from view state or
            // by code on each request.
            this.LblCreatorValue = @__ctrl;

            #line default
            #line hidden

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "LblCreatorValue";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the modifier caption, in the same row as the creator after an empty cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifier() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblModifier = @__ctrl;

            #line default
            #line hidden

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblModifier";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label that shows the modifier value and stores it in lblModifierValue.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifierValue() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Like LblCreatorValue, it is only display text and is not posted back.
            this.lblModifierValue = @__ctrl;

            #line default
            #line hidden

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblModifierValue";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the save button and stores it in btnSave. In the action row it is the only button
        /// that keeps CausesValidation at its default with no ValidationGroup, so a click runs the
        /// default-group validators for the title, the leader, co-departments and team members.
        /// valrKeywords is not among them because it is in group v2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code can hide or relabel it, for example for users who may only view the
            // project.
            this.btnSave = @__ctrl;

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnSave";

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Shared button class for the action row.
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // On the server the Click event fires after validation whatever its result, so
            // btnSave_Click has to consult Page.IsValid to learn the outcome.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the add-plan button and stores it in btnAddProjectPlan. Validation is off, so it
        /// posts back to btnAddProjectPlan_Click even when required fields are empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddProjectPlan() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnAddProjectPlan = @__ctrl;

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnAddProjectPlan";

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Without this, an empty title or leader would block the button on the client.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler runs during the postback event stage.
            @__ctrl.Click += new System.EventHandler(this.btnAddProjectPlan_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the completion-adjust button and stores it in btnAdjustDegree. It skips
        /// validation and posts to btnAdjustDegree_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAdjustDegree() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnAdjustDegree = @__ctrl;

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnAdjustDegree";

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Validation is skipped here for the same reason as the other non-save buttons in the
            // row.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler.
            @__ctrl.Click += new System.EventHandler(this.btnAdjustDegree_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the new-log button and stores it in btnNewProjectLog. It skips validation and
        /// posts to btnNewProjectLog_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnNewProjectLog() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnNewProjectLog = @__ctrl;

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnNewProjectLog";

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Skips the default-group validators.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler.
            @__ctrl.Click += new System.EventHandler(this.btnNewProjectLog_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the authorized-user button and stores it in btnAuthorizedUser. It skips
        /// validation and posts to btnAuthorizedUser_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAuthorizedUser() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnAuthorizedUser = @__ctrl;

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnAuthorizedUser";

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Skips the default-group validators.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler.
            @__ctrl.Click += new System.EventHandler(this.btnAuthorizedUser_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the progress button and stores it in btnProjectProgress. It skips validation and
        /// posts to btnProjectProgress_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnProjectProgress() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnProjectProgress = @__ctrl;

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnProjectProgress";

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "regular";

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Skips the default-group validators.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler.
            @__ctrl.Click += new System.EventHandler(this.btnProjectProgress_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the visible delete button and stores it in btnDelete. As an HTML input of type
        /// button it never submits the form and has no server handler. The server-side delete path
        /// hangs off btnDeleteTrue, built next.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnDelete() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can hide it, for example for users without delete rights.
            this.btnDelete = @__ctrl;

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.Value = "";

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Client script can locate the rendered input through the client ID derived from this
            // ID.
            @__ctrl.ID = "btnDelete";

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");

            #line default
            #line hidden
            // Returned to form1's builder, which places it just before btnDeleteTrue.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the server delete button and stores it in btnDeleteTrue. Its Click is wired to
        /// btnDelete_Click, so the handler's name follows btnDelete even though this is the control
        /// that posts back. Validation is off, so a delete is not blocked by empty fields.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDeleteTrue() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No CssClass is set, so its look comes from the skin alone.
            this.btnDeleteTrue = @__ctrl;

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnDeleteTrue";

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Skips the default-group validators.
            @__ctrl.CausesValidation = false;

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The handler's name matches the HTML delete button, but the handler runs only when
            // this server button posts back.
            @__ctrl.Click += new System.EventHandler(this.btnDelete_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the heading label above the plan grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectPlan() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblProjectPlan = @__ctrl;

            #line default
            #line hidden

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectPlan";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the plan grid and stores it in gridviewProjectPlan. AutoGenerateColumns is off
        /// and this builder adds no column. AllowPaging is not set, so all bound rows render on one
        /// page. RowDataBound lets the inherited handler adjust each row as it binds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewProjectPlan() {
            System.Web.UI.WebControls.GridView @__ctrl;

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.GridView();

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code binds data through this field.
            this.gridviewProjectPlan = @__ctrl;

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "gridviewProjectPlan";

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // With autogeneration off, only declared columns render. None are declared in this
            // builder.
            @__ctrl.AutoGenerateColumns = false;

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A zero border leaves the grid's borders to the gridview3 wrapper's CSS.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Header clicks raise the grid's Sorting event, which the page code has to handle to
            // reorder the data.
            @__ctrl.AllowSorting = true;

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler is called once for each row, header and footer included, as
            // the row binds.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewProjectPlan_RowDataBound);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the heading label above the log grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLog() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblProjectLog = @__ctrl;

            #line default
            #line hidden

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblProjectLog";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the total-records label in the log grid's pager template. It is created anew each
        /// time the pager is instantiated and is never stored in a page field, so code reaches it
        /// with FindControl("lblTotalRecords") on the pager row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control12() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Ties the template control to this page, so relative URLs and resources inside the
            // template resolve against the page and not the grid.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Each pager row has its own copy with this ID, kept distinct by the row's naming
            // container.
            @__ctrl.ID = "lblTotalRecords";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the page-position label in the pager template. Like lblTotalRecords, it is found
        /// by FindControl("lblPage") on the pager row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control13() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The same page binding as the other template controls.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblPage";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the First link in the pager template. CommandName Page with argument First is one
        /// of the GridView's built-in paging commands: a click raises PageIndexChanging with
        /// NewPageIndex 0, which gridviewCommon_PageIndexChanging receives.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control14() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lbtnFirst";

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The grid recognises Page as a paging command. A different name here would only
            // bubble to RowCommand.
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // First moves to page 0, whatever the current page is.
            @__ctrl.CommandArgument = "First";

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // When the pager row binds, the handler below enables or disables the link.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control14);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Runs when the pager row is data-bound. It walks from the link to its GridViewRow, the
        /// BindingContainer, and from there to the GridView, the row's NamingContainer, then
        /// disables the link on the first page. For example, PageIndex 0 gives Enabled false and
        /// PageIndex 2 gives true. The casts assume the template is used in a GridView pager row.
        /// Anywhere else they throw InvalidCastException.
        /// </summary>
        public void __DataBinding__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton target = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Negating the equality means enabled everywhere except page 0.
            target.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == 0);

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the Prev link in the pager template. Its Page/Prev command makes the grid raise
        /// PageIndexChanging with NewPageIndex one less than the current index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control15() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lbtnPrev";

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Prev from page 3 requests page 2.
            @__ctrl.CommandArgument = "Prev";

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Wires the enable check that runs when the row binds.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control15);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// The same test as First: Prev is disabled only on page 0. From PageIndex 1 it is enabled
        /// and leads to page 0, which keeps the requested index from going below zero.
        /// </summary>
        public void __DataBinding__control15(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton target = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Reads PageIndex from the grid found through the row's naming container, as the First
            // handler does.
            target.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == 0);

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the Next link in the pager template. Its Page/Next command makes the grid raise
        /// PageIndexChanging with NewPageIndex one more than the current index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control16() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lbtnNext";

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Next from page 3 requests page 4.
            @__ctrl.CommandArgument = "Next";

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Wires the last-page check below.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control16);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Disables Next on the last page. With PageCount 5, PageIndex 4 equals 5 minus 1 and gives
        /// false, while PageIndex 3 gives true. With PageCount 1, PageIndex 0 equals 0, so Next and
        /// Last are disabled together with First and Prev and every link is off.
        /// </summary>
        public void __DataBinding__control16(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton target = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Reads both PageIndex and PageCount from the same grid, so the comparison always
            // reflects the grid's current paging state.
            target.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the Last link in the pager template. Its Page/Last command makes the grid raise
        /// PageIndexChanging with NewPageIndex equal to PageCount minus 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control17() {
            System.Web.UI.WebControls.LinkButton @__ctrl;

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lbtnLast";

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CommandName = "Page";

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Last on a five-page grid requests page 4.
            @__ctrl.CommandArgument = "Last";

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Wires the same last-page check as Next.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control17);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Uses the same rule as Next, disabled when PageIndex equals PageCount minus 1. With
        /// PageCount 3 it is enabled on pages 0 and 1 and disabled on page 2.
        /// </summary>
        public void __DataBinding__control17(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton target = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Both properties come from the grid reached through the pager row's naming container.
            target.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the jump caption label in the pager template, found by FindControl("lblJump") on
        /// the pager row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control18() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblJump";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the page-number box in the pager template, with the ID inPageNum. MaxLength 10
        /// limits typing to ten characters. Nothing here restricts the input to digits, so whatever
        /// reads it must parse the value and check its range.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control19() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Ten characters is enough for any int page number, but the value still arrives as
            // free text.
            @__ctrl.MaxLength = 10;

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "txtwxxs";

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The handler for the go command finds the box by this ID within the same pager row.
            @__ctrl.ID = "inPageNum";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the go button in the pager template. go is not a GridView paging command, so the
        /// grid does not change page by itself. The click bubbles to gridviewCommon_RowCommand with
        /// CommandName go. Because CausesValidation stays on with no group, the click also runs the
        /// default-group validators, so an empty title blocks it on the client.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl__control20() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Binds the template control to this page.
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnGo";

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // RowCommand compares e.CommandName with this string to tell the jump apart from other
            // row commands.
            @__ctrl.CommandName = "go";

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A fixed caption, not taken from the theme or the page code.
            @__ctrl.Text = "go";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Template body for the gridviewCommon pager. The grid calls it through
        /// CompiledTemplateBuilder each time it creates a pager row and passes that row's
        /// container. The controls are appended in order: total label, page label, four paging
        /// links, jump label, page box and go button, separated by whitespace literals. Each call
        /// creates fresh copies, so the IDs repeat only across separate pager rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.Control __ctrl) {
            // The container comes from the grid, not from this page, so everything appended here
            // becomes a child of the pager row.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Leading whitespace before the first label.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A new label on every instantiation. The template keeps no state between calls.
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control12();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The first server child of the pager.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 180 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Two non-breaking spaces separate the total label from the page label.
            @__parser.AddParsedSubObject(new LiteralControl("&nbsp;&nbsp;\r\n                        "));

            #line default
            #line hidden

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page-position label.
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControl__control13();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The second server child.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 184 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Whitespace before the paging links.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Builds First. Its DataBinding handler runs when the pager row binds.
            System.Web.UI.WebControls.LinkButton @__ctrl3 = this.@__BuildControl__control14();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // First is appended ahead of Prev, Next and Last, which fixes their left-to-right
            // order on screen.
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 188 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Builds Prev.
            System.Web.UI.WebControls.LinkButton @__ctrl4 = this.@__BuildControl__control15();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Second of the four links.
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 189 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Builds Next.
            System.Web.UI.WebControls.LinkButton @__ctrl5 = this.@__BuildControl__control16();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Third link.
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 190 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Builds Last.
            System.Web.UI.WebControls.LinkButton @__ctrl6 = this.@__BuildControl__control17();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Fourth link.
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 191 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A non-breaking space separates the links from the jump controls.
            @__parser.AddParsedSubObject(new LiteralControl("  \r\n                            &nbsp;"));

            #line default
            #line hidden

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The jump caption.
            System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControl__control18();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended before the page-number box it labels.
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 192 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page-number box.
            System.Web.UI.WebControls.TextBox @__ctrl8 = this.@__BuildControl__control19();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended just before the go button, separated from it by a single space.
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 194 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl(" "));

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The go button.
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControl__control20();

            #line default
            #line hidden

            #line 178 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The last server child of the pager row.
            @__parser.AddParsedSubObject(@__ctrl9);

            #line default
            #line hidden

            #line 195 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A trailing line break closes the pager layout.
            @__parser.AddParsedSubObject(new LiteralControl("<br />                              \r\n                    "));

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the log grid and stores it in gridviewCommon. Paging and sorting are on, and the
        /// pager is replaced by the template above. Three handlers are wired. RowCommand receives
        /// every command bubbled from rows, including the pager's Page and go commands.
        /// RowDataBound runs for each row. PageIndexChanging has to set PageIndex and rebind,
        /// because a grid with no data source control does not change page on its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCommon() {
            System.Web.UI.WebControls.GridView @__ctrl;

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.GridView();

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code binds log data through this field.
            this.gridviewCommon = @__ctrl;

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Wraps the builder method as a template. Nothing is built now. The grid calls the
            // method later, whenever it creates its pager row.
            @__ctrl.PagerTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11));

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "gridviewCommon";

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No columns are added here, so only columns supplied in code render.
            @__ctrl.AutoGenerateColumns = false;

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Zero border, leaving the visuals to the gridview3 wrapper.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Paging makes the grid build the pager row, and so instantiate the template. Without
            // it, the template is never used.
            @__ctrl.AllowPaging = true;

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Sorting raises the grid's Sorting event when a header is clicked.
            @__ctrl.AllowSorting = true;

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // RowCommand fires for every bubbled command, including Page, before the grid
            // processes its own paging.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.gridviewCommon_RowCommand);

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Called per row as it binds, pager row included.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCommon_RowDataBound);

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Receives NewPageIndex from the First, Prev, Next and Last links. For example, Next
            // on page 1 arrives with NewPageIndex 2.
            @__ctrl.PageIndexChanging += new System.Web.UI.WebControls.GridViewPageEventHandler(this.gridviewCommon_PageIndexChanging);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the search caption at the top of the customer popup panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSearch() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 205 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 205 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblSearch = @__ctrl;

            #line default
            #line hidden

            #line 205 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 205 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblSearch";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the customer-list caption in the popup heading. The literal after it closes an a
        /// and an h2 opened earlier in the panel's markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerList() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 208 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 208 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblCustomerList = @__ctrl;

            #line default
            #line hidden

            #line 208 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 208 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCustomerList";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the keywords caption inside the popup. Its CssClass is bold text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblKeywords() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 212 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 212 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblKeywords = @__ctrl;

            #line default
            #line hidden

            #line 212 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 212 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblKeywords";

            #line default
            #line hidden

            #line 212 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.CssClass = "boldtext";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the keyword box and stores it in txtKeywords. MaxLength 250 renders as maxlength
        /// on a single-line input. valrKeywords requires a value before btnSearch posts back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtKeywords() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 213 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden

            #line 213 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code reads the search text through this field.
            this.txtKeywords = @__ctrl;

            #line default
            #line hidden

            #line 213 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 213 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "txtKeywords";

            #line default
            #line hidden

            #line 213 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Enforced by the browser, because this is a single-line input.
            @__ctrl.MaxLength = 250;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the customer search button and stores it in btnSearch. Its ValidationGroup is v2,
        /// so a click runs only valrKeywords. The main form's required fields do not block a
        /// search, and btnSave never checks the keyword box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSearch() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can toggle it.
            this.btnSearch = @__ctrl;

            #line default
            #line hidden

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnSearch";

            #line default
            #line hidden

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Must equal valrKeywords' group string exactly. Group names are compared as strings.
            @__ctrl.ValidationGroup = "v2";

            #line default
            #line hidden

            #line 214 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The inherited handler runs the search. The popup is client-side, and whether it
            // stays open after the postback depends on the page code.
            @__ctrl.Click += new System.EventHandler(this.btnSearch_Click);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the keyword validator and stores it in valrKeywords. It belongs to group v2 only,
        /// so only btnSearch triggers it. Display is left at Static, so its space is reserved in
        /// the popup even while the input is valid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrKeywords() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can check it.
            this.valrKeywords = @__ctrl;

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "valrKeywords";

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ErrorMessage = "";

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Ties it to btnSearch's group and keeps it out of btnSave's default group.
            @__ctrl.ValidationGroup = "v2";

            #line default
            #line hidden

            #line 215 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Names the keyword box by its ID within the same container.
            @__ctrl.ControlToValidate = "txtKeywords";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the customer results grid inside the popup and stores it in gridviewCustomer. It
        /// has no paging, so all results render at once and the 252-pixel wrapper div around it
        /// scrolls instead. RowDataBound lets the inherited handler adjust each row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCustomer() {
            System.Web.UI.WebControls.GridView @__ctrl;

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.GridView();

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code binds search results through this field.
            this.gridviewCustomer = @__ctrl;

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "gridviewCustomer";

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Autogeneration is off and no column is added here.
            @__ctrl.AutoGenerateColumns = false;

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Zero border, leaving the visuals to the gridview wrapper.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Runs for each row as results bind.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCustomer_RowDataBound);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the no-results label below the customer grid and stores it in
        /// lblCustomerNotFound.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Page code can show or hide it depending on whether the search returned rows.
            this.lblCustomerNotFound = @__ctrl;

            #line default
            #line hidden

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblCustomerNotFound";

            #line default
            #line hidden

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.Text = "";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the OK button at the bottom of the popup and stores it in btnOK. It is
        /// ModalPopupExtender1's OK control, so the extender intercepts its click on the client,
        /// hides the popup and runs onOK(). No Click handler is attached here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can relabel it.
            this.btnOK = @__ctrl;

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // ModalPopupExtender1's OkControlID names this ID.
            @__ctrl.ID = "btnOK";

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.Text = "";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the popup panel and stores it in pnlCustomerList. A Panel renders as a div, here
        /// 400 by 365 pixels. The children, in order, are the opening layout, lblSearch, a
        /// resource-backed block, lblCustomerList, the closing heading fragment, lblKeywords,
        /// txtKeywords, btnSearch, valrKeywords, a scrolling wrapper holding gridviewCustomer and
        /// lblCustomerNotFound, then btnOK and a final resource block.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlCustomerList() {
            System.Web.UI.WebControls.Panel @__ctrl;

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Panel();

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code can reach the panel through this field. ModalPopupExtender1 reaches it
            // by ID.
            this.pnlCustomerList = @__ctrl;

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "pnlCustomerList";

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The border colour is set, but the border style is None, so no border is drawn.
            @__ctrl.BorderColor = System.Drawing.Color.Black;

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A fixed height, so the popup does not grow with the number of results.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(365D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Matches lstCustomer's 400-pixel width.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden
            // The panel's children are appended in render order through this accessor.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 231 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the layout divs for the popup heading, which later literals close.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"box2 fl\">\r\n                <div class=\"clearfix_after tabletitle \">\r\n                    <div class=\"h2Left fl\" style=\"text-align:left\">"));

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The search caption comes first in the heading.
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSearch();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended before the resource block that follows it.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Static text taken from the shared resource by offset and length. The true flag marks
            // the slice as ASCII-only. The </a> and </h2> appended after lblCustomerList close
            // tags opened earlier in the panel's markup.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10565, 259, true));

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The customer-list caption.
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblCustomerList();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // It sits inside the anchor and heading that the next literal closes.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the heading and adds a small image after it.
            @__parser.AddParsedSubObject(new LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            "));

            #line default
            #line hidden

            #line 237 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The keywords caption.
            System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblKeywords();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended ahead of the keyword box.
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 237 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));

            #line default
            #line hidden

            #line 238 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The keyword box.
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControltxtKeywords();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended after its caption.
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 238 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));

            #line default
            #line hidden

            #line 239 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The search button.
            System.Web.UI.WebControls.Button @__ctrl5 = this.@__BuildControlbtnSearch();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // It follows the keyword box, so the input and the button sit on one line.
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 239 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));

            #line default
            #line hidden

            #line 240 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The keyword validator.
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6 = this.@__BuildControlvalrKeywords();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Placed after the button, so its error text appears there.
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 240 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A div 252 pixels high with overflow auto wraps the results grid, so long result
            // lists scroll inside the popup rather than stretching it.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            <div class=\"gridview\" style=\"height:252px;overflow:auto;\">                                \r\n                                "));

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The results grid.
            System.Web.UI.WebControls.GridView @__ctrl7 = this.@__BuildControlgridviewCustomer();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended inside the scrolling wrapper.
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 218 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                "));

            #line default
            #line hidden

            #line 222 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The no-results label.
            System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllblCustomerNotFound();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Still inside the scrolling wrapper, below the grid.
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 244 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the wrapper and heading divs and opens the footer div that holds btnOK.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            </div>\r\n                        </div>\r\n                        <div style=\"clear:both; padding:5px; background-color:#FFF8DC\">\r\n                            "));

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The OK button.
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlbtnOK();

            #line default
            #line hidden

            #line 233 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended in the footer.
            @__parser.AddParsedSubObject(@__ctrl9);

            #line default
            #line hidden

            #line 228 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A final resource slice that closes the panel's layout. The true flag again marks it
            // as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10824, 425, true));

            #line default
            #line hidden
            // Returned to form1's builder, which adds it after the main content div.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the staff-selection caption and stores it in lblSelectStaff. It belongs to the
        /// block that follows the popup panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelectStaff() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 257 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 257 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblSelectStaff = @__ctrl;

            #line default
            #line hidden

            #line 257 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 257 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblSelectStaff";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the by-department caption and stores it in lblSelectByDepartment. The literal
        /// after it closes an a and an h2 heading.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelectByDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 262 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden

            #line 262 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Text comes from page code.
            this.lblSelectByDepartment = @__ctrl;

            #line default
            #line hidden

            #line 262 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 262 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "lblSelectByDepartment";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Fills the tree's ParentNodeStyle. Bold is off, so nodes with children render in normal
        /// weight unless another style sets it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {

            #line 267 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The style object is modified in place. The caller passes the tree's own
            // ParentNodeStyle.
            @__ctrl.Font.Bold = false;

            #line default
            #line hidden
        }

        /// <summary>
        /// Fills the tree's HoverNodeStyle. The parameter type is Style, not TreeNodeStyle, because
        /// HoverNodeStyle is declared as a plain Style and so has no padding members.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(System.Web.UI.WebControls.Style @__ctrl) {

            #line 270 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // An underline on hover.
            @__ctrl.Font.Underline = true;

            #line default
            #line hidden

            #line 270 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The colour is built from three byte components, red, green and blue, with alpha left
            // opaque by FromArgb.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(221)))));

            #line default
            #line hidden
        }

        /// <summary>
        /// Fills the tree's SelectedNodeStyle with the same underline and colour as hover, but zero
        /// padding, so the selected node does not shift when it is highlighted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control23(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {

            #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Matches the hover underline.
            @__ctrl.Font.Underline = true;

            #line default
            #line hidden

            #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The same three components as the hover colour, so hover and selection look alike.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(221)))));

            #line default
            #line hidden

            #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Zero padding for the selected node.
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden
        }

        /// <summary>
        /// Fills the tree's NodeStyle, the base style for every node. The parent, selected and
        /// hover styles apply on top of it where they set values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {

            #line 281 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The base text colour for all nodes.
            @__ctrl.ForeColor = System.Drawing.Color.Black;

            #line default
            #line hidden

            #line 281 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Five pixels of horizontal padding around every node's text.
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(5D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 281 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No extra vertical gap between nodes.
            @__ctrl.NodeSpacing = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 281 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No vertical padding, which keeps the tree compact inside its 272-pixel scrolling
            // div.
            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the department tree and stores it in tvwDepartment. No nodes are added here, so
        /// the page code must populate it. Check boxes are off and the Arrows image set supplies
        /// the expand and collapse icons. Its four style objects are filled by passing them to the
        /// helpers above, which modify them in place.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TreeView @__BuildControltvwDepartment() {
            System.Web.UI.WebControls.TreeView @__ctrl;

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TreeView();

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The page code adds department nodes through this field.
            this.tvwDepartment = @__ctrl;

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "tvwDepartment";

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The CSS class for the tree's outer element.
            @__ctrl.CssClass = "usertree";

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Selects a built-in set of node images.
            @__ctrl.ImageSet = System.Web.UI.WebControls.TreeViewImageSet.Arrows;

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // No check boxes on any node type, so a selection is made by clicking a node, not by
            // ticking it.
            @__ctrl.ShowCheckBoxes = System.Web.UI.WebControls.TreeNodeTypes.None;

            #line default
            #line hidden

            #line 267 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Passes the tree's existing ParentNodeStyle object. The helper returns nothing and
            // mutates it directly.
            this.@__BuildControl__control21(@__ctrl.ParentNodeStyle);

            #line default
            #line hidden

            #line 270 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The hover style is filled the same way.
            this.@__BuildControl__control22(@__ctrl.HoverNodeStyle);

            #line default
            #line hidden

            #line 273 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The selected style is filled the same way.
            this.@__BuildControl__control23(@__ctrl.SelectedNodeStyle);

            #line default
            #line hidden

            #line 281 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The base node style is filled last. The order of these calls does not matter,
            // because each one touches a different style object.
            this.@__BuildControl__control24(@__ctrl.NodeStyle);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the OK button under the department tree and stores it in btnOK2. It is an HTML
        /// input of type button, so it never posts back, and its onclick runs a client function
        /// instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnOK2() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A server control only so page code can hide it or change its value.
            this.btnOK2 = @__ctrl;

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "btnOK2";

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A fixed caption.
            @__ctrl.Value = "OK";

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EV_closeAlert()");

            #line default
            #line hidden
            // Returned to form1's builder, which places it in the padded div after the tree.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the page's ScriptManager and stores it in ScriptManager1. The calendar and modal
        /// popup extenders need a ScriptManager on the page, and this is the only one built here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;

            #line 296 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.ScriptManager();

            #line default
            #line hidden

            #line 296 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Stored so page code can register scripts or check whether a request is an async
            // postback.
            this.ScriptManager1 = @__ctrl;

            #line default
            #line hidden

            #line 296 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "ScriptManager1";

            #line default
            #line hidden
            // Returned to form1's builder, which appends it as the last server control in the
            // form.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the single HtmlForm and stores it in form1. Every input and button is inside it,
        /// so each postback carries all their values. The content runs: heading with title label
        /// and five hidden fields, a table of caption and field rows, the action button row, the
        /// plan and log grids, the customer popup panel, a staff and department block with the tree
        /// and btnOK2, and finally the ScriptManager.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;

            #line 27 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

            #line default
            #line hidden

            #line 27 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Page code can reach the form through this field.
            this.form1 = @__ctrl;

            #line default
            #line hidden

            #line 27 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__ctrl.ID = "form1";

            #line default
            #line hidden
            // Everything below is appended in render order through this accessor.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 31 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the outer div and the h2 heading.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                "));

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The heading label.
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblProjectEditTitle();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The first server child of the form.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 43 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The five hidden fields follow inside the same heading.
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.@__BuildControlhidProjectID();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // hidProjectID is appended first among them.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 43 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 44 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlhidTitle();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // hidTitle.
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden

            #line 44 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 45 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlhidMessage();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // hidMessage.
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden

            #line 45 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 46 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl5 = this.@__BuildControlhidYes();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // hidYes.
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden

            #line 46 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 47 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl6 = this.@__BuildControlhidNo();

            #line default
            #line hidden

            #line 34 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // hidNo, the last hidden field.
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden

            #line 47 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the heading, adds a rule and spacing, and opens the main table and its first
            // row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The completion caption.
            System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControllblCompletionDegree();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The bar's cell spans four columns, matching the other full-width rows.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line default
            #line hidden

            #line 54 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The progress wrapper with bar, percentage and total.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControldivPercent();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden

            #line 56 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the progress row and opens the title row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line default
            #line hidden

            #line 61 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The title caption.
            System.Web.UI.WebControls.Label @__ctrl9 = this.@__BuildControllblProjectTitle();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl9);

            #line default
            #line hidden

            #line 61 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line default
            #line hidden

            #line 65 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The title box.
            System.Web.UI.WebControls.TextBox @__ctrl10 = this.@__BuildControltxtProjectTitle();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl10);

            #line default
            #line hidden

            #line 65 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The title validator comes right after its box, so its error shows beside the field.
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl11 = this.@__BuildControlvalrProjectTitle();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl11);

            #line default
            #line hidden

            #line 67 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the title row and opens the department and leader row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line default
            #line hidden

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The department caption.
            System.Web.UI.WebControls.Label @__ctrl12 = this.@__BuildControllblDepartment();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl12);

            #line default
            #line hidden

            #line 70 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>"));

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The department drop-down.
            System.Web.UI.WebControls.DropDownList @__ctrl13 = this.@__BuildControldropDepartment();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl13);

            #line default
            #line hidden

            #line 71 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A spacer cell separates department from leader.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>"));

            #line default
            #line hidden

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The anchor holding the leader caption.
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl14 = this.@__BuildControllnkRecipient();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl14);

            #line default
            #line hidden

            #line 74 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>\r\n                        "));

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The visible leader box.
            System.Web.UI.WebControls.TextBox @__ctrl15 = this.@__BuildControltxtProjectLeader();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl15);

            #line default
            #line hidden

            #line 77 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The second leader box, checked by valrProjectLeader.
            System.Web.UI.WebControls.TextBox @__ctrl16 = this.@__BuildControltxtProjectLeaderHid();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl16);

            #line default
            #line hidden

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The leader validator, placed after both boxes.
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17 = this.@__BuildControlvalrProjectLeader();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl17);

            #line default
            #line hidden

            #line 79 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the co-department row with a top-aligned caption cell.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));

            #line default
            #line hidden

            #line 82 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The co-department caption.
            System.Web.UI.WebControls.Label @__ctrl18 = this.@__BuildControllblCoDepartments();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl18);

            #line default
            #line hidden

            #line 82 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The co-department text area.
            System.Web.UI.WebControls.TextBox @__ctrl19 = this.@__BuildControltxtCoDepartments();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl19);

            #line default
            #line hidden

            #line 86 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Its length validator.
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl20 = this.@__BuildControlvaleCoDepartments();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl20);

            #line default
            #line hidden

            #line 87 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the team-members row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));

            #line default
            #line hidden

            #line 90 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The team caption.
            System.Web.UI.WebControls.Label @__ctrl21 = this.@__BuildControllblProjectTeamMembers();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl21);

            #line default
            #line hidden

            #line 90 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The team text area.
            System.Web.UI.WebControls.TextBox @__ctrl22 = this.@__BuildControltxtProjectTeamMembers();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl22);

            #line default
            #line hidden

            #line 95 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Its length validator.
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl23 = this.@__BuildControlvaleProjectTeamMembers();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl23);

            #line default
            #line hidden

            #line 96 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the cycle row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line default
            #line hidden

            #line 99 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The cycle caption.
            System.Web.UI.WebControls.Label @__ctrl24 = this.@__BuildControllblProjectCycle();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl24);

            #line default
            #line hidden

            #line 99 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The start-date box.
            System.Web.UI.WebControls.TextBox @__ctrl25 = this.@__BuildControltxtStartDate();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl25);

            #line default
            #line hidden

            #line 103 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The start calendar, placed right after its target.
            AjaxControlToolkit.CalendarExtender @__ctrl26 = this.@__BuildControlCalendarExtenderStartTime();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl26);

            #line default
            #line hidden

            #line 105 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A dash separates the start and end dates.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        —\r\n                        "));

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The end-date box.
            System.Web.UI.WebControls.TextBox @__ctrl27 = this.@__BuildControltxtEndDate();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl27);

            #line default
            #line hidden

            #line 107 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        "));

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The end calendar.
            AjaxControlToolkit.CalendarExtender @__ctrl28 = this.@__BuildControlCalendarExtenderEndTime();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl28);

            #line default
            #line hidden

            #line 109 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the customer row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));

            #line default
            #line hidden

            #line 112 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The customer caption.
            System.Web.UI.WebControls.Label @__ctrl29 = this.@__BuildControllblCustomer();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl29);

            #line default
            #line hidden

            #line 112 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A nested table puts the list and the buttons side by side.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        <table>\r\n                            <tr>\r\n                                <td>"));

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The customer list.
            System.Web.UI.WebControls.ListBox @__ctrl30 = this.@__BuildControllstCustomer();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl30);

            #line default
            #line hidden

            #line 117 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The buttons cell is bottom-aligned beside the list.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td valign=\"bottom\">\r\n                                    <div class=\"buttons\">\r\n                                        "));

            #line default
            #line hidden

            #line 122 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The customer hidden field.
            System.Web.UI.WebControls.HiddenField @__ctrl31 = this.@__BuildControlhidCustomer();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl31);

            #line default
            #line hidden

            #line 122 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                        "));

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The select button, target of the popup.
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl32 = this.@__BuildControlbtnSelectCustomer();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl32);

            #line default
            #line hidden

            #line 124 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("<br /><br />                                        \r\n                                        "));

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The remove button.
            System.Web.UI.WebControls.Button @__ctrl33 = this.@__BuildControlbtnRemoveCustomer();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl33);

            #line default
            #line hidden

            #line 125 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    </div>\r\n                                    "));

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The popup extender, placed inside the customer cell. Its placement does not affect
            // where the popup appears, because the panel is positioned when it is shown.
            AjaxControlToolkit.ModalPopupExtender @__ctrl34 = this.@__BuildControlModalPopupExtender1();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl34);

            #line default
            #line hidden

            #line 126 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the customer table and opens the content row.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));

            #line default
            #line hidden

            #line 132 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The content caption.
            System.Web.UI.WebControls.Label @__ctrl35 = this.@__BuildControllblProjectContent();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl35);

            #line default
            #line hidden

            #line 132 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td colspan=\"4\">"));

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The content text area.
            System.Web.UI.WebControls.TextBox @__ctrl36 = this.@__BuildControltxtProjectContent();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl36);

            #line default
            #line hidden

            #line 135 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Opens the creator and modifier row.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line default
            #line hidden

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The creator caption.
            System.Web.UI.WebControls.Label @__ctrl37 = this.@__BuildControllblCreator();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl37);

            #line default
            #line hidden

            #line 138 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>"));

            #line default
            #line hidden

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The creator value label.
            System.Web.UI.WebControls.Label @__ctrl38 = this.@__BuildControlLblCreatorValue();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl38);

            #line default
            #line hidden

            #line 139 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // An empty cell separates the creator from the modifier.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));

            #line default
            #line hidden

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The modifier caption.
            System.Web.UI.WebControls.Label @__ctrl39 = this.@__BuildControllblModifier();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl39);

            #line default
            #line hidden

            #line 140 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>"));

            #line default
            #line hidden

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The modifier value label.
            System.Web.UI.WebControls.Label @__ctrl40 = this.@__BuildControllblModifierValue();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl40);

            #line default
            #line hidden

            #line 141 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the table and opens the action buttons div.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                "));

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The save button, the first in the row.
            System.Web.UI.WebControls.Button @__ctrl41 = this.@__BuildControlbtnSave();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl41);

            #line default
            #line hidden

            #line 147 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Add plan.
            System.Web.UI.WebControls.Button @__ctrl42 = this.@__BuildControlbtnAddProjectPlan();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl42);

            #line default
            #line hidden

            #line 148 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Adjust completion.
            System.Web.UI.WebControls.Button @__ctrl43 = this.@__BuildControlbtnAdjustDegree();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl43);

            #line default
            #line hidden

            #line 149 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // New log.
            System.Web.UI.WebControls.Button @__ctrl44 = this.@__BuildControlbtnNewProjectLog();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl44);

            #line default
            #line hidden

            #line 150 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Authorized user.
            System.Web.UI.WebControls.Button @__ctrl45 = this.@__BuildControlbtnAuthorizedUser();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl45);

            #line default
            #line hidden

            #line 151 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Progress.
            System.Web.UI.WebControls.Button @__ctrl46 = this.@__BuildControlbtnProjectProgress();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl46);

            #line default
            #line hidden

            #line 152 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The HTML delete button.
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl47 = this.@__BuildControlbtnDelete();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl47);

            #line default
            #line hidden

            #line 153 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The server delete button, the last in the row.
            System.Web.UI.WebControls.Button @__ctrl48 = this.@__BuildControlbtnDeleteTrue();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl48);

            #line default
            #line hidden

            #line 159 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the buttons div and opens the plan heading.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            </div>\r\n            <br /><br />\r\n            <h2>"));

            #line default
            #line hidden

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The plan heading label.
            System.Web.UI.WebControls.Label @__ctrl49 = this.@__BuildControllblProjectPlan();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl49);

            #line default
            #line hidden

            #line 167 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The plan grid inside the gridview3 wrapper.
            System.Web.UI.WebControls.GridView @__ctrl50 = this.@__BuildControlgridviewProjectPlan();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl50);

            #line default
            #line hidden

            #line 169 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("                            \r\n            </div>\r\n            <br />\r\n            <h2>"));

            #line default
            #line hidden

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The log heading label.
            System.Web.UI.WebControls.Label @__ctrl51 = this.@__BuildControllblProjectLog();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl51);

            #line default
            #line hidden

            #line 176 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The log grid with its template pager.
            System.Web.UI.WebControls.GridView @__ctrl52 = this.@__BuildControlgridviewCommon();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl52);

            #line default
            #line hidden

            #line 177 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the wrapper and the outer content div.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            </div>\r\n        </div>\r\n        "));

            #line default
            #line hidden

            #line 230 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The customer popup panel, a sibling of the content div inside the form.
            System.Web.UI.WebControls.Panel @__ctrl53 = this.@__BuildControlpnlCustomerList();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl53);

            #line default
            #line hidden

            #line 249 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A resource slice opening the staff block. The true flag marks it as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11249, 276, true));

            #line default
            #line hidden

            #line 252 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The staff caption.
            System.Web.UI.WebControls.Label @__ctrl54 = this.@__BuildControllblSelectStaff();

            #line default
            #line hidden

            #line 249 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl54);

            #line default
            #line hidden

            #line 253 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Another resource slice, between the two captions.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11525, 259, true));

            #line default
            #line hidden

            #line 253 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The by-department caption.
            System.Web.UI.WebControls.Label @__ctrl55 = this.@__BuildControllblSelectByDepartment();

            #line default
            #line hidden

            #line 253 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl55);

            #line default
            #line hidden

            #line 253 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the heading and opens a 272-pixel div with overflow auto for the tree.
            @__parser.AddParsedSubObject(new LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div style=\"height:272px; overflow:auto;\">\r\n                                "));

            #line default
            #line hidden

            #line 264 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The department tree.
            System.Web.UI.WebControls.TreeView @__ctrl56 = this.@__BuildControltvwDepartment();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl56);

            #line default
            #line hidden

            #line 285 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the tree's scrolling div and opens a padded div for the OK button.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            </div>                            \r\n                        </div>\r\n                        <div style=\"padding:5px;\">\r\n                            "));

            #line default
            #line hidden

            #line 292 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The OK button that closes the client alert.
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl57 = this.@__BuildControlbtnOK2();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl57);

            #line default
            #line hidden

            #line 296 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // A resource slice closing the staff block.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11784, 449, true));

            #line default
            #line hidden

            #line 296 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The ScriptManager, added after everything that uses it. Extenders look it up through
            // the page at run time.
            System.Web.UI.ScriptManager @__ctrl58 = this.@__BuildControlScriptManager1();

            #line default
            #line hidden

            #line 53 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The last server child of the form.
            @__parser.AddParsedSubObject(@__ctrl58);

            #line default
            #line hidden

            #line 298 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            @__parser.AddParsedSubObject(new LiteralControl("\r\n    "));

            #line default
            #line hidden
            // Returned to the tree builder, which places it inside the body.
            return @__ctrl;
        }

        /// <summary>
        /// Root builder, called once by FrameworkInitialize. It calls InitializeCulture before any
        /// control is created, then appends the doctype and the html opening tag, the head, the
        /// body opening tag with its onload script, form1 and the closing tags. The page object
        /// itself is the parent passed in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(departmentaffair_projectedit_aspx @__ctrl) {

            #line 1 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Runs before any child is built, so the culture settings are applied ahead of the
            // controls created below.
            this.InitializeCulture();

            #line default
            #line hidden
            // Children of the page are appended through its own parser accessor, in render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 1 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The doctype and the html opening tag are plain text written before the head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                    "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.or" +
                    "g/1999/xhtml\">\r\n"));

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The head with its title and stylesheets.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended right after the html tag.
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The body tag's onload attribute runs client script once the document has loaded.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n<body onload=\"evon_click();\">\r\n    "));

            #line default
            #line hidden

            #line 27 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // The form with all page content.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();

            #line default
            #line hidden

            #line 7 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Appended inside the body.
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden

            #line 304 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // Closes the body and html elements.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

            #line default
            #line hidden
        }

        /// <summary>
        /// Called by the page framework once per instance before the lifecycle events. The order
        /// matters. The base call comes first, then the string resource pointer, which the
        /// resource-backed literals in the tree read from, so building the tree before it would
        /// leave them nothing to read. Then come the tree, the file dependencies and request
        /// validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base implementation runs first so the page's own setup happens before any child
            // control is added.
            base.FrameworkInitialize();
            // Points the page at the static resource read by the first instance.
            this.SetStringResourcePointer(global::ASP.departmentaffair_projectedit_aspx.@__stringResource, 0);
            // The whole control tree hangs off this page instance.
            this.@__BuildControlTree(this);
            // The same wrapped list for every instance, built once in the constructor.
            this.AddWrappedFileDependencies(global::ASP.departmentaffair_projectedit_aspx.@__fileDependencies);

            #line 78 "ZENDERIX\DepartmentAffair\ProjectEdit.aspx"
            // ValidateInput flags Form, QueryString and Cookies for validation, so reading any of
            // them later throws HttpRequestValidationException if it holds markup the framework
            // flags as dangerous. It runs before the lifecycle loads posted values into controls.
            this.Request.ValidateInput();

            #line default
            #line hidden
        }

        /// <summary>
        /// Returns a fixed value that identifies this page type to the page framework, which uses
        /// it in view state handling. Nothing else in this class reads it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 454618561;
        }

        /// <summary>
        /// Delegates to the base implementation, which runs the full page lifecycle for the
        /// request. The override keeps this class's IHttpHandler implementation on the class
        /// itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
