#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.Profile;
    
    
    /// <summary>
    /// Page handler for the mail details view: it derives from PersonalOffice_MailDetails, which
    /// must declare every control field assigned below (btnReturn, hidMailID, lblContent,
    /// ModalPopupExtender1 and the rest) and every Click handler wired here. It also implements
    /// IHttpHandler, so the runtime can call ProcessRequest on it directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class personaloffice_maildetails_aspx : global::PersonalOffice_MailDetails, System.Web.IHttpHandler {
        /// <summary>
        /// Static guard shared by every instance: while false, the next constructor call reads the
        /// string resource and builds the dependency list. After that, later instances reuse the
        /// cached values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource as returned by ReadStringResource. FrameworkInitialize
        /// passes it to SetStringResourcePointer so that CreateResourceBasedLiteralControl can
        /// slice literal HTML out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, built once and added to every instance in
        /// FrameworkInitialize. A change to either listed file then invalidates this page type.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for each request instance. It sets the app-relative path, does the one-time static
        /// setup on first use only, and raises the script timeout for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public personaloffice_maildetails_aspx() {
            string[] dependencies;
            // Set before any other work so that anything resolving relative URLs or reporting on
            // this page sees the correct virtual path.
            this.AppRelativeVirtualPath = "~/PersonalOffice/MailDetails.aspx";
            // The check and the assignments are not locked, so two first requests can both run the
            // block. Both write values built the same way, so whichever finishes last leaves the
            // same kind of value.
            if ((global::ASP.personaloffice_maildetails_aspx.@__initialized == false)) {
                // Read before the dependency list because FrameworkInitialize needs this resource
                // in every instance. The constructor runs before FrameworkInitialize, so the
                // resource is ready by then.
                global::ASP.personaloffice_maildetails_aspx.@__stringResource = this.ReadStringResource();
                // Two entries: the markup file and its code file. GetWrappedFileDependencies turns
                // them into the form that AddWrappedFileDependencies later accepts.
                dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/MailDetails.aspx";
                dependencies[1] = "~/PersonalOffice/MailDetails.aspx.cs";
                global::ASP.personaloffice_maildetails_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so a failure in either read above leaves the flag false and the next
                // instance tries the setup again.
                global::ASP.personaloffice_maildetails_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows about 347 days (30,000,000 /
            // 86,400 ≈ 347.2). It is set on every instance, outside the one-time block, because it
            // is a per-request server setting.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the head element: an empty title, two stylesheet links, then a resource-based
        /// literal. The order of AddParsedSubObject calls is the order in which these appear inside
        /// the rendered head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adding through IParserAccessor puts the title into the head's child collection
            // exactly as the markup parser would, ahead of the links added next.
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Reads 712 characters starting at offset 17383 of the string resource set up in
            // FrameworkInitialize. The false argument marks the slice as not limited to ASCII. If
            // the markup changes but the resource does not, this slice would no longer line up.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17383, 712, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates an empty title control. No text is set here, so any page title has to be
        /// assigned at run time or the title renders empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the common stylesheet. Href is relative to the page's folder, so it
        /// resolves one level up.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Relative path: moving the page to a different folder depth would break this link.
            // The type and rel attributes are set through IAttributeAccessor because HtmlLink has
            // no typed properties for them.
            @__ctrl.Href = "../CSS/common.css";
            
            #line default
            #line hidden
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as the common stylesheet link, for the button stylesheet. It is added to
        /// the head after the common one, so its rules win on equal specificity.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Href = "../CSS/button.css";
            
            #line default
            #line hidden
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the return button and stores it in btnReturn before setting anything else, so
        /// the field refers to the same instance that the form later adds to its child list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReturn() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            // Assigned first so that code-behind handlers can reach the control through the field
            // as soon as the tree exists.
            this.btnReturn = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Applied before the markup properties below, so any value in the page's stylesheet
            // theme is a default that the explicit ID, Text and CssClass settings override.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 64 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnReturn";
            
            #line default
            #line hidden
            #line 64 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Empty text here; whatever caption the button shows has to be set at run time, since
            // no other value is given in this method.
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 64 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 64 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // The postback from this button raises Click, which calls btnReturn_Click on the page.
            // Removing this wiring leaves the button posting back with no action.
            @__ctrl.Click += new System.EventHandler(this.btnReturn_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the delete button with the same skin, empty text and "regular" class as the other
        /// toolbar buttons. Its Click goes to btnDelete_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDelete() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnDelete = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 65 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnDelete";
            
            #line default
            #line hidden
            #line 65 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 65 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 65 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnDelete_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the restore button: empty text, "regular" class, and Click wired to
        /// btnRestore_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnRestore() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnRestore = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 66 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnRestore";
            
            #line default
            #line hidden
            #line 66 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 66 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 66 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnRestore_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the complete-delete button. Unlike the buttons around it, no Text is assigned
        /// here. ModalPopupExtender1 targets this control's ID, so clicking it in the browser opens
        /// the confirmation popup; renaming the ID breaks that link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCompletelyDelete() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCompletelyDelete = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 67 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnCompletelyDelete";
            
            #line default
            #line hidden
            #line 67 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 67 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // A server Click handler is still wired, but the extender that targets this button
            // takes over its client click, so whether the handler ever runs depends on the client
            // script.
            @__ctrl.Click += new System.EventHandler(this.btnCompletelyDelete_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a second complete-delete button that sets only its ID and Click handler: no text,
        /// no CssClass. It is the only toolbar button with neither.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCompletelyDeleteTrue() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCompletelyDeleteTrue = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 68 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnCompletelyDeleteTrue";
            
            #line default
            #line hidden
            #line 68 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnCompletelyDeleteTrue_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the reply button: empty text, "regular" class, and Click routed to
        /// btnReply_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReply() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReply = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 69 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnReply";
            
            #line default
            #line hidden
            #line 69 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 69 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 69 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnReply_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the forwarding button, the last of the seven toolbar buttons. Click routes to
        /// btnForwarding_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnForwarding() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnForwarding = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 70 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnForwarding";
            
            #line default
            #line hidden
            #line 70 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 70 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            #line 70 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnForwarding_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidMailID text box. The form places it inside a div with class "hidden", so
        /// its value posts back with the form even though it sits in that container. Only the ID is
        /// set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlhidMailID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.hidMailID = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 122 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "hidMailID";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidYearMonth text box, the second control in the "hidden" div. Like
        /// hidMailID it gets only an ID, so any value is set at run time or by the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlhidYearMonth() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.hidYearMonth = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 123 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "hidYearMonth";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sender image with a 1-pixel solid gray border and a fixed height of 45
        /// pixels. No ImageUrl is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControlimgEndUser() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imgEndUser = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 125 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "imgEndUser";
            
            #line default
            #line hidden
            #line 125 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            
            #line default
            #line hidden
            #line 125 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Unit(1D, Pixel) renders as "1px". Border style, width and color are all set so the
            // border shows regardless of browser defaults.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            #line 125 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.BorderColor = System.Drawing.Color.Gray;
            
            #line default
            #line hidden
            #line 125 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Only the height is fixed; the width is left unset, so the rendered width follows the
            // image's own proportions.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(45D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sender name label with empty text and two CSS classes. The form follows it
        /// with a line break and the department label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndUserName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndUserName = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 131 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblEndUserName";
            
            #line default
            #line hidden
            #line 131 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 131 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typeface1 typecolor2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the department label that sits under the sender name. Text starts empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 132 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblDepartment";
            
            #line default
            #line hidden
            #line 132 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 132 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typeface2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the mail title label, the first item inside the "mailbody" div, with class
        /// typeface1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTitle = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 135 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblTitle";
            
            #line default
            #line hidden
            #line 135 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 135 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typeface1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption label for the sender row of the header table. Caption labels use
        /// typecolor1, and value labels use typecolor2 or no class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFrom() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFrom = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 139 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblFrom";
            
            #line default
            #line hidden
            #line 139 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 139 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typecolor1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the value cell label for the sender row, paired with lblFrom in the same table
        /// row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFromValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFromValue = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 140 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblFromValue";
            
            #line default
            #line hidden
            #line 140 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 140 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typecolor2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the recipient caption label. CssClass is set before Text here, the reverse of the
        /// other labels, which makes no difference to the result.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTo() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTo = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 143 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblTo";
            
            #line default
            #line hidden
            #line 143 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typecolor1";
            
            #line default
            #line hidden
            #line 143 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the recipient value label. No CssClass is set, unlike lblFromValue, so it takes
        /// the table's inherited styling.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblToValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblToValue = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 144 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblToValue";
            
            #line default
            #line hidden
            #line 144 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the copy-recipient caption label for the third header row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCc() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCc = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 147 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblCc";
            
            #line default
            #line hidden
            #line 147 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 147 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typecolor1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the copy-recipient value label. Like lblToValue, it has no CssClass.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCcValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCcValue = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 148 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblCcValue";
            
            #line default
            #line hidden
            #line 148 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the time caption label for the last header row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTime = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 151 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblTime";
            
            #line default
            #line hidden
            #line 151 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            #line 151 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "typecolor1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the time value label, with empty text and no class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTimeValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTimeValue = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 152 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblTimeValue";
            
            #line default
            #line hidden
            #line 152 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the body label, placed under the horizontal rule in the mail body. A Label
        /// renders its Text without HTML encoding, so any markup in the assigned text reaches the
        /// page as markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblContent() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblContent = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 155 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblContent";
            
            #line default
            #line hidden
            #line 155 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the attachment caption label with the "boldtext" class. No Text is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAttachment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAttachment = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 161 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblAttachment";
            
            #line default
            #line hidden
            #line 161 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.CssClass = "boldtext";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the attachment div as a server-side generic control so code can fill or hide it.
        /// There is no ApplyStyleSheetSkin call because HtmlGenericControl is not a WebControl and
        /// takes no skin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivAttachment() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAttachment = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "divAttachment";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the AJAX Control Toolkit modal popup that turns the message_box div into a
        /// confirmation dialog. The dialog opens when btnCompletelyDelete is clicked in the
        /// browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlModalPopupExtender1() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.ModalPopupExtender1 = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 175 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "ModalPopupExtender1";
            
            #line default
            #line hidden
            #line 175 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // A string ID, resolved when the extender renders. It has to match
            // btnCompletelyDelete's ID and be reachable from the same naming container.
            @__ctrl.TargetControlID = "btnCompletelyDelete";
            
            #line default
            #line hidden
            #line 176 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // The popup panel is the message_box div built later in the form. The ID links them,
            // not the order of construction.
            @__ctrl.PopupControlID = "message_box";
            
            #line default
            #line hidden
            #line 177 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // The OK control ID is "btnOk", while the button built in the popup has the ID
            // "btnOK". The extender resolves this string when it renders.
            @__ctrl.OkControlID = "btnOk";
            
            #line default
            #line hidden
            #line 178 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Client-side function run when the OK control is clicked. It is defined in the page's
            // client script, not in this class.
            @__ctrl.OnOkScript = "onOK()";
            
            #line default
            #line hidden
            #line 179 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Clicking btnCancel closes the popup without running OnOkScript.
            @__ctrl.CancelControlID = "btnCancel";
            
            #line default
            #line hidden
            #line 180 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.DropShadow = true;
            
            #line default
            #line hidden
            #line 181 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // The same div is the drag handle, so the whole dialog can be dragged, not just a
            // header strip.
            @__ctrl.PopupDragHandleControlID = "message_box";
            
            #line default
            #line hidden
            #line 182 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Explicitly enabled. Setting this to false would let btnCompletelyDelete's click go
            // through without the popup.
            @__ctrl.Enabled = true;
            
            #line default
            #line hidden
            #line 183 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // CSS class for the backdrop the extender draws behind the popup while it is open.
            @__ctrl.BackgroundCssClass = "popbg";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup's header label. Only the ID is set, so its text comes from elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessageBoxHeader() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessageBoxHeader = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 188 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblMessageBoxHeader";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup message label; the field and ID keep the spelling
        /// lblMesssageBoxContent. The markup places it after an exclamation icon.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMesssageBoxContent() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMesssageBoxContent = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 193 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "lblMesssageBoxContent";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup's confirm button with only an ID. It is a server Button, so how a click
        /// behaves depends on the extender's OK handling.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 207 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnOK";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup's cancel button; its ID matches the extender's CancelControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            #line 208 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "btnCancel";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message_box div that the extender uses as the popup. The literals and the
        /// four child controls are added in document order: header label, icon and content label,
        /// then OK and Cancel buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmessage_box() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.message_box = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "message_box";
            
            #line default
            #line hidden
            // Children are added through IParserAccessor so literals and controls form one ordered
            // collection. Literal fragments open tags that a later literal closes, so the tags
            // only balance if every piece is kept in order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the message and header divs. The header's inner div is absolutely positioned
            // with a 150px width, and the header label is added right after it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"message\">\r\n                <div class=\"header\">\r\n                    <div style=\"display:inline; width:150px; position:absolute\">\r\n                        &nbsp;"));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblMessageBoxHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closes the header and opens the content row, with a relative link to the exclamation
            // icon one folder up.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n                </div>\r\n                <div class=\"mL10 mT10\"><img src=\"../Images/Common/exclamation.png\" alt=\"\" />" +
                    "\r\n                    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblMesssageBoxContent();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n                <br />\r\n                <div class=\"buttons" +
                    " mL10 mT10\">\r\n                    "));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Closes the buttons div and the message div opened in the first literal, so
            // message_box's own closing tag wraps complete markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ScriptManager that the AJAX extender needs on the page in order to register
        /// its client scripts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "ScriptManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the main form in render order: toolbar buttons, the hidden fields div, sender
        /// image and name, the mail body table, attachments, then the popup extender, its panel and
        /// the ScriptManager.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            // As in message_box, literals open tags that later literals close, so moving a control
            // means moving the literal fragments around it as well.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the outer div, a table, its first row and cell, and the buttons div that holds
            // the seven toolbar buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <table class=\"noBorder\" >\r\n                <tr class=\"r2\">" +
                    "\r\n                    <td class=\"d1\">\r\n                        <div class=\"buttons\"" +
                    " >\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = this.@__BuildControlbtnReturn();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnRestore();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnCompletelyDelete();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtnCompletelyDeleteTrue();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlbtnReply();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlbtnForwarding();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Opens the div with class "hidden" that holds the two text boxes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <div class=\"hidden\">\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlhidMailID();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControlhidYearMonth();
            @__parser.AddParsedSubObject(@__ctrl9);
            // The markup between the hidden fields and the sender image is read from the string
            // resource: 298 characters at offset 18095. The true argument marks that slice as
            // ASCII only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18095, 298, true));
            System.Web.UI.WebControls.Image @__ctrl10;
            @__ctrl10 = this.@__BuildControlimgEndUser();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>\r\n                        <div class=\"mT15 fl"+
                    "\">\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl11;
            @__ctrl11 = this.@__BuildControllblEndUserName();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl12;
            @__ctrl12 = this.@__BuildControllblDepartment();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        </div>
                        <div class=""mailbody"">
                            "));
            System.Web.UI.WebControls.Label @__ctrl13;
            @__ctrl13 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                            <table>\r\n                                <tr>\r\n " +
                    "                                   <td>"));
            System.Web.UI.WebControls.Label @__ctrl14;
            @__ctrl14 = this.@__BuildControllblFrom();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl15;
            @__ctrl15 = this.@__BuildControllblFromValue();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                </tr>\r\n                                <tr>\r\n   " +
                    "                                 <td>"));
            System.Web.UI.WebControls.Label @__ctrl16;
            @__ctrl16 = this.@__BuildControllblTo();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl17;
            @__ctrl17 = this.@__BuildControllblToValue();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                </tr>\r\n                                <tr>\r\n   " +
                    "                                 <td>"));
            System.Web.UI.WebControls.Label @__ctrl18;
            @__ctrl18 = this.@__BuildControllblCc();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl19;
            @__ctrl19 = this.@__BuildControllblCcValue();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                </tr>\r\n                                <tr>\r\n   " +
                    "                                 <td>"));
            System.Web.UI.WebControls.Label @__ctrl20;
            @__ctrl20 = this.@__BuildControllblTime();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl21;
            @__ctrl21 = this.@__BuildControllblTimeValue();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                </tr>\r\n                            </table>\r\n " +
                    "                           <hr style=\"height:1px;border:none;border-top:1px solid" +
                    " gray;\" /><br />\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl22;
            @__ctrl22 = this.@__BuildControllblContent();
            @__parser.AddParsedSubObject(@__ctrl22);
            // Closes the mailbody div and opens the attachment area, where lblAttachment and
            // divAttachment follow.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                            \r\n                        </div>\r\n            " +
                    "            <div class=\"mL10 mT10 mB10 fl\">\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl23;
            @__ctrl23 = this.@__BuildControllblAttachment();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl24;
            @__ctrl24 = this.@__BuildControldivAttachment();
            @__parser.AddParsedSubObject(@__ctrl24);
            // Closes every container opened in the first literal: the attachment div, the cell,
            // the row, the table and the outer div.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </div>          " +
                    "              \r\n                        <br />\r\n                    </" +
                    "td>\r\n                </tr>\r\n            </table>    \r\n        </di" +
                    "v>\r\n        "));
            // The extender and its popup panel sit inside the form, so the controls named by their
            // string IDs can be resolved within it.
            AjaxControlToolkit.ModalPopupExtender @__ctrl25;
            @__ctrl25 = this.@__BuildControlModalPopupExtender1();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl26;
            @__ctrl26 = this.@__BuildControlmessage_box();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // Added last in the form. The extender looks it up through the page when it registers
            // its scripts.
            System.Web.UI.ScriptManager @__ctrl27;
            @__ctrl27 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the page itself with the full document: doctype and html opening, the head, the
        /// body with its onload attribute and the form, then the closing tags. It is called once
        /// per request from FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(personaloffice_maildetails_aspx @__ctrl) {
            #line 1 "E:\FenlaNorDev\FenlaNor\FenlaNor.Operational\PersonalOffice\MailDetails.aspx"
            // Runs before any control is built, so culture settings are already in place when the
            // controls are created.
            this.InitializeCulture();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and html element are plain literal text; only the head and form below
            // are server controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://" +
                    "www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w" +
                    "3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body's onload calls the client function findattachment when the page loads in
            // the browser. That function is not defined in this class.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"findattachment()\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes the body and html tags opened in the literals above.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Page initialization order: the base setup first, then the string resource pointer, the
        /// control tree, the file dependencies and finally input validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Has to come before the tree is built, because the head and the form each call
            // CreateResourceBasedLiteralControl, which reads from this pointer at offset 0 plus
            // the given position.
            this.SetStringResourcePointer(global::ASP.personaloffice_maildetails_aspx.@__stringResource, 0);
            // Builds all controls into this instance, passing the page as the root that receives
            // the doctype, head, form and closing literals.
            this.@__BuildControlTree(this);
            // Registers the two cached dependencies on this instance so the page type is
            // invalidated when either file changes.
            this.AddWrappedFileDependencies(global::ASP.personaloffice_maildetails_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when first read. A value that fails raises an exception when it is accessed, not at
            // this call.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number for this page type. The framework uses it when checking that
        /// posted view state belongs to this page type, so a different value would make view state
        /// posted by an older rendering fail.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 661114336;
        }
        
        /// <summary>
        /// Entry point from IHttpHandler. It only delegates to the base page, which runs the full
        /// page life cycle, including FrameworkInitialize and the Click handlers wired above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
