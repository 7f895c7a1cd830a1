/*
 * Builds the server control tree for the page at ~/DepartmentAffair/ProjectAdjustDegree.aspx on
 * top of the DepartmentAffair_ProjectAdjustDegree base class, and fills that class's control
 * fields so its handlers can use them. The first instance reads the shared string resource and the
 * file dependency list into static fields, and every later instance reuses them.
 * FrameworkInitialize then builds the tree: the head with title and stylesheet, then a form with a
 * project summary table, a completion-degree text box with two validators, and OK and Return
 * buttons. A second namespace holds a factory class whose private static methods each return a new
 * instance of one page class.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Derives from the code-behind type so the inherited fields and handlers (checkPercent,
    /// btnOK_Click, btnReturn_Click) are bound here, and implements IHttpHandler so the runtime can
    /// pass requests straight to an instance.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class departmentaffair_projectadjustdegree_aspx : global::DepartmentAffair_ProjectAdjustDegree, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag shared by all instances of this page; once true, the constructor skips
        /// reloading the string resource and the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared string resource set by the first constructed instance and passed to
        /// SetStringResourcePointer in FrameworkInitialize, so every instance reads its literal
        /// text from the same object.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, built once in the constructor and registered
        /// on each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public departmentaffair_projectadjustdegree_aspx() {
            // Sets the page's app-relative path on every instance, before the one-time
            // initialization below reads the string resource.
            this.AppRelativeVirtualPath = "~/DepartmentAffair/ProjectAdjustDegree.aspx";
            // Only the first instance takes this branch; later instances see the flag already true
            // and reuse the static values.
            if ((global::ASP.departmentaffair_projectadjustdegree_aspx.@__initialized == false)) {
                global::ASP.departmentaffair_projectadjustdegree_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Two entries: the markup file and its code-behind file, in that order; adding a
                // third source file means growing this array.
                dependencies = new string[2];
                dependencies[0] = "~/DepartmentAffair/ProjectAdjustDegree.aspx";
                dependencies[1] = "~/DepartmentAffair/ProjectAdjustDegree.aspx.cs";
                global::ASP.departmentaffair_projectadjustdegree_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after both static values are stored, so the branch runs only until
                // those values exist.
                global::ASP.departmentaffair_projectadjustdegree_aspx.@__initialized = true;
            }
            // Runs for every instance, outside the one-time branch; ScriptTimeout is in seconds,
            // so the limit is 30,000,000 seconds.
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
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adds the title through IParserAccessor, the same way the head's parsed children are
            // attached.
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl4);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAdjustTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAdjustTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAdjustTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidProjectID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidProjectID = @__ctrl;
            @__ctrl.ID = "hidProjectID";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblProjectTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblProjectTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectTitleValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblProjectTitleValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblProjectTitleValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartmentValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartmentValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartmentValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLeader() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblProjectLeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblProjectLeader";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblProjectLeaderValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblProjectLeaderValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblProjectLeaderValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCompletionDegree() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCompletionDegree = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCompletionDegree";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCompletionDegreeValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCompletionDegreeValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCompletionDegreeValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCompletionDegreeNew() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCompletionDegreeNew = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCompletionDegreeNew";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCompletionDegree() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCompletionDegree = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCompletionDegree";
            // MaxLength is rendered as the input's maxlength attribute, so it limits typing in the
            // browser to three characters (for example "100"), but the posted value itself is not
            // shortened.
            @__ctrl.MaxLength = 3;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrCompletionDegree() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrCompletionDegree = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrCompletionDegree";
            @__ctrl.ControlToValidate = "txtCompletionDegree";
            @__ctrl.CssClass = "redtext";
            // Dynamic display keeps the error text from taking layout space until validation
            // fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxCompletionDegree() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxCompletionDegree = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxCompletionDegree";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // checkPercent decides IsValid for this validator; it is inherited from the base
            // class.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkPercent);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.CssClass = "regular";
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReturn() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReturn = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReturn";
            @__ctrl.CssClass = "regular";
            // Without this, the required-field validator would block leaving the page whenever the
            // box is empty.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnReturn_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the wrapper div and the h2 that holds the heading label and the hidden project
            // ID.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl5;
            @__ctrl5 = this.@__BuildControllblAdjustTitle();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl6;
            @__ctrl6 = this.@__BuildControlhidProjectID();
            @__parser.AddParsedSubObject(@__ctrl6);
            // Closes the heading and opens the table whose first row holds the project title.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControllblProjectTitle();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">"));
            System.Web.UI.WebControls.Label @__ctrl8;
            @__ctrl8 = this.@__BuildControllblProjectTitleValue();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl9;
            @__ctrl9 = this.@__BuildControllblDepartment();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl10;
            @__ctrl10 = this.@__BuildControllblDepartmentValue();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl11;
            @__ctrl11 = this.@__BuildControllblProjectLeader();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl12;
            @__ctrl12 = this.@__BuildControllblProjectLeaderValue();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl13;
            @__ctrl13 = this.@__BuildControllblCompletionDegree();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl14;
            @__ctrl14 = this.@__BuildControllblCompletionDegreeValue();
            @__parser.AddParsedSubObject(@__ctrl14);
            // The empty cell separates the current completion degree from the new-value caption
            // and input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl15;
            @__ctrl15 = this.@__BuildControllblCompletionDegreeNew();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl16;
            @__ctrl16 = this.@__BuildControltxtCompletionDegree();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17;
            @__ctrl17 = this.@__BuildControlvalrCompletionDegree();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl18;
            @__ctrl18 = this.@__BuildControlvalxCompletionDegree();
            @__parser.AddParsedSubObject(@__ctrl18);
            // Closes the table and opens the div that holds the two buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl19;
            @__ctrl19 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl20;
            @__ctrl20 = this.@__BuildControlbtnReturn();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>    \r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.departmentaffair_projectadjustdegree_aspx @__ctrl) {
            // Runs before any control is created, so culture-dependent settings are already in
            // place while the tree is built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl21;
            @__ctrl21 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.departmentaffair_projectadjustdegree_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.departmentaffair_projectadjustdegree_aspx.@__fileDependencies);
            // Turns on request validation, so markup-like form or query-string input raises
            // HttpRequestValidationException when those collections are read.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1147660869;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    using System;
    
    
    /// <summary>
    /// DebuggerNonUserCode lets the debugger step over this class, and EditorBrowsable Never hides
    /// it from code completion.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.CompilerServices.CompilerGenerated()]
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    internal class FastObjectFactory_app_web_nr55m3ze {
        
        /// <summary>
        /// The private constructor means the class is never instantiated; it is used only through
        /// its static methods.
        /// </summary>
        private FastObjectFactory_app_web_nr55m3ze() {
        }
        
        /// <summary>
        /// Each Create method builds one page class with its parameterless constructor and returns
        /// it as object.
        /// </summary>
        private static object Create_ASP_departmentaffair_projectmanagement_aspx() {
            return new ASP.departmentaffair_projectmanagement_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectlogedit_aspx() {
            return new ASP.departmentaffair_projectlogedit_aspx();
        }
        
        private static object Create_ASP_departmentaffair_resourceedit_aspx() {
            return new ASP.departmentaffair_resourceedit_aspx();
        }
        
        private static object Create_ASP_departmentaffair_resourceborrowedit_aspx() {
            return new ASP.departmentaffair_resourceborrowedit_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectadjustdegree_aspx() {
            // Calls the constructor above, which runs the one-time static setup if no instance has
            // been created yet.
            return new ASP.departmentaffair_projectadjustdegree_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectprogress_aspx() {
            return new ASP.departmentaffair_projectprogress_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectedit_aspx() {
            return new ASP.departmentaffair_projectedit_aspx();
        }
        
        private static object Create_ASP_departmentaffair_resourcemanagement_aspx() {
            return new ASP.departmentaffair_resourcemanagement_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectplanedit_aspx() {
            return new ASP.departmentaffair_projectplanedit_aspx();
        }
        
        private static object Create_ASP_departmentaffair_projectenduser_aspx() {
            return new ASP.departmentaffair_projectenduser_aspx();
        }
    }
}
