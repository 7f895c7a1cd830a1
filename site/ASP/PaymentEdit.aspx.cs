#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// The page type derives from CRM_PaymentEdit and implements IHttpHandler, so the runtime can
    /// call ProcessRequest on it directly. The class is not partial, so every control field
    /// assigned in the builders below, such as lblPaymentEditTitle or btnSave, is declared in the
    /// base chain. The same is true of every event handler wired here, such as btnSave_Click or
    /// isNumber. Renaming one of those members there breaks the matching assignment or delegate
    /// here.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class crm_paymentedit_aspx : global::CRM_PaymentEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true after the first constructor run has stored both cached values. Later
        /// instances then skip ReadStringResource and GetWrappedFileDependencies. The field is
        /// static, so one flag serves every instance of this page in the application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the result of ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer on every instance, and the resource-based literals in the head
        /// and in the popup panel read their text spans from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two paths listed in the constructor. FrameworkInitialize registers
        /// it on each instance through AddWrappedFileDependencies, which ties the page to both its
        /// markup file and its code-behind file.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once per page instance. It sets the virtual path every time, fills the static cache
        /// only while __initialized is false, and then sets the script timeout.
        /// AppRelativeVirtualPath comes first so the page knows that it lives in ~/CRM. Relative
        /// URLs such as the ../CSS links resolve from that folder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public crm_paymentedit_aspx() {
            this.AppRelativeVirtualPath = "~/CRM/PaymentEdit.aspx";
            // The flag is set only after both cached values are stored. A constructor that sees it
            // as true therefore finds __stringResource and __fileDependencies already filled, and
            // it goes straight to the timeout line.
            if ((global::ASP.crm_paymentedit_aspx.@__initialized == false)) {
                // Loads the page's block of static markup text. Later calls to
                // CreateResourceBasedLiteralControl take an offset and a length into this block,
                // so every such call depends on this value once it has been passed to
                // SetStringResourcePointer.
                global::ASP.crm_paymentedit_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Two entries: the markup file and its code-behind file, both under ~/CRM. The
                // array is only a local; the cached value is the wrapped form produced on the next
                // lines.
                dependencies = new string[2];
                dependencies[0] = "~/CRM/PaymentEdit.aspx";
                dependencies[1] = "~/CRM/PaymentEdit.aspx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the form that
                // AddWrappedFileDependencies accepts later. Because the result is static, the
                // paths are wrapped once and reused by every later instance.
                global::ASP.crm_paymentedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so the guard reads true only after both shared values exist. Moving
                // this line above the assignments would let a later instance skip the block while
                // the values are still unset.
                global::ASP.crm_paymentedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and belongs to the current request's server
            // object, not to the static cache. That is why it sits outside the one-time block and
            // runs on every construction, giving each request the same large limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates an empty HtmlTitle with no text. The rendered title comes from whatever the page
        /// assigns later, for example through Page.Title, which writes into this control because it
        /// is the title inside the server head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// First stylesheet link. The href is relative to the page folder ~/CRM, so
        /// ../CSS/desktop.css points to the CSS folder at the application root. HtmlLink exposes
        /// only Href as a property, so type and rel are written through IAttributeAccessor as plain
        /// attributes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line 89 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Href = "../CSS/desktop.css";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Second stylesheet, built the same way as the first. The links render in the order they
        /// are added to the head. Where two sheets use equally specific selectors, the later sheet
        /// wins, so this one overrides desktop.css.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line 90 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Href = "../CSS/jquery.confirm.css";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Third stylesheet. Its rules override desktop.css and jquery.confirm.css where selectors
        /// tie, and control.css and gridview.css, added after it, override it in turn.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line 91 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Href = "../CSS/common.css";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth stylesheet. It comes before gridview.css, so grid rules there take precedence
        /// over equal rules here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line 92 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Href = "../CSS/control.css";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Last of the five links, so its rules win ties against all the earlier sheets. The popup
        /// panel wraps both of its grids in div elements with the class gridview.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            #line 93 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Href = "../CSS/gridview.css";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head element, passing the tag name explicitly. It then adds the title, the
        /// five links in stylesheet order, and one resource-based literal. Page.Header refers to
        /// this control, so page code that sets the title or adds head content relies on it being a
        /// server control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.__BuildControl__control3();
            // Adding children through IParserAccessor puts them into the head's Controls
            // collection in call order. That collection order is the order in which they render.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 87 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.__BuildControl__control4();
            
            #line 88 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.__BuildControl__control5();
            
            #line 89 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.__BuildControl__control6();
            
            #line 90 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7 = this.__BuildControl__control7();
            
            #line 91 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl8 = this.__BuildControl__control8();
            
            #line 92 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            // Appends the span of the string resource that starts at offset 304 and runs for 2342
            // characters. The false argument marks text that may contain non-ASCII characters.
            // Because it comes after the links, whatever markup it holds renders below them inside
            // the head.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(304, 2342, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Title label in the form header. The field is assigned before anything else, so the
        /// page's own code and this builder share one instance. ApplyStyleSheetSkin runs before the
        /// properties, so the ID and the redtext class set afterwards override any skin value for
        /// the same property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPaymentEditTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Publishing the instance through the inherited field lets the page code read and
            // change this label later, for example to set its Text during Load.
            this.lblPaymentEditTitle = @__ctrl;
            
            #line 97 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 97 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblPaymentEditTitle";
            
            #line default
            #line hidden
            
            #line 97 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Status label beside the title. No Text or CssClass is set here, so it renders empty
        /// until page code assigns something to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPaymentStatus() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPaymentStatus = @__ctrl;
            
            #line 98 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 98 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblPaymentStatus";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// A hidden field carries a value through the form post. Its Value is restored into the
        /// control on postback, so the server can read what it or client script last wrote. Unlike
        /// the labels, no skin is applied to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidPaymentID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidPaymentID = @__ctrl;
            
            #line 99 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidPaymentID";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden holder that starts with no Value. Whatever server code or client script writes
        /// into it is posted back with the form and is available to the button handlers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidBankStatementID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidBankStatementID = @__ctrl;
            
            #line 100 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidBankStatementID";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Sits in the header beside the other hidden fields. With no initial Value, reading it on
        /// first load yields an empty string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidCustomerID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidCustomerID = @__ctrl;
            
            #line 101 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidCustomerID";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Another hidden holder. On the first request its Value is empty and it changes only
        /// through page code or client script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidStaffID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidStaffID = @__ctrl;
            
            #line 102 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidStaffID";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field with no initial Value. It renders as an input of type hidden inside form1,
        /// so client script can find it by its client id.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidTitle = @__ctrl;
            
            #line 103 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidTitle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field placed in the form header. Its Value posts back on every submit, including
        /// submits from buttons that skip validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidMessage = @__ctrl;
            
            #line 104 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidMessage";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field with no Value set here. It is one of the eight hidden fields added between
        /// the status label and the table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidYes = @__ctrl;
            
            #line 105 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidYes";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Last of the hidden fields before the table starts. Like the rest, it holds a string only
        /// and starts empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidNo = @__ctrl;
            
            #line 106 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "hidNo";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the payment number box. No text is set here, and ApplyStyleSheetSkin runs
        /// before the ID, as in every skinned builder below.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPaymentNo() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPaymentNo = @__ctrl;
            
            #line 109 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 109 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblPaymentNo";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// MaxLength 50 renders as the maxlength attribute of the input, and the browser enforces
        /// it. The server does not cut posted text, so code reading Text cannot assume that it
        /// holds 50 characters or fewer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPaymentNo() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPaymentNo = @__ctrl;
            
            #line 110 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 110 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtPaymentNo";
            
            #line default
            #line hidden
            
            #line 110 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "txtstyle2 typecolor1";
            
            #line default
            #line hidden
            
            #line 110 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.MaxLength = 50;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the date input. It renders empty unless page code sets its Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPaymentDate() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPaymentDate = @__ctrl;
            
            #line 111 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 111 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblPaymentDate";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Date input with no MaxLength and no validator bound to it through ControlToValidate.
        /// CalendarExtender1 attaches a pop-up calendar to it by the ID txtPaymentDate, so renaming
        /// this ID also needs a change to that extender's TargetControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPaymentDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPaymentDate = @__ctrl;
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtPaymentDate";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// CustomValidator with no ControlToValidate. Its ServerValidate handler,
        /// isMonthSettlement, therefore runs on every validation of the default group, even when
        /// the date box is empty, and args.Value arrives empty, so the handler must read the input
        /// itself. Display Dynamic takes no layout space until the validator fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxPaymentDate() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxPaymentDate = @__ctrl;
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valxPaymentDate";
            
            #line default
            #line hidden
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            // Wires server-side validation to isMonthSettlement. The handler decides the outcome
            // by setting args.IsValid, and a false result makes Page.IsValid false for the save
            // buttons.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isMonthSettlement);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the abstract combo box. It follows the same skin-then-ID order as the other
        /// labels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAbstract() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAbstract = @__ctrl;
            
            #line 117 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 117 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblAbstract";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// AjaxControlToolkit ComboBox. No items are added here, so its list is filled elsewhere at
        /// run time. MaxLength 250 limits typed text in the browser. Like the other toolkit
        /// controls, it needs the ScriptManager that form1 contains.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboAbstract() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboAbstract = @__ctrl;
            
            #line 118 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 118 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "comboAbstract";
            
            #line default
            #line hidden
            
            #line 118 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.MaxLength = 250;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the customer classification list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerClassification() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerClassification = @__ctrl;
            
            #line 123 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 123 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCustomerClassification";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Drop-down list with no items and no AutoPostBack. Changing it causes no postback, and
        /// its selection is read only when another control submits the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropCustomerClassification() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropCustomerClassification = @__ctrl;
            
            #line 124 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 124 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropCustomerClassification";
            
            #line default
            #line hidden
            
            #line 124 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the amount box. The markup puts a red asterisk after the box itself, not
        /// after this label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAmount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAmount = @__ctrl;
            
            #line 127 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 127 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblAmount";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Required amount input. Both valrAmount and valxAmount check it, and MaxLength 20 is a
        /// browser-side limit only. The typecolorred class comes from one of the linked
        /// stylesheets.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAmount() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtAmount = @__ctrl;
            
            #line 128 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 128 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtAmount";
            
            #line default
            #line hidden
            
            #line 128 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.MaxLength = 20;
            
            #line default
            #line hidden
            
            #line 128 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "typecolorred";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the counterparty text box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOtherSide() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOtherSide = @__ctrl;
            
            #line 129 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 129 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblOtherSide";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Text input that valrOtherSide makes required. The lnkSelect1 link that follows it opens
        /// the popup list, and txtwl is its CSS class. MaxLength 250 is enforced by the browser
        /// only.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtOtherSide() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtOtherSide = @__ctrl;
            
            #line 130 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 130 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtOtherSide";
            
            #line default
            #line hidden
            
            #line 130 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "txtwl";
            
            #line default
            #line hidden
            
            #line 130 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.MaxLength = 250;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible text of the lnkSelect1 anchor. It is built inside that anchor's builder rather
        /// than the form's, so it becomes the anchor's child and not a direct child of form1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelect1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSelect1 = @__ctrl;
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblSelect1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// HtmlAnchor whose href is #, so clicking it does not leave the page. ModalPopupExtender1
        /// hooks the click through TargetControlID to show pnlCustomerList. Its only child is
        /// lblSelect1, so the link text is that label's Text. No skin is applied because this is an
        /// HTML control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkSelect1() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            this.lnkSelect1 = @__ctrl;
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.HRef = "#";
            
            #line default
            #line hidden
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lnkSelect1";
            
            #line default
            #line hidden
            // The label is built before the anchor's parser accessor is taken, then added as the
            // first and only child. Adding it to the form instead would place the text outside the
            // link.
            System.Web.UI.WebControls.Label @__ctrl135 = this.__BuildControllblSelect1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl135);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Connects three controls by ID string: lnkSelect1 opens the popup, pnlCustomerList is its
        /// content and btnOK is its OK button. Each string must match the ID set in that control's
        /// builder, and all three live in form1. Renaming one ID without the others breaks the
        /// popup. The extender needs the ScriptManager in the same form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlModalPopupExtender1() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.ModalPopupExtender1 = @__ctrl;
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ModalPopupExtender1";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "lnkSelect1";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            // Must equal the ID given to the panel in __BuildControlpnlCustomerList. The extender
            // looks the panel up by this ID when it renders its client script.
            @__ctrl.PopupControlID = "pnlCustomerList";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.OkControlID = "btnOK";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            // Run as client script when the OK control is clicked. A function named onOK must
            // therefore be reachable in the browser, or clicking OK raises a script error.
            @__ctrl.OnOkScript = "onOK()";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.DropShadow = true;
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            // Using the panel itself as the drag handle lets the user drag the whole popup by any
            // part of it, not by a separate header.
            @__ctrl.PopupDragHandleControlID = "pnlCustomerList";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            ((AjaxControlToolkit.ExtenderControlBase)(@__ctrl)).Enabled = true;
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            // Class applied to the overlay drawn behind the popup while it is open. The style
            // comes from one of the linked stylesheets.
            @__ctrl.BackgroundCssClass = "popbg";
            
            #line default
            #line hidden
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            ((AjaxControlToolkit.DynamicPopulateExtenderControlBase)(@__ctrl)).DynamicServicePath = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when the trimmed value of txtAmount equals the default empty InitialValue, which
        /// means blank or whitespace-only input. It belongs to the default group, so btnSave and
        /// btnSaveAsFinal, which keep CausesValidation true, trigger it, and the buttons that set
        /// CausesValidation false skip it. No ErrorMessage or Text is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrAmount() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrAmount = @__ctrl;
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valrAmount";
            
            #line default
            #line hidden
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            // The ID string has to match txtAmount's ID in the same naming container, form1. A
            // mismatch raises an error when the page runs rather than when it is built.
            @__ctrl.ControlToValidate = "txtAmount";
            
            #line default
            #line hidden
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-only check that calls isNumber. There is no ControlToValidate, so it runs even
        /// for empty input and reads the amount box in its handler. It and valrAmount run
        /// independently, and Page.IsValid is false if either one fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxAmount() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxAmount = @__ctrl;
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valxAmount";
            
            #line default
            #line hidden
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            
            #line 134 "..\..\CRM\PaymentEdit.aspx"
            // isNumber sets args.IsValid. A number example such as 12.50 or text such as abc is
            // judged only by that handler, not here.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isNumber);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Makes the counterparty box required in the default group. Whitespace-only text counts as
        /// empty after trimming. A choice from the popup only satisfies it once something writes
        /// text into txtOtherSide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrOtherSide() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrOtherSide = @__ctrl;
            
            #line 137 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 137 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valrOtherSide";
            
            #line default
            #line hidden
            
            #line 137 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ControlToValidate = "txtOtherSide";
            
            #line default
            #line hidden
            
            #line 137 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 137 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the expense category list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblExpenditureCategory() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblExpenditureCategory = @__ctrl;
            
            #line 140 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 140 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblExpenditureCategory";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// AutoPostBack posts the form as soon as the selection changes, and
        /// dropExpenditureCategory_SelectedIndexChanged runs during that postback's event step,
        /// after Load. A DropDownList does not cause validation by default, so this postback skips
        /// all validators and Page.IsValid must not be read in the handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropExpenditureCategory() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropExpenditureCategory = @__ctrl;
            
            #line 141 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 141 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropExpenditureCategory";
            
            #line default
            #line hidden
            
            #line 141 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            
            #line 141 "..\..\CRM\PaymentEdit.aspx"
            // Without AutoPostBack, the change event would be raised only on the next submit by a
            // button, and it would run before that button's click handler.
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 141 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.dropExpenditureCategory_SelectedIndexChanged);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the expense subcategory list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblExpenditureSubcategory() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblExpenditureSubcategory = @__ctrl;
            
            #line 143 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 143 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblExpenditureSubcategory";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Subcategory list with no AutoPostBack and no items set here. It sits next to the
        /// category list, whose change handler runs on postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropExpenditureSubcategory() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropExpenditureSubcategory = @__ctrl;
            
            #line 144 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 144 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropExpenditureSubcategory";
            
            #line default
            #line hidden
            
            #line 144 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the counterparty bank account list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOtherBankAccount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOtherBankAccount = @__ctrl;
            
            #line 148 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 148 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblOtherBankAccount";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Drop-down list with no items set here. It is required only through valxOtherBankAccount,
        /// which reads it in its handler, and the markup marks it with a red asterisk.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropOtherBankAccount() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropOtherBankAccount = @__ctrl;
            
            #line 149 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 149 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropOtherBankAccount";
            
            #line default
            #line hidden
            
            #line 149 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// CustomValidator without ControlToValidate, so isOtherBankAccountFind runs on each
        /// default-group validation whatever the list holds. A false args.IsValid blocks the save
        /// handlers only if they check Page.IsValid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxOtherBankAccount() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxOtherBankAccount = @__ctrl;
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valxOtherBankAccount";
            
            #line default
            #line hidden
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isOtherBankAccountFind);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the paying account list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPaymentAccount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPaymentAccount = @__ctrl;
            
            #line 153 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 153 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblPaymentAccount";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Paying account list with no items or postback set here. Its selection is read on submit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropPaymentAccount() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropPaymentAccount = @__ctrl;
            
            #line 154 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 154 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropPaymentAccount";
            
            #line default
            #line hidden
            
            #line 154 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs isPaymentAccountFind on each default-group validation, independently of
        /// valxOtherBankAccount. Both must pass for Page.IsValid to be true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxPaymentAccount() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxPaymentAccount = @__ctrl;
            
            #line 155 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 155 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valxPaymentAccount";
            
            #line default
            #line hidden
            
            #line 155 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 155 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "redtext";
            
            #line default
            #line hidden
            
            #line 155 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isPaymentAccountFind);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the source document list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOriginalDocument() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOriginalDocument = @__ctrl;
            
            #line 158 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 158 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblOriginalDocument";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// List with no validator and no AutoPostBack. An empty selection reaches the server
        /// unchecked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropOriginalDocument() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropOriginalDocument = @__ctrl;
            
            #line 159 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 159 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "dropOriginalDocument";
            
            #line default
            #line hidden
            
            #line 159 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "dropdownstyle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the remarks box. The table cell holding it is top-aligned so that it lines
        /// up with the multi-line box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRemarks() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRemarks = @__ctrl;
            
            #line 162 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 162 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblRemarks";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// MultiLine renders a textarea 10 rows high and 55 columns wide. No MaxLength is set, and
        /// a TextBox does not apply MaxLength to multi-line mode anyway, so the posted length is
        /// not limited here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRemarks() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRemarks = @__ctrl;
            
            #line 163 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 163 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtRemarks";
            
            #line default
            #line hidden
            
            #line 163 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            
            #line default
            #line hidden
            
            #line 163 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Rows = 10;
            
            #line default
            #line hidden
            
            #line 163 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Columns = 55;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the creator value. It has no text here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreator() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreator = @__ctrl;
            
            #line 166 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 166 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCreator";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only display of the creator. A label posts nothing back, and its Text survives
        /// postbacks only through view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreatorValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreatorValue = @__ctrl;
            
            #line 167 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 167 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCreatorValue";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the audit value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAudit() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAudit = @__ctrl;
            
            #line 170 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 170 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblAudit";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Display label for the audit value, filled by page code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAuditValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAuditValue = @__ctrl;
            
            #line 171 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 171 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblAuditValue";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the cashier value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCashier() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCashier = @__ctrl;
            
            #line 174 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 174 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCashier";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Display label for the cashier value. It is the last label in the table before the button
        /// row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCashierValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCashierValue = @__ctrl;
            
            #line 175 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 175 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCashierValue";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Submit button in the default validation group. Validators run in the browser before the
        /// submit and again on the server before btnSave_Click. The server still raises Click after
        /// a failed validation, so the handler has to check Page.IsValid itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            
            #line 178 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 178 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnSave";
            
            #line default
            #line hidden
            
            #line 178 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 179 "..\..\CRM\PaymentEdit.aspx"
            // Wires the click to btnSave_Click. The event fires after Load and after any change
            // events from controls posted with the same request.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second submit button in the default group. It validates exactly like btnSave, and
        /// btnSaveAsFinal_Click has to check Page.IsValid in the same way.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSaveAsFinal() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSaveAsFinal = @__ctrl;
            
            #line 180 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 180 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnSaveAsFinal";
            
            #line default
            #line hidden
            
            #line 180 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 181 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnSaveAsFinal_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// CausesValidation false skips both client and server validation. The click reaches
        /// btnRestoreToDraft_Click even with blank required fields, and Page.Validate is never
        /// called for this postback, so reading Page.IsValid in the handler throws an
        /// HttpException.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnRestoreToDraft() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnRestoreToDraft = @__ctrl;
            
            #line 182 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 182 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnRestoreToDraft";
            
            #line default
            #line hidden
            
            #line 182 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 182 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 183 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnRestoreToDraft_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back without validation, like btnRestoreToDraft, so btnAudit_Click cannot rely on
        /// the amount or the accounts having passed their validators.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAudit() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAudit = @__ctrl;
            
            #line 184 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 184 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnAudit";
            
            #line default
            #line hidden
            
            #line 184 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 184 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 185 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnAudit_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Validation is skipped for this postback as well. btnAntiaudit_Click must not read
        /// Page.IsValid unless it first calls Page.Validate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAntiaudit() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAntiaudit = @__ctrl;
            
            #line 186 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 186 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnAntiaudit";
            
            #line default
            #line hidden
            
            #line 186 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 186 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 187 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnAntiaudit_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back without validation to btnPayment_Click. Any input checks that the handler
        /// needs have to be made in the handler itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnPayment() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnPayment = @__ctrl;
            
            #line 188 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 188 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnPayment";
            
            #line default
            #line hidden
            
            #line 188 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 188 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 189 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnPayment_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back without validation to btnRevocationPayment_Click. It is the last ASP.NET
        /// Button in the button row before the HTML delete button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnRevocationPayment() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnRevocationPayment = @__ctrl;
            
            #line 190 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 190 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnRevocationPayment";
            
            #line default
            #line hidden
            
            #line 190 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 190 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 191 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnRevocationPayment_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML input of type button. It does not submit the form by itself, and no
        /// ServerClick handler is attached here, so clicking it does nothing on the server unless
        /// client script acts on its id or its delete class. Value is empty, so the caption is set
        /// elsewhere if at all.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnDelete() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnDelete = @__ctrl;
            
            #line 192 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            
            #line default
            #line hidden
            
            #line 192 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 192 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnDelete";
            
            #line default
            #line hidden
            
            #line 192 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back without validation to btnClose_Click, so it can run even while the required
        /// fields are blank.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnClose() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnClose = @__ctrl;
            
            #line 193 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 193 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnClose";
            
            #line default
            #line hidden
            
            #line 193 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "regular";
            
            #line default
            #line hidden
            
            #line 193 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 194 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnClose_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading text at the top of the popup panel. It is added right after the opening literal
        /// that starts the box2 container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSearch() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSearch = @__ctrl;
            
            #line 216 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 216 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblSearch";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading text for the customer section of the popup. It sits inside an anchor whose
        /// closing tag comes from the literal that follows it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerList() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerList = @__ctrl;
            
            #line 218 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 218 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCustomerList";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the keyword box in the popup, styled with boldtext.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblKeywords() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblKeywords = @__ctrl;
            
            #line 224 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 224 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblKeywords";
            
            #line default
            #line hidden
            
            #line 224 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.CssClass = "boldtext";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Search keyword input. valrKeywords makes it required within group v2, and MaxLength 250
        /// is a browser limit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtKeywords() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtKeywords = @__ctrl;
            
            #line 225 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 225 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "txtKeywords";
            
            #line default
            #line hidden
            
            #line 225 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.MaxLength = 250;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Validation group v2 limits validation to valrKeywords, so searching inside the popup
        /// does not trip the main form's required amount and counterparty fields. btnSearch_Click
        /// still runs on the server after a failed check, so the handler has to test Page.IsValid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSearch() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSearch = @__ctrl;
            
            #line 228 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 228 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnSearch";
            
            #line default
            #line hidden
            
            #line 228 "..\..\CRM\PaymentEdit.aspx"
            // The group name must match valrKeywords exactly. With a different name, the search
            // would validate nothing, or it would fall back to checking the main form's fields.
            @__ctrl.ValidationGroup = "v2";
            
            #line default
            #line hidden
            
            #line 229 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnSearch_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires txtKeywords for group v2 only. ErrorMessage is empty and no Text is set here,
        /// so a failure shows no message text unless page code sets one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrKeywords() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrKeywords = @__ctrl;
            
            #line 230 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 230 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "valrKeywords";
            
            #line default
            #line hidden
            
            #line 230 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ErrorMessage = "";
            
            #line default
            #line hidden
            
            #line 230 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ValidationGroup = "v2";
            
            #line default
            #line hidden
            
            #line 230 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ControlToValidate = "txtKeywords";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Customer grid in the popup. AutoGenerateColumns is false and no columns are added here,
        /// so it shows only columns defined elsewhere. A zero-pixel border removes the table
        /// border. RowDataBound fires once for every row, including the header and footer rows, so
        /// the handler has to check RowType before touching the data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCustomer() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewCustomer = @__ctrl;
            
            #line 232 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 232 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "gridviewCustomer";
            
            #line default
            #line hidden
            
            #line 233 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.AutoGenerateColumns = false;
            
            #line default
            #line hidden
            
            #line 233 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 234 "..\..\CRM\PaymentEdit.aspx"
            // gridviewCustomer_RowDataBound runs while the grid binds, after DataBind is called.
            // It does not run on postbacks that rebuild the rows from view state.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCustomer_RowDataBound);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Message label under the customer grid. Its Text starts empty, so nothing shows until
        /// page code sets a message, for example when a search returns zero rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerNotFound = @__ctrl;
            
            #line 238 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 238 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblCustomerNotFound";
            
            #line default
            #line hidden
            
            #line 238 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading text for the staff section of the popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblStaffList() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStaffList = @__ctrl;
            
            #line 245 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 245 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblStaffList";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Staff grid, configured like the customer grid: no generated columns, no border, and a
        /// RowDataBound handler that is called for header, data and footer rows alike.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewStaff() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewStaff = @__ctrl;
            
            #line 247 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 247 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "gridviewStaff";
            
            #line default
            #line hidden
            
            #line 248 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.AutoGenerateColumns = false;
            
            #line default
            #line hidden
            
            #line 248 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 249 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewStaff_RowDataBound);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty message label under the staff grid. Page code fills it when there is nothing to
        /// show.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblStaffNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStaffNotFound = @__ctrl;
            
            #line 253 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 253 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "lblStaffNotFound";
            
            #line default
            #line hidden
            
            #line 253 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// OK button of the popup, named in ModalPopupExtender1's OkControlID, so the extender
        /// hooks its click on the client and runs onOK(). No Click handler and no validation group
        /// are set here, and the Text is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            
            #line 311 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 311 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "btnOK";
            
            #line default
            #line hidden
            
            #line 311 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Content panel of the modal popup, 400 by 395 pixels, added to form1 after the button
        /// row. Its children alternate literal markup and controls in render order: the search
        /// heading, the customer section with the keyword search and its grid, the staff section
        /// with its grid, and finally btnOK and a closing resource span.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlCustomerList() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlCustomerList = @__ctrl;
            
            #line 205 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 205 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "pnlCustomerList";
            
            #line default
            #line hidden
            
            #line 203 "..\..\CRM\PaymentEdit.aspx"
            // With BorderStyle None no border line is drawn, so the black color has no visible
            // effect unless the style changes.
            @__ctrl.BorderColor = System.Drawing.Color.Black;
            
            #line default
            #line hidden
            
            #line 204 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            
            #line default
            #line hidden
            
            #line 206 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(395D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 205 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the box2 and title divs. Later literals close them, so an element opened in
            // one literal is closed in another, and editing one literal means checking its
            // partners.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"box2 fl\">\r\n                <div class=\"clearfix_after tabletitle \">\r\n" +
                        "                    <div class=\"h2Left fl\" style=\"text-align:left\">"));
            System.Web.UI.WebControls.Label @__ctrl207 = this.__BuildControllblSearch();
            
            #line 214 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl207);
            
            #line default
            #line hidden
            // Resource span that starts at 2646. That equals 304 + 2342, so it begins exactly
            // where the head's span ended, and its 259 characters end at 2905. The true argument
            // marks this text as ASCII only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2646, 259, true));
            System.Web.UI.WebControls.Label @__ctrl219 = this.__BuildControllblCustomerList();
            
            #line 218 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl219);
            
            #line default
            #line hidden
            // Closes the anchor around lblCustomerList and opens the div that holds the search
            // controls and the customer grid.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div>\r\n  " +
                        "                              "));
            System.Web.UI.WebControls.Label @__ctrl225 = this.__BuildControllblKeywords();
            
            #line 223 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl225);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl226 = this.__BuildControltxtKeywords();
            
            #line 225 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl226);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Button @__ctrl227 = this.__BuildControlbtnSearch();
            
            #line 227 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl227);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl228 = this.__BuildControlvalrKeywords();
            
            #line 231 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl228);
            
            #line default
            #line hidden
            // Wraps the customer grid in a div fixed at 252 pixels high with overflow auto, so
            // long results scroll inside the popup instead of stretching it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <div class=\"gridview\" style=\"height:252px;overflo" +
                        "w:auto;\">                                \r\n                                    "));
            System.Web.UI.WebControls.GridView @__ctrl229 = this.__BuildControlgridviewCustomer();
            
            #line 232 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl229);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl239 = this.__BuildControllblCustomerNotFound();
            
            #line 238 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl239);
            
            #line default
            #line hidden
            // Closes the customer grid's container and opens the heading anchor of the staff
            // section.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </div>\r\n                            </div>\r\n" +
                        "                            <h2 ><a href=\"#\">"));
            System.Web.UI.WebControls.Label @__ctrl240 = this.__BuildControllblStaffList();
            
            #line 245 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl240);
            
            #line default
            #line hidden
            // The staff grid's scrolling div is 274 pixels high, slightly taller than the customer
            // one, and it also uses the gridview class.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a><img src=\"../Images/Main/shapeRight.gif\" alt=\"\" /></h2>\r\n                 " +
                        "           <div class=\"gridview\" style=\"height:274px;overflow:auto;\">\r\n      " +
                        "                          "));
            System.Web.UI.WebControls.GridView @__ctrl241 = this.__BuildControlgridviewStaff();
            
            #line 247 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl241);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl251 = this.__BuildControllblStaffNotFound();
            
            #line 253 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl251);
            
            #line default
            #line hidden
            // Closes the grid sections and opens the footer strip, with padding and a light
            // background, that holds btnOK.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </div>\r\n                        </div>\r\n                        <" +
                        "div style=\"clear:both; padding:5px; background-color:#FFF8DC\">\r\n               " +
                        "             "));
            System.Web.UI.WebControls.Button @__ctrl252 = this.__BuildControlbtnOK();
            
            #line 311 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl252);
            
            #line default
            #line hidden
            // Last resource span: it starts at 2905, which equals 2646 + 259, continuing straight
            // from the previous span, and it runs for 425 characters. It closes the panel's
            // content.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2905, 425, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a pop-up calendar to txtPaymentDate by ID. Because the extender is added after
        /// the table, the ID lookup works only if the text box's ID and this string stay identical.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtender1() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarExtender1 = @__ctrl;
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "CalendarExtender1";
            
            #line default
            #line hidden
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "txtPaymentDate";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The only ScriptManager in the form. The calendar extender, the modal popup and the combo
        /// box all need one on the page when they render, so removing it breaks all three. It is
        /// added last, after the controls that use it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "ScriptManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single server form and everything inside it, in markup order: the header
        /// labels and hidden fields, the table of inputs and validators, the button row, the popup
        /// panel, the calendar extender and the script manager. The literals between the controls
        /// supply raw HTML such as table rows and cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            #line 98 "..\..\CRM\PaymentEdit.aspx"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the outer p10 div and the h2 that holds the title, the status label and all
            // eight hidden fields.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"p10\">\r\n            <h2>\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl97 = this.__BuildControllblPaymentEditTitle();
            
            #line 97 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl97);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl98 = this.__BuildControllblPaymentStatus();
            
            #line 98 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl98);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl99 = this.__BuildControlhidPaymentID();
            
            #line 99 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl99);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl100 = this.__BuildControlhidBankStatementID();
            
            #line 100 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl100);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl101 = this.__BuildControlhidCustomerID();
            
            #line 101 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl101);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl102 = this.__BuildControlhidStaffID();
            
            #line 102 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl102);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl103 = this.__BuildControlhidTitle();
            
            #line 103 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl103);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl104 = this.__BuildControlhidMessage();
            
            #line 104 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl104);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl105 = this.__BuildControlhidYes();
            
            #line 105 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl105);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl106 = this.__BuildControlhidNo();
            
            #line 106 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl106);
            
            #line default
            #line hidden
            // Closes the heading, draws the rule and opens the table. Every row that follows is
            // split across several literals around the controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n" +
                        "            <table>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl109 = this.__BuildControllblPaymentNo();
            
            #line 109 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl109);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl110 = this.__BuildControltxtPaymentNo();
            
            #line 110 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl110);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td"+
                        ">"));
            System.Web.UI.WebControls.Label @__ctrl111 = this.__BuildControllblPaymentDate();
            
            #line 111 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl111);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl112 = this.__BuildControltxtPaymentDate();
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl112);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl113 = this.__BuildControlvalxPaymentDate();
            
            #line 113 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl113);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                   " +
                        " <td>"));
            System.Web.UI.WebControls.Label @__ctrl114 = this.__BuildControllblAbstract();
            
            #line 117 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl114);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            AjaxControlToolkit.ComboBox @__ctrl115 = this.__BuildControlcomboAbstract();
            
            #line 118 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl115);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td/>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl116 = this.__BuildControllblCustomerClassification();
            
            #line 123 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl116);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl117 = this.__BuildControldropCustomerClassification();
            
            #line 124 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl117);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>       \r\n                </tr>\r\n                <tr>\r\n                   " +
                        " <td>"));
            System.Web.UI.WebControls.Label @__ctrl118 = this.__BuildControllblAmount();
            
            #line 127 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl118);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl119 = this.__BuildControltxtAmount();
            
            #line 128 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl119);
            
            #line default
            #line hidden
            // Red asterisk written as static text after the amount box. It marks the field
            // visually but has no effect on validation.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span></td>\r\n                    <td />\r\n                  " +
                        "  <td>"));
            System.Web.UI.WebControls.Label @__ctrl120 = this.__BuildControllblOtherSide();
            
            #line 129 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl120);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl121 = this.__BuildControltxtOtherSide();
            
            #line 130 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl121);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl123 = this.__BuildControllnkSelect1();
            
            #line 133 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl123);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ModalPopupExtender @__ctrl137 = this.__BuildControlModalPopupExtender1();
            
            #line 136 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl137);
            
            #line default
            #line hidden
            // Starts the row that holds only validators, so their messages appear under the amount
            // and counterparty inputs instead of beside them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td></td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl138 = this.__BuildControlvalrAmount();
            
            #line 142 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl138);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl139 = this.__BuildControlvalxAmount();
            
            #line 143 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl139);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                    </td>\r\n                    <td colspan=\"2\" />\r\n               " +
                        "     <td>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl140 = this.__BuildControlvalrOtherSide();
            
            #line 147 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl140);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n          " +
                        "          <td>"));
            System.Web.UI.WebControls.Label @__ctrl142 = this.__BuildControllblExpenditureCategory();
            
            #line 150 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl142);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl143 = this.__BuildControldropExpenditureCategory();
            
            #line 151 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl143);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl144 = this.__BuildControllblExpenditureSubcategory();
            
            #line 153 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl144);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl145 = this.__BuildControldropExpenditureSubcategory();
            
            #line 154 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl145);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td>"));
            System.Web.UI.WebControls.Label @__ctrl146 = this.__BuildControllblOtherBankAccount();
            
            #line 158 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl146);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl147 = this.__BuildControldropOtherBankAccount();
            
            #line 160 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl147);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl148 = this.__BuildControlvalxOtherBankAccount();
            
            #line 161 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl148);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td>"));
            System.Web.UI.WebControls.Label @__ctrl149 = this.__BuildControllblPaymentAccount();
            
            #line 164 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl149);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl150 = this.__BuildControldropPaymentAccount();
            
            #line 166 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl150);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl151 = this.__BuildControlvalxPaymentAccount();
            
            #line 167 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl151);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n " +
                        "                   <td>"));
            System.Web.UI.WebControls.Label @__ctrl152 = this.__BuildControllblOriginalDocument();
            
            #line 170 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl152);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl153 = this.__BuildControldropOriginalDocument();
            
            #line 171 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl153);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td colspan=\"2\" />\r" +
                        "\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top" +
                        "\">"));
            System.Web.UI.WebControls.Label @__ctrl154 = this.__BuildControllblRemarks();
            
            #line 174 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl154);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">"));
            System.Web.UI.WebControls.TextBox @__ctrl155 = this.__BuildControltxtRemarks();
            
            #line 175 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl155);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td>"));
            System.Web.UI.WebControls.Label @__ctrl156 = this.__BuildControllblCreator();
            
            #line 180 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl156);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl157 = this.__BuildControllblCreatorValue();
            
            #line 181 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl157);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl158 = this.__BuildControllblAudit();
            
            #line 183 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl158);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl159 = this.__BuildControllblAuditValue();
            
            #line 184 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl159);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td>"));
            System.Web.UI.WebControls.Label @__ctrl160 = this.__BuildControllblCashier();
            
            #line 187 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl160);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl161 = this.__BuildControllblCashierValue();
            
            #line 188 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl161);
            
            #line default
            #line hidden
            // Closes the table and opens the buttons div. Every button below renders inside it in
            // the order added.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n  " +
                        "          <div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl162 = this.__BuildControlbtnSave();
            
            #line 192 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl162);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl163 = this.__BuildControlbtnSaveAsFinal();
            
            #line 194 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl163);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl164 = this.__BuildControlbtnRestoreToDraft();
            
            #line 196 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl164);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl165 = this.__BuildControlbtnAudit();
            
            #line 198 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl165);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl166 = this.__BuildControlbtnAntiaudit();
            
            #line 200 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl166);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl167 = this.__BuildControlbtnPayment();
            
            #line 202 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl167);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl168 = this.__BuildControlbtnRevocationPayment();
            
            #line 204 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl168);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl169 = this.__BuildControlbtnDelete();
            
            #line 206 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl169);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl170 = this.__BuildControlbtnClose();
            
            #line 208 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl170);
            
            #line default
            #line hidden
            // Closes the buttons div and the outer p10 div, so the popup panel that follows is a
            // sibling of that layout, still inside form1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n        "));
            System.Web.UI.WebControls.Panel @__ctrl171 = this.__BuildControlpnlCustomerList();
            
            #line 205 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl171);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            AjaxControlToolkit.CalendarExtender @__ctrl205 = this.__BuildControlCalendarExtender1();
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl205);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.ScriptManager @__ctrl206 = this.__BuildControlScriptManager1();
            
            #line 112 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl206);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.crm_paymentedit_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Doctype and opening html tag as plain text. Because this literal comes first, it
            // renders ahead of everything else in the response.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                        ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1" +
                        "999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.__BuildControl__control2();
            
            #line 85 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            // Everything interactive lives under this one form, which is why the hidden fields,
            // buttons and popup all post back together.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl96 = this.__BuildControlform1();
            
            #line 96 "..\..\CRM\PaymentEdit.aspx"
            @__parser.AddParsedSubObject(@__ctrl96);
            
            #line default
            #line hidden
            // Closes body and html. No control may be added after this literal, or it would render
            // outside the document.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The order matters. The string resource pointer must be set before __BuildControlTree,
        /// because CreateResourceBasedLiteralControl in the head and panel builders reads from it.
        /// The file dependencies are registered after the tree. ValidateInput comes last: request
        /// values read from then on are checked for markup-like content and raise
        /// HttpRequestValidationException when they match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Hands the cached resource, with offset 0, to the page. All three resource spans are
            // read relative to this pointer.
            this.SetStringResourcePointer(global::ASP.crm_paymentedit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.crm_paymentedit_aspx.@__fileDependencies);
            // ValidateInput only turns the check on. The actual test happens when Form,
            // QueryString or Cookies values are first read, for example during postback data
            // loading.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The page framework uses it in view-state
        /// handling, so it stays the same across requests and instances.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 2089808864;
        }
        
        /// <summary>
        /// Forwards to the base Page pipeline. That pipeline calls FrameworkInitialize, then runs
        /// init, load, the change and click events wired above, validation where a button asks for
        /// it, and finally rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
