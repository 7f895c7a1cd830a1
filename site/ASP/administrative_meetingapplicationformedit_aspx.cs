/*
 * Builds, once per request, the server-side control tree for a form that edits and audits a
 * meeting application. Each builder method creates one control, stores it in the matching field of
 * the base page class, sets its properties and attaches its event handlers, then returns it to its
 * caller. __BuildControl__control2 fills the head and __BuildControlform1 fills the form: each
 * calls the builders in render order and puts literal markup between them. __BuildControlTree
 * wraps both in the doctype and body markup. FrameworkInitialize runs that build after pointing
 * the page at a string resource, which the resource-based literals slice by offset and length. The
 * static fields cache that resource and the file dependency list; the first instance constructed
 * fills them and every later instance shares them.
 */
#pragma warning disable 1591

namespace ASP
{
    
    
    /// <summary>
    ///administrative_meetingapplicationformedit_aspx 的类。
    ///</summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class administrative_meetingapplicationformedit_aspx : global::Administrative_MeetingApplicationFormEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first constructed instance has loaded the shared string resource
        /// and dependency list. Every later constructor sees true and skips that block, so the two
        /// statics below are filled once and then only read.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the text block returned by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer so each CreateResourceBasedLiteralControl call can take its
        /// markup from this block by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the page's two source paths, built in the constructor.
        /// FrameworkInitialize attaches it to each instance with AddWrappedFileDependencies, so a
        /// change to either listed file causes ASP.NET to rebuild the page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        ///administrative_meetingapplicationformedit_aspx 构造函数。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public administrative_meetingapplicationformedit_aspx() {
            // Local array, filled only inside the first-time block below and then handed to
            // GetWrappedFileDependencies.
            string[] dependencies;
            // Set on every instance, outside the static check, because each page object needs its
            // own app-relative path. It is used to resolve relative references such as the ../CSS
            // links against the Administrative folder.
            this.AppRelativeVirtualPath = "~/Administrative/MeetingApplicationFormEdit.aspx";
            // Only the first constructed instance passes this test. The flag is set at the end of
            // the block, after both statics have their values.
            if ((global::ASP.administrative_meetingapplicationformedit_aspx.@__initialized == false)) {
                // Loads the page's embedded string resource. Offsets passed later to
                // CreateResourceBasedLiteralControl, such as 9343, 18072, 18385 and 18644, index
                // into this block.
                global::ASP.administrative_meetingapplicationformedit_aspx.@__stringResource = this.ReadStringResource();
                // Two entries: the markup file and its code-behind file, both given as
                // app-relative paths starting with ~.
                dependencies = new string[2];
                dependencies[0] = "~/Administrative/MeetingApplicationFormEdit.aspx";
                dependencies[1] = "~/Administrative/MeetingApplicationFormEdit.aspx.cs";
                // Converts the plain path array into the wrapped object that
                // AddWrappedFileDependencies accepts. Doing it here means the conversion runs once
                // and all instances share the result.
                global::ASP.administrative_meetingapplicationformedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so the flag turns true only after both statics have been assigned in
                // this block.
                global::ASP.administrative_meetingapplicationformedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows about 347 days per request (30000000
            // / 86400 ≈ 347.2). ASP.NET honours it only when debug compilation is off. It is set
            // again by each new instance, for the request that created it.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        ///BuildControl__control3 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            // Returns an empty title element with no text. Code that sets the page title later can
            // fill it, because it sits inside the server-side head built by
            // __BuildControl__control2.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }

        /// <summary>
        ///BuildControl__control4 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            // The five link builders, control4 to control8, share one pattern: a new HtmlLink with
            // an href and with type and rel attributes. Each is returned to
            // __BuildControl__control2, which adds the links to the head in call order.
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // The href is relative. The page lives at
            // ~/Administrative/MeetingApplicationFormEdit.aspx, so ../CSS/jquery.confirm.css
            // points one level up, to ~/CSS/jquery.confirm.css.
            @__ctrl.Href = "../CSS/jquery.confirm.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            // The caller, not this method, places the link in the head. The order of the calls in
            // __BuildControl__control2 sets the order of the link tags, and so which stylesheet
            // wins when two rules have equal specificity.
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control5 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Resolves the same way as the first link, to ~/CSS/common.css. It is the second
            // stylesheet in the head, so on equal specificity its rules override those of
            // jquery.confirm.css.
            @__ctrl.Href = "../CSS/common.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control6 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Third stylesheet in the head. Later links can override its rules where selectors
            // have equal specificity.
            @__ctrl.Href = "../CSS/h2.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control7 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Fourth stylesheet, added after h2.css and before jquery.treeview.css.
            @__ctrl.Href = "../CSS/gridview.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control8 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // rel is written in lowercase here, while the other four links use Stylesheet. HTML
            // compares rel values without regard to case, so all five links load as stylesheets.
            @__ctrl.Href = "../CSS/jquery.treeview.css";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control2 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            // Builds the server-side head. The title goes in first, then the five stylesheet
            // links, then one literal block cut from the string resource.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            // The "head" tag name makes this an HtmlHead, which the page exposes as Page.Header.
            // Features such as the TreeView's HoverNodeStyle register their style rules through
            // that server-side head.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            // AddParsedSubObject through IParserAccessor appends each child at the end. The head
            // therefore renders its children exactly in the order of the calls below.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The title is added before any link, so it renders as the first element in the head.
            __parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink __ctrl4 = this.__BuildControl__control6();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink __ctrl5 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink __ctrl6 = this.__BuildControl__control8();
            __parser.AddParsedSubObject(__ctrl6);
            
            // Appends 8729 characters of the string resource, starting at offset 9343, as a single
            // literal. It ends at 9343 + 8729 = 18072, exactly where the first resource literal
            // inside the form begins, so both ranges must match the loaded resource. The false
            // flag marks this text as not limited to ASCII.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9343, 8729, false));
            // Returned to __BuildControlTree, which places the head right after the doctype and
            // html opening literal and before the body.
            return @__ctrl;
        }

        /// <summary>
        ///BuildControl__control9 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            
            // Parent nodes, meaning nodes that have children, render without bold text in the
            // department tree.
            @__ctrl.Font.Bold = false;
        }
        
        /// <summary>
        ///BuildControl__control10 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(System.Web.UI.WebControls.Style @__ctrl) {
            
            // Used while the pointer is over a node: underlined text in the color with red 85,
            // green 85 and blue 221 at full alpha.
            @__ctrl.Font.Underline = true;
            
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(85, 85, 221);
        }
        
        /// <summary>
        ///BuildControl__control11 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            
            // The selected node gets the same underline and color as the hover style, so a
            // selected node looks like a hovered one. Its padding is set to zero in both
            // directions.
            @__ctrl.Font.Underline = true;
            
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(85, 85, 221);
            
            // The TreeView merges the selected style over NodeStyle. This zero horizontal padding
            // therefore replaces the 5 pixels from control12, but only for the selected node.
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);

            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        ///BuildControl__control12 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            
            // Base look for every node: black text, 5 pixels of horizontal padding, no vertical
            // padding and no extra space between nodes. The parent, hover and selected styles are
            // merged on top of this.
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Pixel);

            @__ctrl.NodeSpacing = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);

            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        ///BuildControltvwDepartment 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TreeView __BuildControltvwDepartment() {
            // Builds the department tree for the staff picker. No nodes are declared here, so the
            // tree starts empty and any nodes it shows are added at run time.
            System.Web.UI.WebControls.TreeView @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TreeView();
            
            // Assigned to the page field before any property is set, so the field refers to the
            // same object that later ends up in the form.
            this.tvwDepartment = @__ctrl;

            // Applies the stylesheet theme's skin first, so every value set below overrides what a
            // skin provided. Moving this call after the settings would let skin values take
            // precedence instead.
            @__ctrl.ApplyStyleSheetSkin(this);
            // Other code and markup find the tree by this ID, so changing it here breaks those
            // lookups.
            @__ctrl.ID = "tvwDepartment";
            
            @__ctrl.CssClass = "usertree";
            
            // Uses the built-in arrow images for expanding and collapsing nodes.
            @__ctrl.ImageSet = System.Web.UI.WebControls.TreeViewImageSet.Arrows;
            
            // No checkboxes are rendered. A department is picked by selecting a node, and the
            // selected style from control11 is what marks the choice.
            @__ctrl.ShowCheckBoxes = System.Web.UI.WebControls.TreeNodeTypes.None;
            
            // The style helpers change the style objects the tree already owns, in place, rather
            // than replacing them. ParentNodeStyle, HoverNodeStyle, SelectedNodeStyle and
            // NodeStyle each get one helper.
            this.__BuildControl__control9(@__ctrl.ParentNodeStyle);

            this.__BuildControl__control10(@__ctrl.HoverNodeStyle);

            this.__BuildControl__control11(@__ctrl.SelectedNodeStyle);

            this.__BuildControl__control12(@__ctrl.NodeStyle);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlgridviewWorkgroup 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlgridviewWorkgroup() {
            // Builds the workgroup grid shown in the staff picker below the department tree.
            System.Web.UI.WebControls.GridView @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.GridView();
            
            this.gridviewWorkgroup = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewWorkgroup";
            
            // With automatic columns off, only columns added at run time are rendered. This
            // builder declares none, so a bound data source on its own produces no data cells.
            @__ctrl.AutoGenerateColumns = false;
            
            // Zero-pixel border on the grid table.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            
            // gridviewWorkgroup_RowDataBound on the base page runs once for each row as it is
            // bound, including header and footer rows. Page code can adjust each row there after
            // its data is in place.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(gridviewWorkgroup_RowDataBound);

            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMeetingAppEditTitle 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingAppEditTitle() {
            // Heading label inside the h2 at the top of the form. No text is set here, so it shows
            // whatever run-time code assigns.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingAppEditTitle = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingAppEditTitle";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhidMeetingRoomID 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidMeetingRoomID() {
            // Hidden fields render as hidden inputs whose values post back with the form, so page
            // script and server code can pass values through them. There is no ApplyStyleSheetSkin
            // call, because HiddenField does not take part in themes.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidMeetingRoomID = @__ctrl;

            @__ctrl.ID = "hidMeetingRoomID";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhidMeetingApplicationID 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidMeetingApplicationID() {
            // Keeps its value in the posted form rather than only in view state, so client script
            // can read it and change it before a postback.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidMeetingApplicationID = @__ctrl;

            @__ctrl.ID = "hidMeetingApplicationID";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhidTitle 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidTitle() {
            // First of the five hidden fields hidTitle, hidMessage, hidYes, hidNo and hidWin,
            // placed together inside the top h2. Nothing here gives them a value, so each starts
            // empty.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidTitle = @__ctrl;

            @__ctrl.ID = "hidTitle";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhidMessage 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidMessage() {
            // Same pattern as hidTitle: an empty hidden input with a fixed ID, found by that ID
            // from script and from server code.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidMessage = @__ctrl;

            @__ctrl.ID = "hidMessage";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhidYes 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidYes() {
            // Starts empty like the other hidden fields; its value comes from run-time code or
            // from what the browser posts back.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidYes = @__ctrl;

            @__ctrl.ID = "hidYes";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControlhidNo 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidNo() {
            // Placed after hidYes inside the heading. Hidden inputs add no visible content there.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidNo = @__ctrl;

            @__ctrl.ID = "hidNo";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControlhidWin 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidWin() {
            // Last hidden field in the heading. The literal that follows closes the h2 and opens
            // the table.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            
            this.hidWin = @__ctrl;

            @__ctrl.ID = "hidWin";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControllblAuditResults 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuditResults() {
            // Caption for the audit result row, the first row of the table; lblAuditResultsValue
            // beside it shows the value.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblAuditResults = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditResults";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControllblAuditResultsValue 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuditResultsValue() {
            // Shows the audit result in the second cell of the first row. Both the caption and the
            // value start with no text.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblAuditResultsValue = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditResultsValue";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControllblMeetingName 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingName() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingName = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingName";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtMeetingName 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMeetingName() {
            // Meeting name box, checked by valrMeetingName.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtMeetingName = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMeetingName";
            
            // For this single-line box, MaxLength renders as the input's maxlength attribute,
            // which limits typing in the browser to 250 characters. The validator only checks that
            // something was entered.
            @__ctrl.MaxLength = 250;
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControlvalrMeetingName 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlvalrMeetingName() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            
            // Fails when the control's value, trimmed of leading and trailing spaces, equals
            // InitialValue, which is empty by default. Input made only of spaces therefore counts
            // as missing.
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            
            this.valrMeetingName = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrMeetingName";
            
            // Uses the same redtext class as the asterisk rendered next to the name box.
            @__ctrl.CssClass = "redtext";
            
            // Dynamic display takes up no layout space until the check fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            // Looked up by ID within the same naming container, the form. Renaming txtMeetingName
            // without changing this string makes the validator throw when it looks for the
            // control.
            @__ctrl.ControlToValidate = "txtMeetingName";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMeetingTheme 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingTheme() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingTheme = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingTheme";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtMeetingTheme 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMeetingTheme() {
            // Theme text box on the row below the meeting name, with no validator attached.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtMeetingTheme = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMeetingTheme";
            
            // Limits typing in the browser to 250 characters; no server-side check of the length
            // is set up for this field.
            @__ctrl.MaxLength = 250;
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMeetingRoom 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingRoom() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingRoom = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingRoom";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropMeetingRoom 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropMeetingRoom() {
            // Meeting room list. It has no items here, so anything it lists is added at run time.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropMeetingRoom = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMeetingRoom";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMeetingStaff 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingStaff() {
            // Staff caption label, built only when __BuildControlA1 calls this method, so it ends
            // up inside the anchor rather than directly in the form.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingStaff = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingStaff";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlA1 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlA1() {
            // Builds a clickable caption for the staff row that runs a script function instead of
            // navigating.
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            
            this.A1 = @__ctrl;

            // The javascript: href calls the page script function EV_modeAlert with the argument
            // 'envon' and leaves the current page in place.
            @__ctrl.HRef = "javascript:EV_modeAlert(\'envon\')";
            
            @__ctrl.ID = "A1";
            // The staff label is built here and added as the anchor's only child, so the label's
            // text becomes the link text.
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblMeetingStaff();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControldivAddressee 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAddressee() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            // An HtmlGenericControl with the tag name div renders a plain div that carries the
            // attributes set below.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            this.divAddressee = @__ctrl;

            // tabindex 0, set below, makes the div focusable so it can receive the keydown event
            // that calls deladd('addressee1'). Without it, key presses would not reach this div.
            @__ctrl.ID = "divAddressee";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "userlist_box");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "deladd(\'addressee1\')");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("tabindex", "0");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtAddressee 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtAddressee() {
            // Sits inside a div with the class divhidden in the form markup. Its text starts empty
            // and its width is 400 pixels.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtAddressee = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAddressee";
            
            @__ctrl.Text = "";
            
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400, System.Web.UI.WebControls.UnitType.Pixel);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtToMember 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtToMember() {
            // Second box in the same divhidden wrapper. Its text starts empty and its width is 600
            // pixels.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtToMember = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtToMember";
            
            @__ctrl.Text = "";
            
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(600, System.Web.UI.WebControls.UnitType.Pixel);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblExternalStaff 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblExternalStaff() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblExternalStaff = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblExternalStaff";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtExternalStaff 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtExternalStaff() {
            // Multi-line box three rows high and 45 columns wide. No length limit or validator is
            // set for it.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtExternalStaff = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtExternalStaff";
            
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            
            @__ctrl.Rows = 3;
            
            @__ctrl.Columns = 45;
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblStartTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblStartTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblStartTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStartTime";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtStartTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtStartTime() {
            // Date box for the start time. The start moment is entered across three controls: this
            // box, dropHour and dropMinute.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtStartTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtStartTime";
            
            // 90 pixels wide.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90, System.Web.UI.WebControls.UnitType.Pixel);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlCalendarExtenderStartTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender __BuildControlCalendarExtenderStartTime() {
            // Attaches a popup calendar to the start date box. The extender depends on
            // ScriptManager1, which the same form contains.
            AjaxControlToolkit.CalendarExtender @__ctrl;
            
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            
            this.CalendarExtenderStartTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderStartTime";
            
            // Must match the text box's ID exactly. The extender finds its target by this string,
            // so renaming txtStartTime means changing it here as well.
            @__ctrl.TargetControlID = "txtStartTime";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropHour 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropHour() {
            // Hour list for the start time. It has no items here, so its choices are added at run
            // time.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropHour = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropHour";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblHour 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblHour() {
            // Label that follows the hour list; the literal markup around it adds only whitespace.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblHour = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHour";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropMinute 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropMinute() {
            // Minute list for the start time. Like dropHour, it starts empty.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropMinute = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMinute";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMinute 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMinute() {
            // Label that follows the minute list and ends the start-time row.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMinute = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMinute";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblEndTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblEndTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblEndTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndTime";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtEndTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtEndTime() {
            // Date box for the end time, paired with dropHour2 and dropMinute2 the same way the
            // start time is paired with its lists.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtEndTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndTime";
            
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90, System.Web.UI.WebControls.UnitType.Pixel);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlCalendarExtenderEndTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender __BuildControlCalendarExtenderEndTime() {
            // Popup calendar for the end date, set up the same way as the start calendar.
            AjaxControlToolkit.CalendarExtender @__ctrl;
            
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            
            this.CalendarExtenderEndTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderEndTime";
            
            // Must match txtEndTime's ID exactly, just as the start calendar's target must match
            // txtStartTime.
            @__ctrl.TargetControlID = "txtEndTime";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropHour2 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropHour2() {
            // End-time counterpart of dropHour. It has no items here.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropHour2 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropHour2";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblHour2 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblHour2() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblHour2 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHour2";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropMinute2 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropMinute2() {
            // End-time counterpart of dropMinute. It has no items here.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropMinute2 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMinute2";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControllblMinute2 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMinute2() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMinute2 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMinute2";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblMeetingDescription 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMeetingDescription() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblMeetingDescription = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMeetingDescription";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtRemarks 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtRemarks() {
            // Multi-line box, three rows by 45 columns, shown beside lblMeetingDescription in a
            // cell whose label is aligned to the top.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtRemarks = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtRemarks";
            
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            
            @__ctrl.Rows = 3;
            
            @__ctrl.Columns = 45;
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblApplicant 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblApplicant() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblApplicant = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblApplicant";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblApplicantValue 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblApplicantValue() {
            // Shows the applicant next to lblApplicant. No text is set here.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblApplicantValue = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblApplicantValue";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblAuditOpinion 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuditOpinion() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblAuditOpinion = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditOpinion";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldropAuditOpinion 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControldropAuditOpinion() {
            // List for the audit opinion. It has no items here, and valcAudit, placed right after
            // it, is the only validator next to it.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            this.dropAuditOpinion = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropAuditOpinion";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlvalcAudit 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator __BuildControlvalcAudit() {
            // Custom validator whose verdict comes from the base page's isAuditValid handler.
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            
            this.valcAudit = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valcAudit";
            
            // Same redtext class as the other validators, so all failure messages share one look.
            @__ctrl.CssClass = "redtext";
            
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            // With no ControlToValidate, this CustomValidator raises ServerValidate on every
            // server validation, even when every input is empty. The handler sets args.IsValid,
            // and that result counts toward Page.IsValid.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(
            this.isAuditValid);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtAuditOpinion 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtAuditOpinion() {
            // Free-text audit opinion box, paired with valeAuditOpinion.
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            this.txtAuditOpinion = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAuditOpinion";
            
            // Has no effect in the browser here. In MultiLine mode the box renders as a textarea,
            // and MaxLength is not written into it.
            @__ctrl.MaxLength = 250;
            
            // Because of the multi-line mode, the 250-character limit rests on valeAuditOpinion,
            // not on this property.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            
            @__ctrl.Rows = 3;
            
            @__ctrl.Columns = 45;
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlvaleAuditOpinion 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator __BuildControlvaleAuditOpinion() {
            // Regular-expression check on the opinion length.
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            
            this.valeAuditOpinion = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valeAuditOpinion";
            
            // Checks txtAuditOpinion by ID within the form, as the other validators do.
            @__ctrl.ControlToValidate = "txtAuditOpinion";
            
            // Display is left at its default (static), so this validator reserves its space even
            // when the text is valid.
            @__ctrl.CssClass = "redtext";
            
            // ^[\s\S]{0,250}$ matches any characters, line breaks included, from 0 to 250 of them.
            // A 250-character opinion passes and one of 251 fails. This validator type skips empty
            // input, so an empty opinion passes too.
            @__ctrl.ValidationExpression = "^[\\s\\S]{0,250}$";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblAudit 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAudit() {
            // Caption for the auditor row beneath the opinion fields.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblAudit = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAudit";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblAuditValue 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuditValue() {
            // Shows the auditor next to lblAudit. No text is set here.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblAuditValue = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditValue";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControlvalcTime 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator __BuildControlvalcTime() {
            // Placed in the last table row, below every input field.
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            
            this.valcTime = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valcTime";
            
            @__ctrl.CssClass = "redtext";
            
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            // Like valcAudit, it has no ControlToValidate, so isTimeValid runs on every server
            // validation regardless of which inputs are filled.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(
            this.isTimeValid);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnSubmit 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSubmit() {
            // Submit button, the first button in the buttons div.
            System.Web.UI.WebControls.Button @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            this.btnSubmit = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSubmit";
            
            @__ctrl.CssClass = "regular";
            // CausesValidation stays at its default of true, and no validation group is set. A
            // click therefore runs every validator on the page before btnSubmit_Click. The handler
            // still runs when a check fails, so it sees the outcome through Page.IsValid.
            @__ctrl.Click+=new System.EventHandler
                (this.btnSubmit_Click);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnWithdraw 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton __BuildControlbtnWithdraw() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            
            // Plain HTML input button, with no server click event attached here.
            this.btnWithdraw = @__ctrl;

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            
            // A fixed caption set directly, not through a skin or resource.
            @__ctrl.Value = "Withdraw";
            
            // type=button, set above, keeps the browser from submitting the form when it is
            // clicked. Any withdraw action therefore comes from client script bound to this
            // button.
            @__ctrl.ID = "btnWithdraw";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnAudit 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnAudit() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            // Audit button, the third in the buttons div.
            this.btnAudit = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAudit";
            
            @__ctrl.CssClass = "regular";
            // Validation runs before btnAudit_Click, so valcAudit, valeAuditOpinion, valcTime and
            // valrMeetingName all take part in the result this handler sees.
            @__ctrl.Click+=new System.EventHandler(this.btnAudit_Click);

            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnAntiaudit 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnAntiaudit() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            // Reverse-audit button, the last button in the buttons div.
            this.btnAntiaudit = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAntiaudit";
            
            @__ctrl.CssClass = "regular";
            
            // Validation is skipped for this button, so btnAntiaudit_Click runs with no validator
            // executed. Reading Page.IsValid in that handler would throw, because Validate never
            // ran.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click+=new System.EventHandler
                (this.btnAntiaudit_Click);
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblSelectStaff 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectStaff() {
            // Heading label for the staff picker area that follows the buttons in the form markup.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblSelectStaff = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectStaff";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblSelectByDepartment 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectByDepartment() {
            // Placed inside a link in an h2 directly above the department tree. The down-arrow
            // image after it is part of the literal markup.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblSelectByDepartment = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectByDepartment";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblSelectGroup 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblSelectGroup() {
            // Heading label for the workgroup section, followed by a right-arrow image in the
            // literal markup.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblSelectGroup = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectGroup";
            
            return @__ctrl;
        }

        /// <summary>
        ///BuildControllblWorkgroupNotFound 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblWorkgroupNotFound() {
            // Sits under the workgroup grid in the same scrolling div.
            System.Web.UI.WebControls.Label @__ctrl;
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            this.lblWorkgroupNotFound = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblWorkgroupNotFound";
            
            // Starts with empty text, so nothing shows until run-time code sets a message.
            @__ctrl.Text = "";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnOK 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton __BuildControlbtnOK() {
            // OK button at the bottom of the staff picker.
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            
            this.btnOK = @__ctrl;

            @__ctrl.ID = "btnOK";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            
            // Fixed caption of the button.
            @__ctrl.Value = "OK";
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EV_closeAlert()");
            // Its onclick, set above, calls EV_closeAlert. As a type=button input with no server
            // handler, it never posts the form.
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlScriptManager1 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager __BuildControlScriptManager1() {
            // The CalendarExtender controls need this ScriptManager on the page. A page can hold
            // only one ScriptManager.
            System.Web.UI.ScriptManager @__ctrl;
            
            @__ctrl = new System.Web.UI.ScriptManager();
            
            this.ScriptManager1 = @__ctrl;

            // Its ID is used only to reach it through the page field. Its position last in the
            // form is set by __BuildControlform1.
            @__ctrl.ID = "ScriptManager1";
            
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlform1 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            // Builds the whole form body in render order: the heading with its hidden fields, the
            // input table, the buttons, the staff picker and the script manager.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            // The form field is assigned before the children are added, so code holding the field
            // sees the same form object the page renders.
            this.form1 = @__ctrl;

            @__ctrl.ID = "form1";
            // Each AddParsedSubObject below appends to the end of the form, so the call order is
            // exactly the order of the rendered HTML.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal markup opens the outer div and the h2, with whitespace kept as written.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                "));
            
            // The title label is the first control inside the h2.
            System.Web.UI.WebControls.Label __ctrl7 = this.__BuildControllblMeetingAppEditTitle();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            // The seven hidden fields follow inside the same h2. They render as hidden inputs and
            // add no visible text to the heading.
            System.Web.UI.WebControls.HiddenField __ctrl8 = this.__BuildControlhidMeetingRoomID();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl9 = this.__BuildControlhidMeetingApplicationID();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl10 = this.__BuildControlhidTitle();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl11 = this.__BuildControlhidMessage();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl12 = this.__BuildControlhidYes();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl13 = this.__BuildControlhidNo();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.HiddenField __ctrl14 = this.__BuildControlhidWin();
            __parser.AddParsedSubObject(__ctrl14);
            // Closes the heading and opens the table whose first row holds the audit result
            // caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl15 = this.__BuildControllblAuditResults();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl16 = this.__BuildControllblAuditResultsValue();
            __parser.AddParsedSubObject(__ctrl16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl17 = this.__BuildControllblMeetingName();
            __parser.AddParsedSubObject(__ctrl17);
            // Closes the name caption cell and opens the cell for the name box and its validator.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.TextBox __ctrl18 = this.__BuildControltxtMeetingName();
            __parser.AddParsedSubObject(__ctrl18);
            // The red asterisk after txtMeetingName is plain markup, not a control, so it always
            // shows, whether or not the validator fires.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            
            // The validator renders right after the asterisk. With dynamic display it takes no
            // space until the name is missing.
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl19 = this.__BuildControlvalrMeetingName();
            __parser.AddParsedSubObject(__ctrl19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl20 = this.__BuildControllblMeetingTheme();
            __parser.AddParsedSubObject(__ctrl20);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.TextBox __ctrl21 = this.__BuildControltxtMeetingTheme();
            __parser.AddParsedSubObject(__ctrl21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl22 = this.__BuildControllblMeetingRoom();
            __parser.AddParsedSubObject(__ctrl22);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.DropDownList __ctrl23 = this.__BuildControldropMeetingRoom();
            __parser.AddParsedSubObject(__ctrl23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            // The staff anchor fills the left cell of the staff row. Its label text is the
            // clickable caption.
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl24 = this.__BuildControlA1();
            __parser.AddParsedSubObject(__ctrl24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl25 = this.__BuildControldivAddressee();
            __parser.AddParsedSubObject(__ctrl25);
            // This literal opens a div with the class divhidden that wraps txtAddressee and
            // txtToMember; the literal after txtToMember closes it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <div class=\"divhidden\" >\r\n                            "));
            
            System.Web.UI.WebControls.TextBox __ctrl26 = this.__BuildControltxtAddressee();
            __parser.AddParsedSubObject(__ctrl26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            System.Web.UI.WebControls.TextBox __ctrl27 = this.__BuildControltxtToMember();
            __parser.AddParsedSubObject(__ctrl27);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl28 = this.__BuildControllblExternalStaff();
            __parser.AddParsedSubObject(__ctrl28);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.TextBox __ctrl29 = this.__BuildControltxtExternalStaff();
            __parser.AddParsedSubObject(__ctrl29);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl30 = this.__BuildControllblStartTime();
            __parser.AddParsedSubObject(__ctrl30);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.TextBox __ctrl31 = this.__BuildControltxtStartTime();
            __parser.AddParsedSubObject(__ctrl31);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            // The extender is added right after its target box. It still finds the box by ID, not
            // by position.
            AjaxControlToolkit.CalendarExtender __ctrl32 = this.__BuildControlCalendarExtenderStartTime();
            __parser.AddParsedSubObject(__ctrl32);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.DropDownList __ctrl33 = this.__BuildControldropHour();
            __parser.AddParsedSubObject(__ctrl33);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.Label __ctrl34 = this.__BuildControllblHour();
            __parser.AddParsedSubObject(__ctrl34);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.DropDownList __ctrl35 = this.__BuildControldropMinute();
            __parser.AddParsedSubObject(__ctrl35);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.Label __ctrl36 = this.__BuildControllblMinute();
            __parser.AddParsedSubObject(__ctrl36);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl37 = this.__BuildControllblEndTime();
            __parser.AddParsedSubObject(__ctrl37);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.TextBox __ctrl38 = this.__BuildControltxtEndTime();
            __parser.AddParsedSubObject(__ctrl38);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            // Same order as the start row: date box, calendar, hour list, hour label, minute list,
            // minute label.
            AjaxControlToolkit.CalendarExtender __ctrl39 = this.__BuildControlCalendarExtenderEndTime();
            __parser.AddParsedSubObject(__ctrl39);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.DropDownList __ctrl40 = this.__BuildControldropHour2();
            __parser.AddParsedSubObject(__ctrl40);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.Label __ctrl41 = this.__BuildControllblHour2();
            __parser.AddParsedSubObject(__ctrl41);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.DropDownList __ctrl42 = this.__BuildControldropMinute2();
            __parser.AddParsedSubObject(__ctrl42);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            System.Web.UI.WebControls.Label __ctrl43 = this.__BuildControllblMinute2();
            __parser.AddParsedSubObject(__ctrl43);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));
            
            System.Web.UI.WebControls.Label __ctrl44 = this.__BuildControllblMeetingDescription();
            __parser.AddParsedSubObject(__ctrl44);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.TextBox __ctrl45 = this.__BuildControltxtRemarks();
            __parser.AddParsedSubObject(__ctrl45);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl46 = this.__BuildControllblApplicant();
            __parser.AddParsedSubObject(__ctrl46);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl47 = this.__BuildControllblApplicantValue();
            __parser.AddParsedSubObject(__ctrl47);
            // The audit opinion caption cell spans two rows (rowspan 2): the drop-down row and the
            // text box row.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td rowspan=\"2\" valign=\"top\">"));
            
            System.Web.UI.WebControls.Label __ctrl48 = this.__BuildControllblAuditOpinion();
            __parser.AddParsedSubObject(__ctrl48);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.DropDownList __ctrl49 = this.__BuildControldropAuditOpinion();
            __parser.AddParsedSubObject(__ctrl49);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            // valcAudit renders in the same cell as dropAuditOpinion, so its message appears
            // beside the list.
            System.Web.UI.WebControls.CustomValidator __ctrl50 = this.__BuildControlvalcAudit();
            __parser.AddParsedSubObject(__ctrl50);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>                        \r\n                        "));
            
            System.Web.UI.WebControls.TextBox __ctrl51 = this.__BuildControltxtAuditOpinion();
            __parser.AddParsedSubObject(__ctrl51);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            // valeAuditOpinion renders right after the opinion text box in the same cell.
            System.Web.UI.WebControls.RegularExpressionValidator __ctrl52 = this.__BuildControlvaleAuditOpinion();
            __parser.AddParsedSubObject(__ctrl52);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl53 = this.__BuildControllblAudit();
            __parser.AddParsedSubObject(__ctrl53);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            
            System.Web.UI.WebControls.Label __ctrl54 = this.__BuildControllblAuditValue();
            __parser.AddParsedSubObject(__ctrl54);
            // Closes the auditor row and opens a last row with an empty left cell, where valcTime
            // goes.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td></td>\r\n                    <td>\r\n                        "));
            
            System.Web.UI.WebControls.CustomValidator __ctrl55 = this.__BuildControlvalcTime();
            __parser.AddParsedSubObject(__ctrl55);
            // Closes the table and opens the buttons div that holds the four buttons.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                        \r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">                \r\n                "));
            
            System.Web.UI.WebControls.Button __ctrl56 = this.__BuildControlbtnSubmit();
            __parser.AddParsedSubObject(__ctrl56);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl57 = this.__BuildControlbtnWithdraw();
            __parser.AddParsedSubObject(__ctrl57);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.Button __ctrl58 = this.__BuildControlbtnAudit();
            __parser.AddParsedSubObject(__ctrl58);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            System.Web.UI.WebControls.Button __ctrl59 = this.__BuildControlbtnAntiaudit();
            __parser.AddParsedSubObject(__ctrl59);
            // Appends 313 characters of the resource starting at offset 18072. It ends at 18072 +
            // 313 = 18385, where the next resource literal starts. The true flag marks this text
            // as plain ASCII.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18072, 313, true));
            
            System.Web.UI.WebControls.Label __ctrl60 = this.__BuildControllblSelectStaff();
            __parser.AddParsedSubObject(__ctrl60);
            // Appends 259 characters from offset 18385. It ends at 18385 + 259 = 18644, the start
            // of the third resource literal, so the three slices run back to back.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18385, 259, true));
            
            System.Web.UI.WebControls.Label __ctrl61 = this.__BuildControllblSelectByDepartment();
            __parser.AddParsedSubObject(__ctrl61);
            // Closes the link around the department caption, adds the down-arrow image and opens a
            // 212-pixel-high div that scrolls when the tree is taller.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div style=\"height:212px; overflow:auto;\">\r\n                                "));
            
            // The department tree goes inside that scrolling div.
            System.Web.UI.WebControls.TreeView __ctrl62 = this.__BuildControltvwDepartment();
            __parser.AddParsedSubObject(__ctrl62);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </div>\r\n                            <h2 ><a href=\"#\">"));
            
            System.Web.UI.WebControls.Label __ctrl63 = this.__BuildControllblSelectGroup();
            __parser.AddParsedSubObject(__ctrl63);
            // Closes the workgroup heading and opens a second 212-pixel scrolling div with the
            // class gridview3 for the grid.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeRight.gif\" alt=\"\" /></h2>\r\n                            <div class=\"gridview3\" style=\"height:212px;overflow:auto;\">\r\n                                "));
            
            // The workgroup grid, with lblWorkgroupNotFound right after it in the same scrolling
            // div.
            System.Web.UI.WebControls.GridView __ctrl64 = this.__BuildControlgridviewWorkgroup();
            __parser.AddParsedSubObject(__ctrl64);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            System.Web.UI.WebControls.Label __ctrl65 = this.__BuildControllblWorkgroupNotFound();
            __parser.AddParsedSubObject(__ctrl65);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </div>\r\n                        </div>\r\n                        <div style=\"padding:5px;\">\r\n                            "));
            
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl66 = this.__BuildControlbtnOK();
            __parser.AddParsedSubObject(__ctrl66);
            // Appends 450 characters from offset 18644, ending at 18644 + 450 = 19094. It is the
            // last resource slice used in the form.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18644, 450, true));
            
            // The script manager is the last control in the form, after all visible content and
            // every extender that uses it.
            System.Web.UI.ScriptManager __ctrl67 = this.__BuildControlScriptManager1();
            __parser.AddParsedSubObject(__ctrl67);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // Returned to __BuildControlTree, which places the form inside the body.
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlTree 的助手
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(administrative_meetingapplicationformedit_aspx @__ctrl) {
            // Runs first, before any control is built, so culture settings are in place for
            // everything constructed below.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and the html opening tag go in as one literal. The split string is
            // joined into a single constant.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://ww" +
                        "w.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3" +
                        ".org/1999/xhtml\">\r\n"));
            
            // The head is built and added before the body markup, matching the document order.
            System.Web.UI.HtmlControls.HtmlHead __ctrl2 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl2);
            // The body's onload attribute calls the page script function dataInit once the browser
            // has loaded the page.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"dataInit();\">\r\n    "));
            
            // The form with every input, button and picker control is added as the body's only
            // server control.
            System.Web.UI.HtmlControls.HtmlForm __ctrl3 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl3);
            // Closes the body and html elements. Nothing is rendered after this literal.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        #region 帮助器
        
        /// <summary>
        ///在生成的派生在本页上为事件&quot;附加和帮助器&quot;。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, before the string resource pointer is set or the control
            // tree is built.
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because every CreateResourceBasedLiteralControl
            // call reads through this pointer. The static was filled by the constructor, which
            // always runs before FrameworkInitialize.
            this.SetStringResourcePointer(global::ASP.administrative_meetingapplicationformedit_aspx.@__stringResource, 0);
            // Builds the full control tree into this page instance itself.
            this.__BuildControlTree(this);
            // Attaches the dependency list shared by all instances, so a change to the .aspx or
            // .aspx.cs file causes the page to be rebuilt.
            this.AddWrappedFileDependencies(global::ASP.administrative_meetingapplicationformedit_aspx.@__fileDependencies);
            // Turns on request validation. Reading form values, the query string or cookies later
            // throws HttpRequestValidationException when the input looks like markup.
            this.Request.ValidateInput();
        }

        
        /// <summary>
        ///取得正由此页呈现的特定 HttpContext 对象的哈希代码。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed number for this page type. The page framework uses it to check that
            // posted view state belongs to this page, so the value must be the same when the page
            // is rendered and when it is posted back.
            return -504035347;
        }
        
        /// <summary>
        ///与此页相对应且使用在此页生成的代码时，过程序列就会调用该过程。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Hands the request to the base Page, which runs the full page life cycle, including
            // FrameworkInitialize, validation, events and rendering, for this IHttpHandler.
            base.ProcessRequest(context);
        }
        #endregion
    }
}

#pragma warning restore 1591
