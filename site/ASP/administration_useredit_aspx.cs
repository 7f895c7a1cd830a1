/*
 * Builds and serves the user-edit administration page. On each request, FrameworkInitialize points
 * the instance at the shared string resource, assembles the control tree, registers file
 * dependencies and turns on request input validation. The tree is built top-down:
 * __BuildControlTree adds the doctype literal, then a head with a title and two stylesheet links,
 * then the form. The form builder calls one small builder per server control and places static
 * HTML literals between them. Most builders store their control in a field inherited from
 * Administration_UserEdit, apply the style sheet skin, set properties, and wire validators and
 * buttons to that base class's handler methods.
 */
namespace ASP {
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
    using System.Drawing;
    using FenlaNor.Common;
    using FenlaNor.Operational;
    using FenlaNor.BusinessLogic;
    using FenlaNor.Permission;
    using IO = System.IO;
    
    
    /// <summary>
    /// Page class for ~/Administration/UserEdit.aspx. It inherits every control field and handler
    /// method it uses from Administration_UserEdit. Through IHttpHandler, ASP.NET hands matching
    /// requests straight to ProcessRequest.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class administration_useredit_aspx : global::Administration_UserEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance in the app domain. The first constructed instance
        /// fills the two statics below and sets it; later instances skip that work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize hands it to each
        /// instance so that CreateResourceBasedLiteralControl calls can read their static markup
        /// from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the page's two dependency paths. It is built once in the constructor and
        /// added to every response in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public administration_useredit_aspx() {
            string[] dependencies;
            // App-relative path of this page. Relative URLs inside it, such as the ../CSS
            // stylesheet links, resolve against the ~/Administration/ folder.
            this.AppRelativeVirtualPath = "~/Administration/UserEdit.aspx";
            // Only the first instance takes this branch. After that, the static fields already
            // hold the resource and the wrapped dependencies.
            if ((global::ASP.administration_useredit_aspx.@__initialized == false)) {
                // Reads this page type's string resource once. Every later instance reuses the
                // same object through the static field.
                global::ASP.administration_useredit_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/Administration/UserEdit.aspx";
                dependencies[1] = "~/Administration/UserEdit.aspx.cs";
                // Wraps the two paths into the form that AddWrappedFileDependencies expects, so
                // the wrapping is not repeated on every request.
                global::ASP.administration_useredit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both statics are filled. If an earlier step throws, the flag
                // stays false and the next instance retries the setup.
                global::ASP.administration_useredit_aspx.@__initialized = true;
            }
            // Sets the request time limit to 30,000,000 seconds (ScriptTimeout is measured in
            // seconds) on every instance. This lets long-running work in this page outlive the
            // default limit; ASP.NET enforces this limit only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // A relative href, resolved by the browser against the page's URL. It therefore points
            // to a CSS folder one level above Administration.
            @__ctrl.Href = "../CSS/desktop.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/control.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Passing "head" as the tag name makes this the page's Header. Page.Title and theme
            // stylesheets depend on that header being present.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Each child is added through IParserAccessor, the same path the page parser uses. The
            // head therefore owns these controls as ordinary children.
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Adds the rest of the head's static markup. The text is read from the page's string
            // resource at the given offset and length instead of being written inline; the true
            // flag marks that text as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3815, 1928, true));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblUserInfoEdit() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // The field is assigned before any property is set. Base-class code reading
            // lblUserInfoEdit later works on the very control that sits in the tree.
            this.lblUserInfoEdit = @__ctrl;
            // Applies the style sheet skin first, so the ID and any property assigned after this
            // line override what the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUserInfoEdit";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblUserAccount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUserAccount";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtEndUserCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEndUserCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndUserCode";
            // MaxLength is rendered as the maxlength attribute and limits typing in the browser
            // only. The server does not trim or reject longer posted text.
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtwm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblEndUserCodeCheck() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndUserCodeCheck = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserCodeCheck";
            @__ctrl.Text = "*";
            @__ctrl.CssClass = "redtext boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtEndUserID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEndUserID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndUserID";
            // An invisible text box is not rendered, so no input reaches the browser. Its Text is
            // still saved in view state and restored on postback, which keeps the ID available to
            // server code across requests.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl_valrUserAccount() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrUserAccount";
            // The validator names its target by ID. The ID must match the one set in the
            // txtEndUserCode builder, or the page throws when it validates.
            @__ctrl.ControlToValidate = "txtEndUserCode";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            // Dynamic display reserves no space until the validator fails, so the row keeps its
            // width while the code is valid.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControl_valxUserAccount() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxUserAccount";
            // With ControlToValidate set, a CustomValidator skips ServerValidate when the target's
            // text is empty, because ValidateEmptyText defaults to false. For example, an empty
            // code triggers only valrUserAccount, while "abc" reaches isEndUserCodeExist.
            @__ctrl.ControlToValidate = "txtEndUserCode";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // isEndUserCodeExist is a method of the base class. It receives the trimmed code in
            // args.Value and reports its verdict through args.IsValid.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isEndUserCodeExist);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPassword";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPassword";
            // In Password mode the box renders as type="password" and never writes its text back
            // into the HTML. The text is also kept out of view state, so after any postback the
            // box is empty again unless the user retypes it.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtwm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblPasswordEditRemind() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPasswordEditRemind = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPasswordEditRemind";
            @__ctrl.CssClass = "boldtext redtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblConfirmPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblConfirmPassword";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtConfirmPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtConfirmPassword";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtwm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblPasswordEditRemind2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPasswordEditRemind2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPasswordEditRemind2";
            @__ctrl.CssClass = "boldtext redtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControl_valcConfirmPassword() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.valcConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valcConfirmPassword";
            // The confirm box is the validated control. A CompareValidator passes when that
            // control is empty, so "abc" in Password with an empty confirm box passes this check,
            // while "abc" against "abd" fails.
            @__ctrl.ControlToValidate = "txtConfirmPassword";
            // The other side of the comparison. Its value is read from txtPassword at validation
            // time.
            @__ctrl.ControlToCompare = "txtPassword";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblUserName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUserName";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtUserName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtUserName";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtwm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl_valrUserName() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrUserName";
            // Targets txtUserName by ID, so an all-blank name fails here before it is stored.
            @__ctrl.ControlToValidate = "txtUserName";
            @__ctrl.ErrorMessage = "";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControl_valxUserName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxUserName";
            // This validator has no ControlToValidate. A CustomValidator without a target runs
            // ServerValidate on every validation pass, empty input included, with args.Value
            // empty; for a blank name, both this check and valrUserName run.
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // checkNameFormat is a base-class method. It has to read txtUserName itself, because
            // args.Value carries no text when no control is named.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkNameFormat);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblForeignName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblForeignName";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtForeignName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtForeignName";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtwm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControl_valxForeignName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxForeignName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxForeignName";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkForeignNameFormat);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblGender() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblGender = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblGender";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControl_dropGender() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropGender = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropGender";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControl_dropDepartment() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropDepartment";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblEndUserRole() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndUserRole = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserRole";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblEndUserRoleValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndUserRoleValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserRoleValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblAddressLine() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddressLine";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtAddressLine() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAddressLine";
            @__ctrl.CssClass = "txtwxl";
            @__ctrl.MaxLength = 250;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtAddressID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtAddressID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAddressID";
            // Like txtEndUserID, the ID is not rendered to the browser but stays in view state, so
            // it is still present when the form posts back.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblForeignAddressLine() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblForeignAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblForeignAddressLine";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtForeignAddressLine() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtForeignAddressLine = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtForeignAddressLine";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblCity() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCity";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtCity() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCity";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblState() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblState = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblState";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtState() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtState = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtState";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblCountry() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCountry";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtCountry() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCountry";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblPostalCode() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPostalCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPostalCode";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtPostalCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPostalCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPostalCode";
            @__ctrl.MaxLength = 100;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblPhone() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPhone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPhone";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtPhone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPhone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPhone";
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtContactInformationID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtContactInformationID = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtContactInformationID";
            // Not rendered, but kept in view state, so the ID is still present when the form posts
            // back.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblMobileTelephone() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMobileTelephone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMobileTelephone";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtMobileTelephone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMobileTelephone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMobileTelephone";
            @__ctrl.MaxLength = 50;
            @__ctrl.CssClass = "txtwxl";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblFax() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFax = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFax";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtFax() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtFax = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFax";
            @__ctrl.CssClass = "txtwxl";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblEmail() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEmail";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtEmail() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEmail";
            @__ctrl.CssClass = "txtwxl";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControl_valeEMail() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.valeEMail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valeEMail";
            @__ctrl.ControlToValidate = "txtEmail";
            // Only CssClass is set; Display keeps its default of Static, so the validator's space
            // is reserved even while the email is valid.
            @__ctrl.CssClass = "redtext";
            @__ctrl.ValidationExpression = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblIM() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblIM = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblIM";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtIM() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtIM = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtIM";
            @__ctrl.CssClass = "txtwxl";
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblMicroblog() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMicroblog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMicroblog";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl_txtMicroblog() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMicroblog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMicroblog";
            @__ctrl.CssClass = "txtwxl";
            @__ctrl.MaxLength = 250;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblEndUserStatus() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndUserStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndUserStatus";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControl_hidEndUserStatus() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidEndUserStatus = @__ctrl;
            @__ctrl.ID = "hidEndUserStatus";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControl_dropEndUserStatus() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropEndUserStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropEndUserStatus";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControl_valxEndUserStatus() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxEndUserStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxEndUserStatus";
            @__ctrl.CssClass = "redtext boldtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // isExceedLimit is a base-class method. It sets args.IsValid to pass or fail the
            // status choice.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isExceedLimit);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblAvatar() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAvatar = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAvatar";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControl_imgAvatar() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imgAvatar = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgAvatar";
            // Only the height is fixed at 120 pixels. With no width set, browsers scale the width
            // to keep the picture's proportions.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(120);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControl_hidImage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidImage = @__ctrl;
            @__ctrl.ID = "hidImage";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl_lblReplaceAvatar() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblReplaceAvatar = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblReplaceAvatar";
            @__ctrl.CssClass = "boldtext";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControl_btnBrowse() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnBrowse = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn");
            // Sets the button's caption to "Search".
            @__ctrl.Value = "Search";
            @__ctrl.ID = "btnBrowse";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload @__BuildControl_fuImage() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.fuImage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "fuImage";
            @__ctrl.CssClass = "file";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl_btnSaveModify() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSaveModify = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSaveModify";
            @__ctrl.CssClass = "regular";
            // btnSaveModify_Click is a base-class method. It is raised after validation whatever
            // the outcome, so the handler learns the result from Page.IsValid.
            @__ctrl.Click += new System.EventHandler(this.btnSaveModify_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl_btnReturn() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReturn = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReturn";
            @__ctrl.CausesValidation = false;
            @__ctrl.CssClass = "regular";
            // btnReturn_Click is a base-class method. It runs without any validation having taken
            // place.
            @__ctrl.Click += new System.EventHandler(this.btnReturn_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControl_form1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // Stores the form in the inherited form1 field before its children exist. Its children
            // are added through the parser interface below.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the container div and the h2 that holds lblUserInfoEdit.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl_lblUserInfoEdit();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Ends the heading, draws a rule, and opens the table. Each later row pairs a caption
            // label cell with an input cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControl_lblUserAccount();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControl_txtEndUserCode();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Whitespace literals like this one copy the markup's line breaks and indentation
            // between controls. Removing them changes only the rendered spacing.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControl_lblEndUserCodeCheck();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControl_txtEndUserID();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControl_valrUserAccount();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl9;
            @__ctrl9 = this.@__BuildControl_valxUserAccount();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl10;
            @__ctrl10 = this.@__BuildControl_lblPassword();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControl_txtPassword();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl12;
            @__ctrl12 = this.@__BuildControl_lblPasswordEditRemind();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl13;
            @__ctrl13 = this.@__BuildControl_lblConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl14;
            @__ctrl14 = this.@__BuildControl_txtConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl15;
            @__ctrl15 = this.@__BuildControl_lblPasswordEditRemind2();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CompareValidator @__ctrl16;
            @__ctrl16 = this.@__BuildControl_valcConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl17;
            @__ctrl17 = this.@__BuildControl_lblUserName();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl18;
            @__ctrl18 = this.@__BuildControl_txtUserName();
            @__parser.AddParsedSubObject(@__ctrl18);
            // A static red asterisk marks the user name as required. It is plain HTML, not a
            // server label, so code cannot hide or change it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl19;
            @__ctrl19 = this.@__BuildControl_valrUserName();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl20;
            @__ctrl20 = this.@__BuildControl_valxUserName();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl21;
            @__ctrl21 = this.@__BuildControl_lblForeignName();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl22;
            @__ctrl22 = this.@__BuildControl_txtForeignName();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl23;
            @__ctrl23 = this.@__BuildControl_valxForeignName();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl24;
            @__ctrl24 = this.@__BuildControl_lblGender();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl25;
            @__ctrl25 = this.@__BuildControl_dropGender();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl26;
            @__ctrl26 = this.@__BuildControl_lblDepartment();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl27;
            @__ctrl27 = this.@__BuildControl_dropDepartment();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl28;
            @__ctrl28 = this.@__BuildControl_lblEndUserRole();
            @__parser.AddParsedSubObject(@__ctrl28);
            // The role row puts the value label straight into its cell with no input beside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl29;
            @__ctrl29 = this.@__BuildControl_lblEndUserRoleValue();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl30;
            @__ctrl30 = this.@__BuildControl_lblAddressLine();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl31;
            @__ctrl31 = this.@__BuildControl_txtAddressLine();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl32;
            @__ctrl32 = this.@__BuildControl_txtAddressID();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl33;
            @__ctrl33 = this.@__BuildControl_lblForeignAddressLine();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl34;
            @__ctrl34 = this.@__BuildControl_txtForeignAddressLine();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl35;
            @__ctrl35 = this.@__BuildControl_lblCity();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl36;
            @__ctrl36 = this.@__BuildControl_txtCity();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl37;
            @__ctrl37 = this.@__BuildControl_lblState();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl38;
            @__ctrl38 = this.@__BuildControl_txtState();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl39;
            @__ctrl39 = this.@__BuildControl_lblCountry();
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl40;
            @__ctrl40 = this.@__BuildControl_txtCountry();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl41;
            @__ctrl41 = this.@__BuildControl_lblPostalCode();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl42;
            @__ctrl42 = this.@__BuildControl_txtPostalCode();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl43;
            @__ctrl43 = this.@__BuildControl_lblPhone();
            @__parser.AddParsedSubObject(@__ctrl43);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl44;
            @__ctrl44 = this.@__BuildControl_txtPhone();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl45;
            @__ctrl45 = this.@__BuildControl_txtContactInformationID();
            @__parser.AddParsedSubObject(@__ctrl45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl46;
            @__ctrl46 = this.@__BuildControl_lblMobileTelephone();
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl47;
            @__ctrl47 = this.@__BuildControl_txtMobileTelephone();
            @__parser.AddParsedSubObject(@__ctrl47);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl48;
            @__ctrl48 = this.@__BuildControl_lblFax();
            @__parser.AddParsedSubObject(@__ctrl48);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl49;
            @__ctrl49 = this.@__BuildControl_txtFax();
            @__parser.AddParsedSubObject(@__ctrl49);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl50;
            @__ctrl50 = this.@__BuildControl_lblEmail();
            @__parser.AddParsedSubObject(@__ctrl50);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl51;
            @__ctrl51 = this.@__BuildControl_txtEmail();
            @__parser.AddParsedSubObject(@__ctrl51);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl52;
            @__ctrl52 = this.@__BuildControl_valeEMail();
            @__parser.AddParsedSubObject(@__ctrl52);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl53;
            @__ctrl53 = this.@__BuildControl_lblIM();
            @__parser.AddParsedSubObject(@__ctrl53);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl54;
            @__ctrl54 = this.@__BuildControl_txtIM();
            @__parser.AddParsedSubObject(@__ctrl54);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl55;
            @__ctrl55 = this.@__BuildControl_lblMicroblog();
            @__parser.AddParsedSubObject(@__ctrl55);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl56;
            @__ctrl56 = this.@__BuildControl_txtMicroblog();
            @__parser.AddParsedSubObject(@__ctrl56);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl57;
            @__ctrl57 = this.@__BuildControl_lblEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl57);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.HiddenField @__ctrl58;
            @__ctrl58 = this.@__BuildControl_hidEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl58);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl59;
            @__ctrl59 = this.@__BuildControl_dropEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl59);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl60;
            @__ctrl60 = this.@__BuildControl_valxEndUserStatus();
            @__parser.AddParsedSubObject(@__ctrl60);
            // Closes the status row and opens the avatar row. The top-aligned caption cell lines
            // the label up with the top of the 120-pixel image.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n\r\n                <tr>\r\n                    <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl61;
            @__ctrl61 = this.@__BuildControl_lblAvatar();
            @__parser.AddParsedSubObject(@__ctrl61);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" </td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl62;
            @__ctrl62 = this.@__BuildControl_imgAvatar();
            @__parser.AddParsedSubObject(@__ctrl62);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.HiddenField @__ctrl63;
            @__ctrl63 = this.@__BuildControl_hidImage();
            @__parser.AddParsedSubObject(@__ctrl63);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl64;
            @__ctrl64 = this.@__BuildControl_lblReplaceAvatar();
            @__parser.AddParsedSubObject(@__ctrl64);
            // The rest of this row's markup, up to the Browse button, is read from the string
            // resource at the given offset and length instead of being written inline.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5743, 260, true));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl65;
            @__ctrl65 = this.@__BuildControl_btnBrowse();
            @__parser.AddParsedSubObject(@__ctrl65);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.FileUpload @__ctrl66;
            @__ctrl66 = this.@__BuildControl_fuImage();
            @__parser.AddParsedSubObject(@__ctrl66);
            // Closes the avatar row and the table, then opens the buttons div that holds the save
            // and return buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <br />                    \r\n            <div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl67;
            @__ctrl67 = this.@__BuildControl_btnSaveModify();
            @__parser.AddParsedSubObject(@__ctrl67);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl68;
            @__ctrl68 = this.@__BuildControl_btnReturn();
            @__parser.AddParsedSubObject(@__ctrl68);
            // Closes the buttons div and the container div. The form's own closing tag is written
            // when the form renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.administration_useredit_aspx @__ctrl) {
            // Runs the culture hook before any control is created, so a culture set there applies
            // to all the controls built below and to later formatting and data binding.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Writes the XHTML 1.0 Transitional doctype and the opening html tag as one literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.o" +
                        "rg/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            // The head is built before the form, so the header exists when later page code sets
            // the title or adds stylesheets.
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            // Builds the form and its whole subtree in a single call. Every control field it
            // assigns is set by the time this returns.
            @__ctrl3 = this.@__BuildControl_form1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base setup runs first, so the page object is ready before any control is attached.
            base.FrameworkInitialize();
            // Must come before the tree is built. The literals made by
            // CreateResourceBasedLiteralControl in the head and form builders read their text
            // through this pointer.
            this.SetStringResourcePointer(global::ASP.administration_useredit_aspx.@__stringResource, 0);
            // Builds the whole control tree onto this instance. After this, every inherited
            // control field is set and every handler is wired.
            this.@__BuildControlTree(this);
            // Adds the markup and code-behind paths to the response's file dependencies, so any
            // output-cached copy of this page is tied to those two files.
            this.AddWrappedFileDependencies(global::ASP.administration_useredit_aspx.@__fileDependencies);
            // Turns on validation of Form, QueryString and Cookies when they are read. Posted
            // values that look like HTML markup then raise HttpRequestValidationException instead
            // of reaching the text boxes.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1826448433;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
