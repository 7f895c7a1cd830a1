/*
 * Builds a minimal upload page on top of PersonalOffice_Upload: a head with an empty title, and a
 * form that holds only an empty div. The first instance wraps the two dependency paths into a
 * static field, and FrameworkInitialize adds them to every instance after it builds the tree. No
 * string resource is used, so every part of the markup is built from controls and literals. The
 * base class's Page_Load writes its 1 or 0 result before this markup is rendered, so that text
 * comes first in the response body.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///personaloffice_upload_aspx 的类定义
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class personaloffice_upload_aspx : global::PersonalOffice_Upload, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so all instances share it. It becomes true once the first constructor has stored
        /// the wrapped dependencies.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// personaloffice_upload_aspx 构造函数。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public personaloffice_upload_aspx() {
            string[] dependencies;
            // The path is set on every instance, while the dependency setup below runs only for
            // the first.
            this.AppRelativeVirtualPath = "~/PersonalOffice/Upload.aspx";
            if ((global::ASP.personaloffice_upload_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/Upload.aspx";
                dependencies[1] = "~/PersonalOffice/Upload.aspx.cs";
                global::ASP.personaloffice_upload_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.personaloffice_upload_aspx.@__initialized = true;
            }
            // Applied on every construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// The form holds only an empty div. The FileData file that Page_Load reads comes from the
        /// posted request, not from any input declared here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n    \r\n    </div>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs culture initialisation first, then adds the doctype literal, the head, the body,
        /// the form and the closing tags, in that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(personaloffice_upload_aspx __ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                    ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1" +
                    "999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Builds the tree, then registers dependencies, then turns on request validation. There is
        /// no string resource pointer step, because this page has no resource literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.personaloffice_upload_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1616687229;
        }
        
        /// <summary>
        /// Passes the request straight to the Page implementation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
