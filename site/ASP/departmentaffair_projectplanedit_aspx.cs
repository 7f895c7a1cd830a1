/*
 * Builds the server-side control tree for the project plan edit page: a head with a title and five
 * stylesheet links, and a form holding a layout table of labels, text boxes, six hidden fields,
 * three validators, two calendar pop-ups, a grid, four buttons and a script manager. The class
 * derives from DepartmentAffair_ProjectPlanEdit, which declares the control fields assigned here
 * and the event handlers wired here. FrameworkInitialize drives the build. It first points the
 * page at the string resource loaded in the constructor. It then calls __BuildControlTree, which
 * calls one builder per tag and appends each result to its parent in markup order. Finally it
 * registers file dependencies and turns on request validation. The three static fields are shared
 * by every instance and are filled by a constructor that still finds __initialized false.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;


    
    #line 36 "..\..\DepartmentAffair\ProjectPlanEdit.aspx.cs"
    /// <summary>
    /// Combines the inherited page logic with IHttpHandler so the runtime can hand a request
    /// directly to an instance. This class declares none of the control fields or handlers it uses,
    /// so lblProjectPlanTitle, btnSave, checkPositiveInt, btnSave_Click and the rest must be
    /// members of the base class.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class departmentaffair_projectplanedit_aspx : global::DepartmentAffair_ProjectPlanEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the static setup in the constructor. While it is false, a new instance reads the
        /// string resource and builds the dependency list; once it is true, later instances skip
        /// that block and reuse both results.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the page's string resource as returned by ReadStringResource. FrameworkInitialize
        /// hands it to SetStringResourcePointer so the resource-based literal in the head can read
        /// its text from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths. It is built in the static block and added to
        /// each instance's dependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the page's app-relative location, fills the shared statics on the first pass, and
        /// raises the script timeout for this instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public departmentaffair_projectplanedit_aspx() {
            string[] dependencies;
            // Gives the instance its place in the application. The page uses this path as the base
            // for resolving relative URLs such as the stylesheet hrefs below.
            this.AppRelativeVirtualPath = "~/DepartmentAffair/ProjectPlanEdit.aspx";
            // Skipped once the flag is true. The values computed here depend only on this type and
            // two fixed paths, not on anything in the request.
            if ((global::ASP.departmentaffair_projectplanedit_aspx.@__initialized == false)) {
                global::ASP.departmentaffair_projectplanedit_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, the markup file and its code file, both as app-relative paths.
                // Adding a dependency means growing this array and filling the new slot.
                dependencies = new string[2];
                dependencies[0] = "~/DepartmentAffair/ProjectPlanEdit.aspx";
                dependencies[1] = "~/DepartmentAffair/ProjectPlanEdit.aspx.cs";
                // Converts the path list into the object form that AddWrappedFileDependencies
                // takes, so the conversion is not repeated in every instance.
                global::ASP.departmentaffair_projectplanedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both statics have been assigned.
                global::ASP.departmentaffair_projectplanedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 lets a request run for about 347
            // days (30000000 / 86400) before the runtime may end it. It sits outside the static
            // block because it applies to the current request's server object, not to the type.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates an empty title element. It renders empty unless Page.Title is set before
        /// rendering; that setting writes through the server head into this control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
            #line 5 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }

        /// <summary>
        /// First stylesheet link. The page lives at ~/DepartmentAffair/ProjectPlanEdit.aspx, so the
        /// relative href ../CSS/common.css climbs one folder in the browser and loads
        /// ~/CSS/common.css.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            #line 6 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // HtmlLink has no typed properties for type and rel, so both are written through
            // IAttributeAccessor and rendered as plain attributes after href.
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Second stylesheet, control.css, resolved the same way as common.css. Links render in the
        /// order they are added to the head, so for equally specific selectors its rules override
        /// those in common.css.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            #line 7 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/control.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Third stylesheet, gridview.css. Its ../ prefix works only while the page sits exactly
        /// one folder below the application root; a page at a deeper folder would resolve it to a
        /// different path.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            #line 8 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Fourth stylesheet, jquery.confirm.css. Like the other links, it is returned detached and
        /// takes effect only once __BuildControl__control2 adds it to the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            #line 9 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/jquery.confirm.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Fifth and last stylesheet, h2.css. Because it comes last, its rules win over all four
        /// earlier sheets on equal specificity; the form wraps its two section captions in h2
        /// elements.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            #line 10 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/h2.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Builds the server head: the title, the five links in cascade order, then a block of
        /// markup read from the string resource. Making the head a server control is what lets
        /// Page.Title and Page.Header reach it. The constructor argument is the tag name, not an
        /// ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            #line 4 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

            #line 5 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control3();

            #line default
            #line hidden
            // Children are attached through IParserAccessor, the same entry point the markup
            // parser uses. They appear in the head exactly in the order of these calls.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);

            #line 6 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.__BuildControl__control4();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl2);

            #line 7 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.__BuildControl__control5();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl3);

            #line 8 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.__BuildControl__control6();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl4);

            #line 9 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.__BuildControl__control7();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl5);

            #line 10 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.__BuildControl__control8();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl6);
            // Appends a literal whose text comes from the string resource rather than from code.
            // It relies on SetStringResourcePointer having already run, which FrameworkInitialize
            // does before building the tree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13538, 1525, false));
            return @__ctrl;
        }

        /// <summary>
        /// Caption label in the page heading. ApplyStyleSheetSkin runs before the ID and any other
        /// property is set, so a skin from the page's style sheet theme supplies defaults and every
        /// property assigned afterwards overrides them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectPlanTitle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 34 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 34 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // The inherited field is assigned first and then used through the local @__ctrl, so
            // the base class reading lblProjectPlanTitle sees this same instance.
            this.lblProjectPlanTitle = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectPlanTitle;

            #line 34 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            // No Text is assigned in this builder, so the label renders empty unless text is set
            // before rendering.
            @__ctrl.ID = "lblProjectPlanTitle";
            return @__ctrl;
        }

        /// <summary>
        /// Hidden field whose Value is written into the form and posted back with it, so a value
        /// set on one request returns on the next. There is no skin step here, unlike the labels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidProjectPlanID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 35 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 35 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidProjectPlanID = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidProjectPlanID;
            @__ctrl.ID = "hidProjectPlanID";
            return @__ctrl;
        }

        /// <summary>
        /// Second hidden field, with the same round trip. Its Value is a string as posted by the
        /// browser, so any numeric use of it needs parsing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidProjectID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 36 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 36 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidProjectID = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidProjectID;
            @__ctrl.ID = "hidProjectID";
            return @__ctrl;
        }

        /// <summary>
        /// Third hidden field, hidTitle, placed inside the heading markup like the other five.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 37 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 37 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidTitle = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidTitle;
            @__ctrl.ID = "hidTitle";
            return @__ctrl;
        }

        /// <summary>
        /// Hidden field hidMessage. No naming container sits between it and the page, so its
        /// rendered client id is simply hidMessage, which is how client script can find it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 38 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 38 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidMessage = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidMessage;
            @__ctrl.ID = "hidMessage";
            return @__ctrl;
        }

        /// <summary>
        /// Hidden field hidYes. Its Value goes to the browser and comes back unchanged unless
        /// client script or server code alters it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 39 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 39 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidYes = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidYes;
            @__ctrl.ID = "hidYes";
            return @__ctrl;
        }

        /// <summary>
        /// Last of the six hidden fields, placed just before the heading closes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;

            #line 40 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 40 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.hidNo = new System.Web.UI.WebControls.HiddenField();

            #line default
            #line hidden
            @__ctrl = this.hidNo;
            @__ctrl.ID = "hidNo";
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the first table row. It pairs with lblProjectTitleValue, whose cell spans
        /// the other four columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTitle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 51 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 51 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblProjectTitle = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectTitle;

            #line 51 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblProjectTitle";
            return @__ctrl;
        }

        /// <summary>
        /// Display-only value for the project title. A Label's text is not posted back as form
        /// data, so across postbacks it survives only through view state or by being set again.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTitleValue() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 52 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 52 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblProjectTitleValue = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectTitleValue;

            #line 52 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblProjectTitleValue";
            return @__ctrl;
        }

        /// <summary>
        /// Caption in the second row, the first of two caption and value pairs separated by a
        /// spacer cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 67 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 67 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblDepartment = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblDepartment;

            #line 67 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblDepartment";
            return @__ctrl;
        }

        /// <summary>
        /// Value label for the department. Like the other value labels, it is a read-only display,
        /// not an input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartmentValue() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 68 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 68 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblDepartmentValue = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblDepartmentValue;

            #line 68 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblDepartmentValue";
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the second pair in row two, placed after the spacer cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLeader() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 83 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 83 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblProjectLeader = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectLeader;

            #line 83 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblProjectLeader";
            return @__ctrl;
        }

        /// <summary>
        /// Value label for the leader, the fifth cell of row two. That row fills all five columns
        /// with separate cells and no colspan.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLeaderValue() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 84 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 84 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblProjectLeaderValue = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectLeaderValue;

            #line 84 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblProjectLeaderValue";
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the plan name row, whose input cell spans four columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPlanName() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 99 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 99 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblPlanName = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblPlanName;

            #line 99 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblPlanName";
            return @__ctrl;
        }

        /// <summary>
        /// Single-line input for the plan name. MaxLength 500 is rendered as a maxlength attribute,
        /// which the browser applies; the server control itself does not cut longer posted text.
        /// CssClass txtwxl is set after the skin step, so it replaces any skin class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPlanName() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 103 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 103 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtPlanName = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtPlanName;

            #line 103 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtPlanName";

            #line 103 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.MaxLength = 500;

            #line default
            #line hidden

            #line 103 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "txtwxl";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Fails when txtPlanName is empty after trimming, so an input of only spaces also fails.
        /// ControlToValidate names the box by ID string, so renaming the text box without updating
        /// this value makes validation throw.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrPlanName() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.valrPlanName = new System.Web.UI.WebControls.RequiredFieldValidator();

            #line default
            #line hidden
            @__ctrl = this.valrPlanName;

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "valrPlanName";

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // Dynamic display takes no layout space until the validator fails. The redtext class
            // styles its output.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

            #line default
            #line hidden

            #line 111 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ControlToValidate = "txtPlanName";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the plan number input in the fourth row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPlanNo() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 115 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 115 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblPlanNo = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblPlanNo;

            #line 115 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblPlanNo";
            return @__ctrl;
        }

        /// <summary>
        /// Plan number input. The browser stops at 4 characters, so typing 12345 leaves 1234, and
        /// the largest plain positive integer it can hold is 9999. No CssClass is set, so its look
        /// comes only from the skin and the stylesheets. Its two validators sit in the next table
        /// row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPlanNo() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 119 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 119 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtPlanNo = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtPlanNo;

            #line 119 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtPlanNo";

            #line 119 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.MaxLength = 4;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the person-in-charge input that closes the fourth row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPersonInCharge() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 124 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 124 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblPersonInCharge = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblPersonInCharge;

            #line 124 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblPersonInCharge";
            return @__ctrl;
        }

        /// <summary>
        /// Free-text person in charge, limited to 500 characters by the browser. No validator built
        /// here targets it, so an empty value passes validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPersonInCharge() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 128 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 128 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtPersonInCharge = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtPersonInCharge;

            #line 128 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtPersonInCharge";

            #line 128 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.MaxLength = 500;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Required check for txtPlanNo, rendered one row below the input. ControlToValidate
        /// resolves by ID within the page, not by table position, so where it sits in the markup
        /// does not change which box it checks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrPlanNo() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.valrPlanNo = new System.Web.UI.WebControls.RequiredFieldValidator();

            #line default
            #line hidden
            @__ctrl = this.valrPlanNo;

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "valrPlanNo";

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

            #line default
            #line hidden

            #line 136 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ControlToValidate = "txtPlanNo";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Custom check that runs checkPositiveInt on the server only. With no client function, a
        /// bad plan number is reported only after a postback. No ControlToValidate is set, so the
        /// handler's args.Value arrives empty and the handler runs even when the box is blank; a
        /// blank box also fails valrPlanNo.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxPlanNo() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.valxPlanNo = new System.Web.UI.WebControls.CustomValidator();

            #line default
            #line hidden
            @__ctrl = this.valxPlanNo;

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "valxPlanNo";

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "redtext";

            #line default
            #line hidden

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;

            #line default
            #line hidden

            #line 140 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // Added with +=, so checkPositiveInt runs during Page.Validate, before the Click
            // handler of any validating button that posted back.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkPositiveInt);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the date range row. Its cell holds the start box, a dash, the end box and
        /// the two calendars.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPlanCycle() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 145 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 145 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblPlanCycle = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblPlanCycle;

            #line 145 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblPlanCycle";
            return @__ctrl;
        }

        /// <summary>
        /// Start date box. Its only styling is the class txtreadonly; the ReadOnly property keeps
        /// its default, so the box stays editable and its posted text is loaded on postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStartDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 150 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 150 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtStartDate = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtStartDate;

            #line 150 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtStartDate";

            #line 150 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "txtreadonly";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Attaches a pop-up calendar to txtStartDate by ID string. Picking a date writes it as
        /// text into that box, in the extender's default format because no format is set here. It
        /// needs the ScriptManager built near the end of the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderStartTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;

            #line 153 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 153 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.CalendarExtenderStartTime = new AjaxControlToolkit.CalendarExtender();

            #line default
            #line hidden
            @__ctrl = this.CalendarExtenderStartTime;

            #line 153 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "CalendarExtenderStartTime";

            #line 153 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.TargetControlID = "txtStartDate";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// End date box after the dash, set up like the start box. Its value is posted as plain
        /// text, so server code must parse it to use it as a date.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 162 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 162 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtEndDate = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtEndDate;

            #line 162 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtEndDate";

            #line 162 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "txtreadonly";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Calendar for txtEndDate. The two extenders are configured independently, so choosing a
        /// start date does not limit the dates offered for the end.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderEndTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;

            #line 165 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 165 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.CalendarExtenderEndTime = new AjaxControlToolkit.CalendarExtender();

            #line default
            #line hidden
            @__ctrl = this.CalendarExtenderEndTime;

            #line 165 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "CalendarExtenderEndTime";

            #line 165 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.TargetControlID = "txtEndDate";

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the content area. Its cell is top-aligned, so it lines up with the first
        /// line of the ten-row box beside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPlanContent() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 174 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 174 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblPlanContent = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblPlanContent;

            #line 174 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblPlanContent";
            return @__ctrl;
        }

        /// <summary>
        /// Multi-line content box, rendered as a textarea 70 columns wide and 10 rows high. No
        /// MaxLength is set, and in this mode the browser would not apply one anyway.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPlanContent() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            #line 178 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 178 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.txtPlanContent = new System.Web.UI.WebControls.TextBox();

            #line default
            #line hidden
            @__ctrl = this.txtPlanContent;

            #line 178 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "txtPlanContent";
            // TextMode is set before Columns and Rows; in multi-line mode those two become the
            // textarea's cols and rows attributes.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

            #line 178 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Columns = 70;

            #line default
            #line hidden

            #line 179 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Rows = 10;

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Caption placed in the second h2, heading the grid section below the table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectPlan() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 203 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 203 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.lblProjectPlan = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            @__ctrl = this.lblProjectPlan;

            #line 203 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "lblProjectPlan";
            return @__ctrl;
        }

        /// <summary>
        /// Grid for the plan list. AutoGenerateColumns is false and this builder adds nothing to
        /// Columns, so the grid shows only columns added before data binding. AllowSorting turns
        /// the header text into postback links for columns that carry a SortExpression.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewProjectPlan() {
            System.Web.UI.WebControls.GridView @__ctrl;

            #line 210 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 210 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.gridviewProjectPlan = new System.Web.UI.WebControls.GridView();

            #line default
            #line hidden
            @__ctrl = this.gridviewProjectPlan;

            #line 210 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            @__ctrl.ID = "gridviewProjectPlan";
            @__ctrl.AutoGenerateColumns = false;

            #line 210 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // A zero-pixel border replaces any border width a skin set, because it is assigned
            // after ApplyStyleSheetSkin.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0.0, System.Web.UI.WebControls.UnitType.Pixel);

            #line default
            #line hidden

            #line 213 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // Sorting requires header clicks to post back, so this setting has effect only
            // together with sortable columns.
            @__ctrl.AllowSorting = true;

            #line default
            #line hidden

            #line 220 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // RowDataBound fires once for each row created during DataBind, including header and
            // footer rows, so the handler has to check RowType before reading data items.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewProjectPlan_RowDataBound);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Submit button that leaves CausesValidation at true, so a click runs the three validators
        /// built here. If the two required validators fail in the browser, the post is stopped. On
        /// the server, Click still fires after validation, so btnSave_Click learns the outcome only
        /// from Page.IsValid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            #line 241 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            
            #line 241 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.btnSave = new System.Web.UI.WebControls.Button();
            
            #line default
            #line hidden
            @__ctrl = this.btnSave;
            
            #line 241 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "btnSave";
            
            #line 241 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 241 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // The handler is bound by method reference, so renaming btnSave_Click in the base
            // class breaks compilation here rather than failing silently.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Plain HTML input with class delete regular. It has no server event, and as type button
        /// it does not submit the form by itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnDelete() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;

            #line 242 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 242 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.btnDelete = new System.Web.UI.HtmlControls.HtmlInputButton();

            #line default
            #line hidden
            @__ctrl = this.btnDelete;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");

            #line 242 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            // Value is empty, so the button shows no caption text of its own.
            @__ctrl.Value = "";

            #line default
            #line hidden
            @__ctrl.ID = "btnDelete";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");
            return @__ctrl;
        }

        /// <summary>
        /// Server button that runs btnDelete_Click on postback. CausesValidation is false, so an
        /// empty plan name or number does not block it. Unlike the other server buttons, it gets no
        /// CssClass here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDeleteTrue() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            #line 243 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            
            #line 243 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.btnDeleteTrue = new System.Web.UI.WebControls.Button();
            
            #line default
            #line hidden
            @__ctrl = this.btnDeleteTrue;
            
            #line 243 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "btnDeleteTrue";
            
            #line 243 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 243 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnDelete_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Posts back to btnReturn_Click without running validation, so leaving the page works even
        /// when the inputs are empty or invalid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReturn() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.btnReturn = new System.Web.UI.WebControls.Button();
            
            #line default
            #line hidden
            @__ctrl = this.btnReturn;
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "btnReturn";
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 245 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnReturn_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Script manager for the page's AJAX features. The calendar extenders need one on the page
        /// and look it up when they prepare to render, so it can come after them in the form. A
        /// page may hold only one ScriptManager.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            
            #line 274 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            
            #line default
            #line hidden
            
            #line 274 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.ScriptManager1 = new System.Web.UI.ScriptManager();
            
            #line default
            #line hidden
            @__ctrl = this.ScriptManager1;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the server form and everything in it, in document order: a heading with the title
        /// label and six hidden fields, a five-column table of labels, inputs, validators and date
        /// pickers, a grid section, a row of four buttons, and the script manager. Literal controls
        /// carry the HTML between server controls word for word, so a layout change means editing
        /// those strings in step with the builder calls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;

            #line 276 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"

            #line default
            #line hidden

            #line 276 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            this.form1 = new System.Web.UI.HtmlControls.HtmlForm();

            #line default
            #line hidden
            @__ctrl = this.form1;
            @__ctrl.ID = "form1";
            // Each AddParsedSubObject call places a child in form1's Controls, and the form
            // renders its children in that order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                "));

            #line 278 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblProjectPlanTitle();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 279 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl2 = this.__BuildControlhidProjectPlanID();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 280 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl3 = this.__BuildControlhidProjectID();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 281 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl4 = this.__BuildControlhidTitle();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 282 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl5 = this.__BuildControlhidMessage();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 283 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl6 = this.__BuildControlhidYes();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 284 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl7 = this.__BuildControlhidNo();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl7);
            // Closes the heading and opens the layout table. Every row after this adds up to five
            // cells, either a caption plus colspan=4 or five separate cells.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));

            #line 291 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl8 = this.__BuildControllblProjectTitle();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">"));

            #line 292 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl9 = this.__BuildControllblProjectTitleValue();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line 295 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl10 = this.__BuildControllblDepartment();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));

            #line 296 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl11 = this.__BuildControllblDepartmentValue();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>"));

            #line 298 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl12 = this.__BuildControllblProjectLeader();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));

            #line 299 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl13 = this.__BuildControllblProjectLeaderValue();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line 303 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl14 = this.__BuildControllblPlanName();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line 305 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl15 = this.__BuildControltxtPlanName();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line 306 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16 = this.__BuildControlvalrPlanName();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line 310 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl17 = this.__BuildControllblPlanNo();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));

            #line 311 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl18 = this.__BuildControltxtPlanNo();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl18);
            // An empty cell separates the plan number pair from the person-in-charge pair,
            // matching the spacer cell in the department row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));

            #line 313 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl19 = this.__BuildControllblPersonInCharge();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));

            #line 314 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl20 = this.__BuildControltxtPersonInCharge();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl20);
            // The plan number validators get their own row under an empty first cell, so their
            // messages line up under the inputs rather than beside the caption.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td />\r\n                    <td colspan=\"4\">\r\n                        "));

            #line 318 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl21 = this.__BuildControlvalrPlanNo();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line 319 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.CustomValidator @__ctrl22 = this.__BuildControlvalxPlanNo();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));

            #line 322 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl23 = this.__BuildControllblPlanCycle();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));

            #line 324 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl24 = this.__BuildControltxtStartDate();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line 325 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            AjaxControlToolkit.CalendarExtender @__ctrl25 = this.__BuildControlCalendarExtenderStartTime();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl25);
            // A dash written as literal text separates the start and end date boxes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        —\r\n                        "));

            #line 327 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl26 = this.__BuildControltxtEndDate();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            #line 328 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            AjaxControlToolkit.CalendarExtender @__ctrl27 = this.__BuildControlCalendarExtenderEndTime();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));

            #line 331 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl28 = this.__BuildControllblPlanContent();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">"));

            #line 332 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.TextBox @__ctrl29 = this.__BuildControltxtPlanContent();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <h2>"));

            #line 335 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl30 = this.__BuildControllblProjectPlan();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));

            #line 337 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.GridView @__ctrl31 = this.__BuildControlgridviewProjectPlan();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl31);
            // The spaces before the closing div belong to the literal and only add whitespace to
            // the output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                            \r\n            </div>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                "));

            #line 341 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Button @__ctrl32 = this.__BuildControlbtnSave();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 342 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl33 = this.__BuildControlbtnDelete();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 343 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Button @__ctrl34 = this.__BuildControlbtnDeleteTrue();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            #line 344 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.WebControls.Button @__ctrl35 = this.__BuildControlbtnReturn();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl35);
            // The script manager goes after the content but still inside the form, because a
            // ScriptManager must sit within a server form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>        \r\n        "));

            #line 347 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.ScriptManager @__ctrl36 = this.__BuildControlScriptManager1();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Top-level builder. It sets the culture, then appends to the page the doctype and opening
        /// html tag, the head, the body opening, the form and the closing tags; everything a
        /// request renders hangs from the controls added here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.departmentaffair_projectplanedit_aspx @__ctrl) {
            // The culture is set before any control is created, so anything built below that
            // depends on the current culture sees the page's setting.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

<html xmlns=""http://www.w3.org/1999/xhtml"">
"));

            #line 3 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControl__control2();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body is plain markup, not a server control; at this level only the head and the
            // form are server controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));

            #line 267 "..\..\DepartmentAffair\ProjectPlanEdit.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlform1();

            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        /// <summary>
        /// Runs early in the request, before Init. The order matters: the string resource pointer
        /// must be set before the tree is built, because the head's resource literal reads from it,
        /// and the dependencies are added once the tree exists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.departmentaffair_projectplanedit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.departmentaffair_projectplanedit_aspx.@__fileDependencies);
            // Turns on request validation for this page. Later reads of form fields, the query
            // string or cookies throw HttpRequestValidationException when a value looks like
            // markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value, so every instance of this page type reports the same hash. The
        /// page framework uses it when checking that posted view state belongs to this page type,
        /// so it must stay stable for postbacks to be accepted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1576585874;
        }

        /// <summary>
        /// IHttpHandler entry point. The base implementation runs the whole page life cycle for the
        /// given context, including FrameworkInitialize and the event handlers wired above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
