/*
 * Builds the server control tree for ~/Administration/UserAdd.aspx: a page head with four style
 * sheets, then a form with a table of labelled inputs, validators, drop-down lists and a file
 * upload, then a save button and a grid of users. FrameworkInitialize points the page at the
 * string resource that the constructor loads once for all instances, then __BuildControlTree
 * builds the head and the form. The form builder calls a builder for each control and adds literal
 * HTML between them, so the order of the calls is the order the HTML is written out. Each builder
 * stores its control in a field inherited from Administration_UserAdd and attaches that class's
 * handlers (isEndUserCodeExist, checkNameFormat, checkForeignNameFormat, btnSave_Click,
 * gridviewEndUser_RowDataBound) to validation, click and row-binding events.
 */
namespace ASP {
    
    
    /// <summary>
    /// Page class served for UserAdd.aspx. It inherits its control fields and event handlers from
    /// Administration_UserAdd and only fills and wires them, so changing what the page does on
    /// postback means changing the base class rather than this one.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class administration_useradd_aspx : global::Administration_UserAdd, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the static string resource and file dependencies have been filled.
        /// Every later instance then skips the loading block in the constructor and reuses the
        /// shared values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances. FrameworkInitialize hands it to the page so
        /// that CreateResourceBasedLiteralControl can cut the larger blocks of static markup out of
        /// it instead of holding them as inline strings.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped file dependencies for the .aspx and its code file, shared by all instances.
        /// FrameworkInitialize adds them to each page so that a change to either file invalidates
        /// the compiled page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request because a new page instance handles each one. The static loading
        /// block inside runs only while __initialized is false; the virtual path and script timeout
        /// are set on every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public administration_useradd_aspx() {
            string[] dependencies;
            // Virtual path the framework uses to resolve relative URLs and to identify this page.
            // It has to match the first dependency below.
            this.AppRelativeVirtualPath = "~/Administration/UserAdd.aspx";
            // Loads the shared resource and dependencies on first construction only. The flag is
            // set last, after both static fields have been assigned.
            if ((global::ASP.administration_useradd_aspx.@__initialized == false)) {
                // Reads the string resource for this page type. SetStringResourcePointer in
                // FrameworkInitialize relies on this having already run, which holds because the
                // constructor runs before FrameworkInitialize.
                global::ASP.administration_useradd_aspx.@__stringResource = this.ReadStringResource();
                // Exactly two dependencies: the markup file and its code file. If either changes,
                // the page is recompiled.
                dependencies = new string[2];
                dependencies[0] = "~/Administration/UserAdd.aspx";
                dependencies[1] = "~/Administration/UserAdd.aspx.cs";
                // Wrapping converts the virtual paths into the form AddWrappedFileDependencies
                // expects. It is done once and the result is reused by every instance.
                global::ASP.administration_useradd_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.administration_useradd_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 is about 347 days. In practice
            // this lets a long request, such as a large avatar upload, run without being cut off
            // by the request timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates an empty title element. The page title can then be set from code through
        /// Page.Title, which needs a server-side head and title to write into.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// First of four style sheet links. The builders differ only in Href, and
        /// __BuildControl__control2 adds them in the order control4, control5, control6, control7.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Relative to the page's own folder, so it resolves to a CSS folder one level above
            // Administration. Moving the page to another depth breaks all four links.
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
            @__ctrl.Href = "../CSS/h2.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side head element holding the title, the four style sheet links and a
        /// block of static markup taken from the string resource.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The title goes first, then the links. For rules of equal specificity, later sheets
            // override earlier ones, so gridview.css wins over h2.css, which wins over common.css
            // and desktop.css.
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Adds the rest of the head's static markup from the shared string resource. This only
            // works after SetStringResourcePointer in FrameworkInitialize has run, which happens
            // before __BuildControlTree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8171, 2046, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading label for the form. Its text is not set here, so it renders empty unless
        /// assigned before render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAddUser() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Stores the new control in the inherited protected field. Handlers in
            // Administration_UserAdd use that field to read and set the control, so a builder that
            // skipped this step would leave the field null.
            base.lblAddUser = @__ctrl;
            // Applies the style sheet theme skin before the properties below are set, so ID,
            // CssClass and the other values written afterwards take priority over any value the
            // skin supplies. Every Web control builder in this class follows this order; the HTML
            // control builders do not call it.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddUser";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the account code field, shown bold through the boldtext class. Its text is
        /// not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblUserAccount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUserAccount";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Account code input. Both valrUserAccount and valxUserAccount validate it through
        /// ControlToValidate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndUserCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtEndUserCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndUserCode";
            // MaxLength is only written out as the HTML maxlength attribute. It limits typing in
            // the browser but does not truncate text that reaches the server.
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label nested inside lnkTip, so its text becomes the clickable text of that link. It
        /// starts empty, so the link shows nothing until the text is set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAccountTip() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblAccountTip = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAccountTip";
            // An empty Text means the anchor has no visible content until code assigns one.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Anchor whose href runs the client script function EV_modeAlert with the argument 'envon'
        /// instead of navigating. It contains lblAccountTip as its only child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkTip() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            base.lnkTip = @__ctrl;
            // A javascript: href runs script in the browser and sends nothing to the server, so
            // this link causes no postback.
            @__ctrl.HRef = "javascript:EV_modeAlert(\'envon\')";
            @__ctrl.ID = "lnkTip";
            // The label is built and attached to the anchor rather than to the form, which puts
            // its rendered text inside the a element.
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblAccountTip();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Holder for an ID value kept only on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndUserID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtEndUserID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndUserID";
            // With Visible false the control is not rendered at all, so no input is sent to the
            // browser and none comes back in the posted form. Its Text can only come from server
            // code and view state.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Rejects an empty account code. A CustomValidator with ControlToValidate set does not run
        /// on empty input, so this validator is the only check that covers a blank field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrUserAccount() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            base.valrUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrUserAccount";
            // Refers to the input by its ID string, so renaming txtEndUserCode's ID without
            // updating this value breaks validation when the page runs.
            @__ctrl.ControlToValidate = "txtEndUserCode";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            // With Display set to Dynamic, the message takes layout space only when the validator
            // fails, so an empty message cell does not push the row wider.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side check on the account code through isEndUserCodeExist in the base class. It
        /// is skipped when the box is empty, which is left to valrUserAccount.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxUserAccount() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            base.valxUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxUserAccount";
            // Because ControlToValidate is set, args.Value in the handler carries the text of
            // txtEndUserCode.
            @__ctrl.ControlToValidate = "txtEndUserCode";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // The handler reports its result through args.IsValid. A false result makes
            // Page.IsValid false for this postback.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isEndUserCodeExist);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the password field; its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPassword";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Password input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPassword";
            // In Password mode the box never writes its value back into the HTML, so after any
            // postback, including a failed validation, the field comes back empty and must be
            // typed again.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Rejects an empty password. It does not check length or content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrPassword() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            base.valrPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrPassword";
            @__ctrl.ControlToValidate = "txtPassword";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the confirm-password field; its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblConfirmPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblConfirmPassword";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second password box. valcConfirmPassword compares it with txtPassword.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtConfirmPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtConfirmPassword";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Rejects an empty confirmation. This is needed because the compare validator below passes
        /// when the box it validates is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrConfirmPassword() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            base.valrConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrConfirmPassword";
            @__ctrl.ControlToValidate = "txtConfirmPassword";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires the confirmation to equal the password. Display is left at its default, Static,
        /// so the message keeps its space even when valid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControlvalcConfirmPassword() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            base.valcConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valcConfirmPassword";
            @__ctrl.ControlToValidate = "txtConfirmPassword";
            // The comparison reads the current text of txtPassword, so both boxes are compared
            // from the same postback.
            @__ctrl.ControlToCompare = "txtPassword";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            // The Type is left at its default, String, so the comparison is exact and
            // case-sensitive: "Secret1" against "secret1" fails.
            @__ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.Equal;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblUserName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUserName";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Display name input. At 100 characters its maxlength is twice that of the account and
        /// password boxes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUserName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtUserName";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Rejects an empty display name before checkNameFormat is relied on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrUserName() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            base.valrUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrUserName";
            @__ctrl.ControlToValidate = "txtUserName";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        /// <summary>
        /// Format check on the display name through checkNameFormat.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxUserName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            base.valxUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // No ControlToValidate is set, so the ServerValidate event fires on every validation,
            // even when the name box is empty. args.Value is then an empty string, and the handler
            // has to read the box itself.
            @__ctrl.ID = "valxUserName";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // The handler's args.IsValid decides whether this validator fails. No ErrorMessage is
            // set here.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkNameFormat);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblForeignName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblForeignName";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Optional second name input: there is no required-field validator, and no asterisk is
        /// written after it in the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtForeignName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtForeignName";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Format check for the second name through checkForeignNameFormat.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxForeignName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            base.valxForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxForeignName";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // Like valxUserName, it has no ControlToValidate, so the handler runs even when the
            // box is empty and must accept empty input itself for the field to stay optional.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkForeignNameFormat);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblGender() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblGender = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblGender";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// No items are added here, so the list is empty until items are added from code. An empty
        /// list posts no selected value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropGender() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            base.dropGender = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropGender";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Department selector. Like dropGender, it has no items here and no validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropDepartment() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            base.dropDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropDepartment";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserRole() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEndUserRole = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserRole";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Role selector, styled like the other lists, and also empty until filled from code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropEndUserRole() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            base.dropEndUserRole = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropEndUserRole";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAddressLine() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddressLine";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Address line input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAddressLine() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAddressLine";
            @__ctrl.CssClass = "txtstyle1";
            // MaxLength is set after CssClass here. The order makes no difference, since both are
            // plain property assignments applied after the skin.
            @__ctrl.MaxLength = 250;
            return @__ctrl;
        }
        
        /// <summary>
        /// Holds an address record ID. Because it is not visible it is never rendered, so its value
        /// cannot be changed in the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAddressID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtAddressID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAddressID";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblForeignAddressLine() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblForeignAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblForeignAddressLine";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second address line input, same 250-character maxlength as the first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtForeignAddressLine() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtForeignAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtForeignAddressLine";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCity() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblCity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCity";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// City input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCity() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtCity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCity";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblState() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblState = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblState";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// State input with a 250-character maxlength.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtState() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtState = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtState";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCountry() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblCountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCountry";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Country input; a free-text box rather than a list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCountry() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtCountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCountry";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPostalCode() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblPostalCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPostalCode";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Postal code input, limited in the browser to 100 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPostalCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtPostalCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPostalCode";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPhone() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblPhone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPhone";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Phone input, placed in the same cell as the hidden txtContactInformationID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPhone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtPhone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPhone";
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Holds a contact-record ID. It is invisible and not rendered, like txtAddressID and
        /// txtEndUserID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtContactInformationID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtContactInformationID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtContactInformationID";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMobileTelephone() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblMobileTelephone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMobileTelephone";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Mobile number input, 50 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMobileTelephone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtMobileTelephone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMobileTelephone";
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtstyle1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFax() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblFax = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFax";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fax input, 50 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtFax() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtFax = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFax";
            @__ctrl.CssClass = "txtstyle1";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEmail() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEmail";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Email input, checked only by valeEMail.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEmail() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEmail";
            @__ctrl.CssClass = "txtstyle1";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// Checks the email format. RegularExpressionValidator passes on empty input, so the field
        /// stays optional. Display is left Static and only the redtext class is used, unlike the
        /// other validators' redtext boldtext.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlvaleEMail() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            base.valeEMail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valeEMail";
            @__ctrl.ControlToValidate = "txtEmail";
            @__ctrl.CssClass = "redtext";
            @__ctrl.ValidationExpression = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblIM() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblIM = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblIM";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Instant messaging handle input, 50 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtIM() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtIM = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtIM";
            @__ctrl.CssClass = "txtstyle1";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMicroblog() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblMicroblog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMicroblog";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Microblog address input, with a 250-character limit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMicroblog() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            base.txtMicroblog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMicroblog";
            @__ctrl.CssClass = "txtstyle1";
            @__ctrl.MaxLength = 250;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserStatus() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEndUserStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserStatus";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Status selector. Unlike the other lists it sets no CssClass, so only skin styles apply
        /// to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropEndUserStatus() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            base.dropEndUserStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropEndUserStatus";
            return @__ctrl;
        }
        
        /// <summary>
        /// The one caption in the form whose text is fixed here rather than left unset.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserAvatar() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEndUserAvatar = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserAvatar";
            @__ctrl.CssClass = "boldtext";
            @__ctrl.Text = "用户头像：";
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML button with no server-side event. Its type is button, so clicking it does not
        /// submit the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnBrowse() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            base.btnBrowse = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn");
            // Value is the text shown on the button.
            @__ctrl.Value = "Search";
            @__ctrl.ID = "btnBrowse";
            return @__ctrl;
        }
        
        /// <summary>
        /// File input for the avatar. While rendering, FileUpload sets the form's enctype to
        /// multipart/form-data so that the chosen file is sent with the postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload @__BuildControlfuImage() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            base.fuImage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "fuImage";
            @__ctrl.CssClass = "file";
            return @__ctrl;
        }
        
        /// <summary>
        /// The only control in the form that submits the page and raises a server event.
        /// CausesValidation keeps its default of true, so the validators run before btnSave_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            base.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "";
            @__ctrl.CssClass = "regular";
            // The click handler still runs when validation fails. Whether an invalid form is saved
            // depends on btnSave_Click checking Page.IsValid.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Red warning label placed next to the save button. Its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblLicenseWarning() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblLicenseWarning = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblLicenseWarning";
            @__ctrl.CssClass = "redtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label inside the user-list block; its text is not set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserList() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEndUserList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserList";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label written inside a heading link above the grid, followed by a down-arrow image.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRecentRegisteredUsers() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblRecentRegisteredUsers = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRecentRegisteredUsers";
            return @__ctrl;
        }
        
        /// <summary>
        /// Grid for the user list. It sits inside a div with a fixed height of 272px and
        /// overflow:auto, so long lists scroll instead of stretching the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewEndUser() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            base.gridviewEndUser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewEndUser";
            // Columns are not generated from the data. Only columns in the Columns collection are
            // shown, and none are added here.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            // gridviewEndUser_RowDataBound is called once for each row as it is bound, including
            // header and footer rows, so the handler has to check the row type itself.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewEndUser_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label placed under the grid. It starts empty and shows nothing until text is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            base.lblEndUserNotFound = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserNotFound";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain button that runs EV_closeAlert in the browser. Its type is button, so it never
        /// posts back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnOK() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            base.btnOK = @__ctrl;
            @__ctrl.ID = "btnOK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.Value = "OK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EV_closeAlert()");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server form with all the inputs. Literal HTML and controls are added in
        /// turns, and that order is exactly the order in which the table is rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // Stores the form in the inherited field. FileUpload uses the page's form to set the
            // multipart enctype.
            base.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblAddUser();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Each field takes one table row: a caption label in the first cell, then the input
            // and its validators in the second.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblUserAccount();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltxtEndUserCode();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl4 = this.@__BuildControllnkTip();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Red asterisks in the markup mark the account code, password, confirmation and name
            // rows, the same four fields that have required-field validators.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                        <span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControltxtEndUserID();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6 = this.@__BuildControlvalrUserAccount();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl7 = this.@__BuildControlvalxUserAccount();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllblPassword();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl9 = this.@__BuildControltxtPassword();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10 = this.@__BuildControlvalrPassword();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl11 = this.@__BuildControllblConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl12 = this.@__BuildControltxtConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13 = this.@__BuildControlvalrConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CompareValidator @__ctrl14 = this.@__BuildControlvalcConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl15 = this.@__BuildControllblUserName();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl16 = this.@__BuildControltxtUserName();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17 = this.@__BuildControlvalrUserName();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl18 = this.@__BuildControlvalxUserName();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                     </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl19 = this.@__BuildControllblForeignName();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl20 = this.@__BuildControltxtForeignName();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl21 = this.@__BuildControlvalxForeignName();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl22 = this.@__BuildControllblGender();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl23 = this.@__BuildControldropGender();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl24 = this.@__BuildControllblDepartment();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl25 = this.@__BuildControldropDepartment();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl26 = this.@__BuildControllblEndUserRole();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl27 = this.@__BuildControldropEndUserRole();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>                \r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl28 = this.@__BuildControllblAddressLine();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl29 = this.@__BuildControltxtAddressLine();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl30 = this.@__BuildControltxtAddressID();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl31 = this.@__BuildControllblForeignAddressLine();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl32 = this.@__BuildControltxtForeignAddressLine();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl33 = this.@__BuildControllblCity();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl34 = this.@__BuildControltxtCity();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl35 = this.@__BuildControllblState();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl36 = this.@__BuildControltxtState();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl37 = this.@__BuildControllblCountry();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl38 = this.@__BuildControltxtCountry();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl39 = this.@__BuildControllblPostalCode();
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl40 = this.@__BuildControltxtPostalCode();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>                \r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl41 = this.@__BuildControllblPhone();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl42 = this.@__BuildControltxtPhone();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl43 = this.@__BuildControltxtContactInformationID();
            @__parser.AddParsedSubObject(@__ctrl43);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl44 = this.@__BuildControllblMobileTelephone();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl45 = this.@__BuildControltxtMobileTelephone();
            @__parser.AddParsedSubObject(@__ctrl45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl46 = this.@__BuildControllblFax();
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl47 = this.@__BuildControltxtFax();
            @__parser.AddParsedSubObject(@__ctrl47);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl48 = this.@__BuildControllblEmail();
            @__parser.AddParsedSubObject(@__ctrl48);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl49 = this.@__BuildControltxtEmail();
            @__parser.AddParsedSubObject(@__ctrl49);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl50 = this.@__BuildControlvaleEMail();
            @__parser.AddParsedSubObject(@__ctrl50);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl51 = this.@__BuildControllblIM();
            @__parser.AddParsedSubObject(@__ctrl51);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl52 = this.@__BuildControltxtIM();
            @__parser.AddParsedSubObject(@__ctrl52);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl53 = this.@__BuildControllblMicroblog();
            @__parser.AddParsedSubObject(@__ctrl53);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl54 = this.@__BuildControltxtMicroblog();
            @__parser.AddParsedSubObject(@__ctrl54);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl55 = this.@__BuildControllblEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl55);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl56 = this.@__BuildControldropEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl56);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl57 = this.@__BuildControllblEndUserAvatar();
            @__parser.AddParsedSubObject(@__ctrl57);
            // Opens the avatar cell's markup from the shared string resource. The div closed by
            // the literal after fuImage is opened here, so both pieces have to be changed
            // together.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10217, 260, true));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl58 = this.@__BuildControlbtnBrowse();
            @__parser.AddParsedSubObject(@__ctrl58);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.FileUpload @__ctrl59 = this.@__BuildControlfuImage();
            @__parser.AddParsedSubObject(@__ctrl59);
            // Closes the avatar container and the table, then opens the buttons div that holds
            // btnSave.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <br />\r\n            <div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl60 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl60);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl61 = this.@__BuildControllblLicenseWarning();
            @__parser.AddParsedSubObject(@__ctrl61);
            // Switches from the form table to the user-list block using markup from the string
            // resource. The three resource-based pieces must stay in step with the literals around
            // them.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10477, 336, true));
            System.Web.UI.WebControls.Label @__ctrl62 = this.@__BuildControllblEndUserList();
            @__parser.AddParsedSubObject(@__ctrl62);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10813, 259, true));
            System.Web.UI.WebControls.Label @__ctrl63 = this.@__BuildControllblRecentRegisteredUsers();
            @__parser.AddParsedSubObject(@__ctrl63);
            // Closes the heading link opened in the resource markup, then opens the scrolling div
            // that wraps the grid.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div class=\"gridview\" style=\"height:272px;overflow:auto;\">\r\n                                "));
            System.Web.UI.WebControls.GridView @__ctrl64 = this.@__BuildControlgridviewEndUser();
            @__parser.AddParsedSubObject(@__ctrl64);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl65 = this.@__BuildControllblEndUserNotFound();
            @__parser.AddParsedSubObject(@__ctrl65);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </div>\r\n                        </div>\r\n                        <div style=\"clear:both; padding:5px; background-color:#FFF8DC\">\r\n                            "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl66 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl66);
            // The last resource-based piece ends the form's content after btnOK.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11072, 449, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page: the doctype and html opening, the head, the body with the form,
        /// then the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(administration_useradd_aspx @__ctrl) {
            // Culture is set before any control is built, so formatting applied while building
            // follows the request's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Plain text before the head. Because it is a LiteralControl, it is written out
            // exactly as given.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.o" +
                    "rg/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1" +
                    "999/xhtml\">\r\n"));
            // The head has to be a server control so that themes and Page.Title can write into it.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            // The form sits between the body literals, so everything it contains renders inside
            // body.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Sets the page up before its lifecycle starts. The steps run in a fixed order that the
        /// control builders depend on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Runs the base page setup first so that the page's own state exists before controls
            // are added.
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because CreateResourceBasedLiteralControl reads
            // from this resource.
            this.SetStringResourcePointer(global::ASP.administration_useradd_aspx.@__stringResource, 0);
            // Builds the control tree on this instance. Control fields in the base class are null
            // until this call returns.
            this.@__BuildControlTree(this);
            // Attaches the shared dependencies so that editing the .aspx or its code file triggers
            // recompilation.
            this.AddWrappedFileDependencies(global::ASP.administration_useradd_aspx.@__fileDependencies);
            // Turns on request validation: Form, QueryString and Cookies values are checked for
            // markup-like content when they are read, and a match throws an exception instead of
            // returning the value.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the framework uses as this page type's hash code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1507377343;
        }
        
        /// <summary>
        /// Entry point for the request. It passes straight to the base page, which runs the full
        /// page lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
