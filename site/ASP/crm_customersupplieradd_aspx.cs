/*
 * Builds the server-side control tree for the customer/supplier add page and serves it as an HTTP
 * handler, with its behaviour inherited from CRM_CustomerSupplierAdd. The constructor fills three
 * static fields once per type, and later instances reuse them. FrameworkInitialize then points the
 * page at the shared string resource and builds the tree top-down through the private builder
 * methods. Each builder creates one control, stores it in the base-class field of the same name
 * where there is one, and returns it to its parent builder, which adds it in render order. The
 * markup is a head with a stylesheet and a form holding a three-entry tab list whose third entry
 * is marked as selected.
 */
namespace ASP {
    using System;
    using System.Resources;
    using System.Web;
    using System.Web.DataAccess;
    using System.Web.Mail;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class crm_customersupplieradd_aspx : CRM_CustomerSupplierAdd, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true after the first constructor call has filled the two static fields below, so
        /// later instances skip that work and share the stored values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared string resource, read once per type. Literal chunks in the tree are cut from it
        /// by offset and length, so it must be set on the page before the tree is built.
        /// </summary>
        private static System.Object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the page's markup and code file paths, registered on each request in
        /// FrameworkInitialize.
        /// </summary>
        private static System.Object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public crm_customersupplieradd_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/CRM/CustomerSupplierAdd.aspx";
            // Only an instance that finds the flag still false reads the resource and wraps the
            // dependency list. The flag is set last, after both statics hold values.
            if ((crm_customersupplieradd_aspx.@__initialized == false)) {
                crm_customersupplieradd_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/CRM/CustomerSupplierAdd.aspx";
                dependencies[1] = "~/CRM/CustomerSupplierAdd.aspx.cs";
                crm_customersupplieradd_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                crm_customersupplieradd_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds and is set outside the one-time block, so every instance
            // applies this limit to its own request.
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
            @__ctrl.Href = "../CSS/desktop.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11731, 516, false));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerInfo() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Stores the label in the field inherited from the base class, so base-class code can
            // reach it.
            this.lblCustomerInfo = @__ctrl;
            // The skin from the page's style sheet theme is applied before ID and other
            // properties, so any value set after this call overrides the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustomerInfo";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag1 = @__ctrl;
            @__ctrl.ID = "tag1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"CustomerManagement.aspx\">"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblCustomerInfo();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSupplierInfo() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSupplierInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSupplierInfo";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag2 = @__ctrl;
            @__ctrl.ID = "tag2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"SupplierManagement.aspx\">"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSupplierInfo();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblNewCustomersSuppliers() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblNewCustomersSuppliers = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblNewCustomersSuppliers";
            // Only this tab label gets the selectspan1 class, which sets it apart from the other
            // two labels.
            @__ctrl.CssClass = "selectspan1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag3 = @__ctrl;
            @__ctrl.ID = "tag3";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The third tab is the current one: its anchor carries the selectli1 class and points
            // to '#', so clicking it stays on this page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a class=\"selectli1\" href=\"#\">"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblNewCustomersSuppliers();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControltag1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControltag2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControltag3();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The rest of the form markup comes from the shared string resource. The true argument
            // marks that slice as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12247, 357, true));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(crm_customersupplieradd_aspx @__ctrl) {
            // Culture is set before any control is created, so every control built below sees it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http" +
                        "://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http:" +
                        "//www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The script block follows the form, so when the browser runs it the form markup above
            // has already been parsed. frmCommon_Load_Init must be defined by that point.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n        " +
                        "frmCommon_Load_Init();\r\n    </script>\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Order matters here: the resource pointer is set before the tree is built, because
            // resource-based literals read their text through it.
            this.SetStringResourcePointer(crm_customersupplieradd_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(crm_customersupplieradd_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when page code reads them later.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1040293509;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
