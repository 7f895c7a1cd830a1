/*
 * Builds the server-side control tree for the personal-office send-message page and passes request
 * handling to the page framework. FrameworkInitialize first points the page at a shared string
 * resource. It then calls __BuildControlTree, which appends the doctype literal, the head with its
 * stylesheet links, and the form, in the order they render. Each form child comes from its own
 * builder method, which also stores the control in a field inherited from
 * PersonalOffice_SendMessage. Static state (the string resource, the file dependency list and a
 * ready flag) is filled by the first constructor that finds the flag unset, and later instances
 * reuse it.
 */
using System; 
using System.Web; 
using System.Web.Security; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls; 
using ASP; 


namespace ASP {
    /// <summary>
    /// Page handler for ~/PersonalOffice/SendMessage.aspx. It inherits PersonalOffice_SendMessage,
    /// which holds the control fields assigned below and the btnSend_Click handler, and it adds
    /// only the building of the control tree plus a delegating ProcessRequest for IHttpHandler.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class personaloffice_sendmessage_aspx : global::PersonalOffice_SendMessage, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once an instance has loaded the shared string resource and dependency list.
        /// Later constructors read it and skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances of this page type. FrameworkInitialize hands it
        /// to SetStringResourcePointer, and each CreateResourceBasedLiteralControl call then reads
        /// its slice of markup from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list built once in the constructor and attached to every page
        /// instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        #pragma warning disable 1591
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public personaloffice_sendmessage_aspx() {
            string[] dependencies;
            // Set on every instance rather than inside the static block, because the virtual path
            // is per-instance page state.
            this.AppRelativeVirtualPath = "~/PersonalOffice/SendMessage.aspx";
            // Only a constructor that sees the flag false loads the resource and dependencies.
            // Every later instance reuses the static values as they stand.
            if ((global::ASP.personaloffice_sendmessage_aspx.@__initialized == false)) {
                global::ASP.personaloffice_sendmessage_aspx.@__stringResource = this.ReadStringResource();
                // The list holds two entries, the page markup and its code-behind source, so the
                // dependency set covers both files.
                dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/SendMessage.aspx";
                dependencies[1] = "~/PersonalOffice/SendMessage.aspx.cs";
                global::ASP.personaloffice_sendmessage_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields are assigned, so an instance that
                // sees it true also sees both values filled.
                global::ASP.personaloffice_sendmessage_aspx.@__initialized = true;
            }
            // Runs on every construction, not only the first. ScriptTimeout is given in seconds
            // and sets how long the server lets this request run.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returns an empty HtmlTitle. No text is set on it here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Each link builder creates one stylesheet link. Href is relative to the page's folder, so
        /// "../CSS/desktop.css" resolves to the CSS folder one level above PersonalOffice.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/desktop.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/control.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/button.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // The rel value is lowercase here but capitalised in the other links. HTML treats rel
            // values case-insensitively, so all six load the same way.
            @__ctrl.Href = "../CSS/jquery.treeview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head: the title first, then the six stylesheet links in the order added.
        /// By the CSS cascade, a later sheet wins over an earlier one for rules of equal
        /// specificity, so reordering these calls can change the page's look.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string passed is the tag name that the head control renders.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl8);
            // The markup that closes the head is read from the shared string resource rather than
            // from an inline literal. The numeric arguments locate its slice within that resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(50946, 2539, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Each label builder follows the same order. It stores the control in the inherited field
        /// first so code-behind can reach it. It then applies the stylesheet skin before any
        /// property, so values set explicitly afterwards take precedence over skin values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessageReceived() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessageReceived = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessageReceived";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessageSent() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessageSent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessageSent";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSendMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSendMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSendMessage";
            // Of the three tab labels, only this one gets a CssClass. Its surrounding anchor in
            // form1 also gets class selectli1 and href "#", while the other two tabs link to list
            // pages.
            @__ctrl.CssClass = "selectspan1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessageEditTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessageEditTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessageEditTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRecipient() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRecipient = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRecipient";
            return @__ctrl;
        }
        
        /// <summary>
        /// An anchor wrapping lblRecipient. Its href runs the client function EV_modeAlert with the
        /// argument 'envon', so clicking it does not post back to the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkRecipient() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            this.lnkRecipient = @__ctrl;
            @__ctrl.HRef = "javascript:EV_modeAlert(\'envon\')";
            @__ctrl.ID = "lnkRecipient";
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblRecipient();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The label becomes the anchor's child, so its text renders inside the link.
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRecipient() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRecipient = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtRecipient";
            // Only CSS classes are set here. The TextBox ReadOnly property is left at its default.
            @__ctrl.CssClass = "txtwl txtreadonly";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when txtRecipient is empty or holds only whitespace, because
        /// RequiredFieldValidator compares the trimmed value against its initial value, which
        /// defaults to empty. With Display Dynamic, it takes no layout space until its message is
        /// shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrRecipient() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrRecipient = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrRecipient";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ControlToValidate = "txtRecipient";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts with empty Text. No validator on the page targets this box, so an empty value is
        /// not flagged by any control built here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRecipientID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRecipientID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtRecipientID";
            // An explicit empty string, so the box renders with an empty value on first load.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessageContent() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessageContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessageContent";
            return @__ctrl;
        }
        
        /// <summary>
        /// MultiLine renders as a textarea. Rows and Columns only size it (4 × 45) and do not limit
        /// how much text can be entered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMessageContent() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMessageContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMessageContent";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Rows = 4;
            @__ctrl.Columns = 45;
            return @__ctrl;
        }
        
        /// <summary>
        /// Limits the message length. [\s\S] matches any character, newlines included, so the
        /// pattern accepts 0 to 250 characters of any kind: 250 characters pass and 251 fail.
        /// RegularExpressionValidator skips empty input, which is why valrMessageContent is also
        /// needed. Display is left at its default of Static, so this validator reserves its space
        /// even when valid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlvaleMessageContent() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.valeMessageContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valeMessageContent";
            @__ctrl.ControlToValidate = "txtMessageContent";
            @__ctrl.CssClass = "redtext";
            // The doubled backslashes are C# escapes; the pattern the validator sees is
            // ^[\s\S]{0,250}$.
            @__ctrl.ValidationExpression = "^[\\s\\S]{0,250}$";
            return @__ctrl;
        }
        
        /// <summary>
        /// Pairs with valeMessageContent: this validator catches empty or whitespace-only content,
        /// and the regular-expression validator catches content over 250 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrMessageContent() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrMessageContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrMessageContent";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ControlToValidate = "txtMessageContent";
            return @__ctrl;
        }
        
        /// <summary>
        /// A submit button whose Click event is bound to btnSend_Click on the base class.
        /// CausesValidation keeps its default of true, so client-side validators block submission
        /// when they fail, and on the server Page.Validate runs before the click event is raised.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSend() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSend = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSend";
            @__ctrl.CssClass = "regular";
            // The handler is attached while the tree is being built, so it is already in place
            // when postback events are raised later in the life cycle.
            @__ctrl.Click += new System.EventHandler(this.btnSend_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelectStaff() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSelectStaff = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectStaff";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelectByDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSelectByDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectByDepartment";
            return @__ctrl;
        }
        
        /// <summary>
        /// Style helpers receive an existing style object from tvwDepartment and modify it in place
        /// rather than returning a new one. This one keeps parent nodes at normal weight.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.Font.Bold = false;
        }
        
        /// <summary>
        /// Hover style: underlined text in the colour RGB(85, 85, 221).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.WebControls.Style @__ctrl) {
            @__ctrl.Font.Underline = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(85)), ((int)(85)), ((int)(221)));
        }
        
        /// <summary>
        /// Selected nodes use the same underline and colour as hover, with zero padding, so the
        /// selected look matches hover without shifting the layout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.Font.Underline = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(85)), ((int)(85)), ((int)(221)));
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Base style for every node: black text, 5 px horizontal padding, and no extra spacing or
        /// vertical padding between nodes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.NodeSpacing = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Department tree with the Arrows image set and no check boxes, so a node is picked by
        /// selection rather than by ticking. No nodes are added here, so the tree this builder
        /// returns is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TreeView @__BuildControltvwDepartment() {
            System.Web.UI.WebControls.TreeView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TreeView();
            this.tvwDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tvwDepartment";
            @__ctrl.CssClass = "usertree";
            @__ctrl.ImageSet = System.Web.UI.WebControls.TreeViewImageSet.Arrows;
            @__ctrl.ShowCheckBoxes = System.Web.UI.WebControls.TreeNodeTypes.None;
            // The style helpers run after ApplyStyleSheetSkin, so their explicit values override
            // any skin settings for these styles.
            this.@__BuildControl__control10(@__ctrl.ParentNodeStyle);
            this.@__BuildControl__control11(@__ctrl.HoverNodeStyle);
            this.@__BuildControl__control12(@__ctrl.SelectedNodeStyle);
            this.@__BuildControl__control13(@__ctrl.NodeStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML input rather than a server Button. The type "button" keeps it from submitting
        /// the form, and its onclick runs the client function EV_closeAlert, with no server handler
        /// attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnOK() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnOK = @__ctrl;
            @__ctrl.ID = "btnOK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.Value = "OK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EV_closeAlert()");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form by interleaving literal markup with controls. Child order is render
        /// order, so moving an AddParsedSubObject call moves that piece within the page output and
        /// can break the surrounding table and div nesting.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The first tab links to MessageReceivedList.aspx, and the second to
            // MessageSentList.aspx.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    <li id=\"tag1\"><a href=\"MessageReceivedList.aspx\">"));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblMessageReceived();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a></li>\r\n                    <li id=\"tag2\"><a href=\"MessageSentList.aspx\">"));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllblMessageSent();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The third tab is the current page: its anchor points to "#" and carries class
            // selectli1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a></li>\r\n                    <li id=\"tag3\"><a class=\"selectli1\" href=\"#\">"));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllblSendMessage();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a></li>\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    <br />\r\n                    <h2>\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl5;
            @__ctrl5 = this.@__BuildControllblMessageEditTitle();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </h2>\r\n                    <br />\r\n                    <hr />\r\n                    <br />\r\n                    <table>\r\n                        <tr>\r\n                            <td>"));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl6;
            @__ctrl6 = this.@__BuildControllnkRecipient();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxtRecipient();
            @__parser.AddParsedSubObject(@__ctrl7);
            // The red asterisk is static markup placed after the box. The requirement itself is
            // enforced by valrRecipient.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlvalrRecipient();
            @__parser.AddParsedSubObject(@__ctrl8);
            // txtRecipientID sits inside a div with class divhidden, directly after the recipient
            // validator.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <div class=\"divhidden\" >\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControltxtRecipientID();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </div>\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl10;
            @__ctrl10 = this.@__BuildControllblMessageContent();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControltxtMessageContent();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span style=\"vertical-align:top\" class=\"redtext\">*</span></td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td />\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl12;
            @__ctrl12 = this.@__BuildControlvaleMessageContent();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13;
            @__ctrl13 = this.@__BuildControlvalrMessageContent();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                    <br />\r\n                    <div class=\"buttons\">\r\n                        "));
            System.Web.UI.WebControls.Button @__ctrl14;
            @__ctrl14 = this.@__BuildControlbtnSend();
            @__parser.AddParsedSubObject(@__ctrl14);
            // The markup between the send button and lblSelectStaff comes from the shared string
            // resource. It must be read only after SetStringResourcePointer has run in
            // FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(53485, 368, true));
            System.Web.UI.WebControls.Label @__ctrl15;
            @__ctrl15 = this.@__BuildControllblSelectStaff();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(53853, 259, true));
            System.Web.UI.WebControls.Label @__ctrl16;
            @__ctrl16 = this.@__BuildControllblSelectByDepartment();
            @__parser.AddParsedSubObject(@__ctrl16);
            // The tree sits in a 272 px high div with overflow auto, so a long department list
            // scrolls inside that box instead of stretching the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div style=\"height:272px; overflow:auto;\">\r\n                                "));
            System.Web.UI.WebControls.TreeView @__ctrl17;
            @__ctrl17 = this.@__BuildControltvwDepartment();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </div>                            \r\n                        </div>\r\n                        <div style=\"padding:5px;\">\r\n                            "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl18;
            @__ctrl18 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl18);
            // The closing markup of the form also comes from the string resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(54112, 437, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children in output order: doctype and html opening, head,
        /// body opening, form, and closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.personaloffice_sendmessage_aspx @__ctrl) {
            // Called before any child control is created, so the culture is already in place when
            // the builders run.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Declares XHTML 1.0 Transitional and the XHTML namespace on the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The body's onload calls the client function Load_Init once the page has loaded in
            // the browser.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"Load_Init()\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The order matters. The base initialisation runs first, then the resource pointer is set,
        /// then the tree is built, because resource-based literals read through that pointer while
        /// the tree is being built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.personaloffice_sendmessage_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the static dependency list built in the constructor, so a change to either
            // listed file can invalidate this page.
            this.AddWrappedFileDependencies(global::ASP.personaloffice_sendmessage_aspx.@__fileDependencies);
            // Turns on request validation. The form, query string and cookie collections are
            // checked when first read afterwards, and markup-like input raises
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same fixed value for every instance of this page type. The page framework
        /// uses this type hash when checking view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -871024975;
        }
        
        /// <summary>
        /// Delegates to Page.ProcessRequest, which runs the full page life cycle. The override
        /// exists because this class declares IHttpHandler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
