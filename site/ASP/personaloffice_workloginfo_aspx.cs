/*
 * Builds the server control tree for a page that shows one work log entry, its header details, a
 * hidden comment editor and a list of opinions, and passes each request to the inherited page
 * class. The constructor loads shared resources once per type. FrameworkInitialize then points the
 * page at the string resource, calls __BuildControlTree and registers file dependencies, in that
 * order. The form builder calls one small builder per server control, and each builder also stores
 * its control in the matching inherited field so code in the base class can read and set it.
 * Opinions come from a DataList whose item template builds data-bound literals and two anchors per
 * row, then renders them interleaved with text read from page-level labels and hidden fields.
 */
namespace ASP {
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;


    /// <summary>
    /// Page handler type for ~/PersonalOffice/WorkLogInfo.aspx. It derives from
    /// PersonalOffice_WorkLogInfo, which must declare every control field assigned below
    /// (imgEndUser, lblTitle, hidReviewer and the rest) and the btnSave_Click handler, since each
    /// builder writes into those members through this.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class personaloffice_workloginfo_aspx : PersonalOffice_WorkLogInfo, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; it stays false only
        /// until the first constructor finishes its one-time setup.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Handle to the page's string resource, read once and reused by every instance.
        /// FrameworkInitialize installs it with SetStringResourcePointer, and the resource-based
        /// literal in the head and the resource write in the opinion template both read slices of
        /// it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the file dependency list built in the constructor, added to each
        /// instance in FrameworkInitialize so the framework ties the page to the .aspx and its .cs
        /// file.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, then does the shared setup only on first use.
        /// The guard is a plain static flag with no lock, so two first requests may both run the
        /// setup; each run stores values built from the same inputs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public personaloffice_workloginfo_aspx() {
            // Set on every instance, before the guarded block, because the resource read and the
            // dependency wrapping below work relative to the page's virtual path.
            this.AppRelativeVirtualPath = "~/PersonalOffice/WorkLogInfo.aspx";
            // After the first instance sets __initialized to true, later constructors skip the
            // resource read and the dependency wrapping and reuse the static values.
            if ((global::ASP.personaloffice_workloginfo_aspx.__initialized == false)) {
                // Must be stored before FrameworkInitialize runs, since that method passes this
                // value to SetStringResourcePointer before any literal is created from the
                // resource.
                global::ASP.personaloffice_workloginfo_aspx.__stringResource = this.ReadStringResource();
                // Exactly two dependencies, the markup file and its code-behind; the array size
                // must match the number of entries written below.
                string[] dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/WorkLogInfo.aspx";
                dependencies[1] = "~/PersonalOffice/WorkLogInfo.aspx.cs";
                // Converted once into the form AddWrappedFileDependencies expects, so each request
                // adds the stored object instead of rebuilding it.
                global::ASP.personaloffice_workloginfo_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after both statics are assigned, so a constructor that sees true also
                // sees both resources stored.
                global::ASP.personaloffice_workloginfo_aspx.__initialized = true;
            }
            // ScriptTimeout is counted in seconds, so 30,000,000 allows a single request to run
            // for roughly 347 days (30,000,000 / 86,400 ≈ 347.2).
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates the empty title element of the head; it has no text here, so any title shown
        /// must be set on the control later or come from other markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            #line 1 "Basic.Master"
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates a link element pointing at ../CSS/common.css with type text/css and rel
        /// Stylesheet. The href is relative, so it resolves against the page's folder, one level up
        /// from PersonalOffice.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink __ctrl;
            #line 1 "Basic.Master"
            __ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            #line default
            #line hidden
            #line 14 "Basic.Master"
            // Href is set through the property, while type and rel are written as raw attributes
            // through IAttributeAccessor because HtmlLink has no typed properties for them.
            __ctrl.Href = "../CSS/common.css";
            
            #line default
            #line hidden
            #line 14 "Basic.Master"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            #line 14 "Basic.Master"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Same shape as the common.css link, pointing at ../CSS/jquery.confirm.css; it is added to
        /// the head right after common.css, so rules in this sheet come later in the cascade.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink __ctrl;
            #line 1 "Basic.Master"
            __ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            #line default
            #line hidden
            #line 15 "Basic.Master"
            __ctrl.Href = "../CSS/jquery.confirm.css";
            
            #line default
            #line hidden
            #line 15 "Basic.Master"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            #line 15 "Basic.Master"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the head element with id head and adds its children in this order: title,
        /// common.css link, jquery.confirm.css link, then a block of literal text. Changing the
        /// order changes the order of elements in the rendered head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            #line 1 "Basic.Master"
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            #line default
            #line hidden
            // Each child is created by its own builder and then added through IParserAccessor,
            // which appends it to the head's Controls collection the way parsed markup would be.
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            #line 1 "Basic.Master"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 1 "Basic.Master"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();
            #line 1 "Basic.Master"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control5();
            #line 1 "Basic.Master"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl3)));
            #line default
            #line hidden
            #line 1 "Basic.Master"
            // Adds the last head content as a literal cut from the string resource by offset and
            // length; this only works after SetStringResourcePointer has run, which
            // FrameworkInitialize does before building the tree.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20218, 3330, false));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates imgEndUser with a 1px solid gray border and a 45px height; no image URL is set
        /// here, so ImageUrl must be assigned later for the image to show anything.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image __BuildControlimgEndUser() {
            System.Web.UI.WebControls.Image __ctrl;
            #line 5 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Image();
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            this.imgEndUser = __ctrl;
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            // ApplyStyleSheetSkin applies the page's stylesheet theme, if one is set, before the
            // explicit properties below, so the values set here override theme values.
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            __ctrl.ID = "imgEndUser";
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            // Unit(1D, Pixel) renders as border-width:1px; the color and style below complete the
            // border declaration.
            __ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            __ctrl.BorderColor = System.Drawing.Color.Gray;
            #line default
            #line hidden
            #line 5 "WorkLogInfo.aspx"
            // Only the height is fixed, at 45px, so the browser scales the width to keep the
            // image's aspect ratio.
            __ctrl.Height = new System.Web.UI.WebControls.Unit(45D, System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblTitle with empty text and the classes boldtext and typecolor3; it sits in the
        /// first header cell, next to lblTitleValue.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblTitle() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 14 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 14 "WorkLogInfo.aspx"
            this.lblTitle = __ctrl;
            #line default
            #line hidden
            #line 14 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 14 "WorkLogInfo.aspx"
            __ctrl.ID = "lblTitle";
            #line default
            #line hidden
            #line 14 "WorkLogInfo.aspx"
            // Text starts empty, so the label renders an empty span unless its text is set before
            // render.
            __ctrl.Text = "";
            #line default
            #line hidden
            #line 14 "WorkLogInfo.aspx"
            __ctrl.CssClass = "boldtext typecolor3";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblTitleValue with no text or styling set; it is the value cell paired with
        /// lblTitle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblTitleValue() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 15 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 15 "WorkLogInfo.aspx"
            this.lblTitleValue = __ctrl;
            #line default
            #line hidden
            #line 15 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 15 "WorkLogInfo.aspx"
            __ctrl.ID = "lblTitleValue";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblDate with the same bold classes as lblTitle; it is the caption cell before
        /// lblDateValue on the first header row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblDate() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 18 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 18 "WorkLogInfo.aspx"
            this.lblDate = __ctrl;
            #line default
            #line hidden
            #line 18 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 18 "WorkLogInfo.aspx"
            __ctrl.ID = "lblDate";
            #line default
            #line hidden
            #line 18 "WorkLogInfo.aspx"
            __ctrl.CssClass = "boldtext typecolor3";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblDateValue, the unstyled value cell after lblDate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblDateValue() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 19 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 19 "WorkLogInfo.aspx"
            this.lblDateValue = __ctrl;
            #line default
            #line hidden
            #line 19 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 19 "WorkLogInfo.aspx"
            __ctrl.ID = "lblDateValue";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblAuthor, the bold caption that opens the second header row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuthor() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 24 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 24 "WorkLogInfo.aspx"
            this.lblAuthor = __ctrl;
            #line default
            #line hidden
            #line 24 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 24 "WorkLogInfo.aspx"
            __ctrl.ID = "lblAuthor";
            #line default
            #line hidden
            #line 24 "WorkLogInfo.aspx"
            __ctrl.Text = "";
            #line default
            #line hidden
            #line 24 "WorkLogInfo.aspx"
            __ctrl.CssClass = "boldtext typecolor3";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblAuhtorValue, the unstyled value cell after lblAuthor. The field name and the
        /// ID string must match, since the field is declared in the base class under that exact
        /// spelling.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAuhtorValue() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 25 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 25 "WorkLogInfo.aspx"
            this.lblAuhtorValue = __ctrl;
            #line default
            #line hidden
            #line 25 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 25 "WorkLogInfo.aspx"
            __ctrl.ID = "lblAuhtorValue";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblPostTime, a bold caption on the second header row. Its Text is also read by
        /// the opinion template's render method, which writes it inside each opinion row as a
        /// caption before the opinion's time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblPostTime() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 28 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 28 "WorkLogInfo.aspx"
            this.lblPostTime = __ctrl;
            #line default
            #line hidden
            #line 28 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 28 "WorkLogInfo.aspx"
            __ctrl.ID = "lblPostTime";
            #line default
            #line hidden
            #line 28 "WorkLogInfo.aspx"
            __ctrl.CssClass = "boldtext typecolor3";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblPostTimeValue, the unstyled value cell after lblPostTime.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblPostTimeValue() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 29 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 29 "WorkLogInfo.aspx"
            this.lblPostTimeValue = __ctrl;
            #line default
            #line hidden
            #line 29 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 29 "WorkLogInfo.aspx"
            __ctrl.ID = "lblPostTimeValue";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidTitle, a hidden input with no initial value. Hidden fields post their value
        /// back, so a value set on one request is read again on the next postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 34 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 34 "WorkLogInfo.aspx"
            this.hidTitle = __ctrl;
            #line default
            #line hidden
            #line 34 "WorkLogInfo.aspx"
            __ctrl.ID = "hidTitle";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidMessage, another empty hidden input placed right after hidTitle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 35 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 35 "WorkLogInfo.aspx"
            this.hidMessage = __ctrl;
            #line default
            #line hidden
            #line 35 "WorkLogInfo.aspx"
            __ctrl.ID = "hidMessage";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidYes, an empty hidden input placed after hidMessage.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 36 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 36 "WorkLogInfo.aspx"
            this.hidYes = __ctrl;
            #line default
            #line hidden
            #line 36 "WorkLogInfo.aspx"
            __ctrl.ID = "hidYes";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidNo, an empty hidden input placed after hidYes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 37 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 37 "WorkLogInfo.aspx"
            this.hidNo = __ctrl;
            #line default
            #line hidden
            #line 37 "WorkLogInfo.aspx"
            __ctrl.ID = "hidNo";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidWorkLogID, a hidden input with no initial value; its value round-trips on
        /// postback like the other hidden fields.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidWorkLogID() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 38 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 38 "WorkLogInfo.aspx"
            this.hidWorkLogID = __ctrl;
            #line default
            #line hidden
            #line 38 "WorkLogInfo.aspx"
            __ctrl.ID = "hidWorkLogID";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidWorkLogCreator, the last hidden input inside the header block.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidWorkLogCreator() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 39 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 39 "WorkLogInfo.aspx"
            this.hidWorkLogCreator = __ctrl;
            #line default
            #line hidden
            #line 39 "WorkLogInfo.aspx"
            __ctrl.ID = "hidWorkLogCreator";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblContent with empty text; it is the only control inside the logbody div of the
        /// main entry.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblContent() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 42 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 42 "WorkLogInfo.aspx"
            this.lblContent = __ctrl;
            #line default
            #line hidden
            #line 42 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 42 "WorkLogInfo.aspx"
            __ctrl.ID = "lblContent";
            #line default
            #line hidden
            #line 42 "WorkLogInfo.aspx"
            __ctrl.Text = "";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblModifyLogWarning, which sits alone inside the span with classes p10 and warn
        /// under the entry body; it has no text here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblModifyLogWarning() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 48 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 48 "WorkLogInfo.aspx"
            this.lblModifyLogWarning = __ctrl;
            #line default
            #line hidden
            #line 48 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 48 "WorkLogInfo.aspx"
            __ctrl.ID = "lblModifyLogWarning";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblComments, the visible text of the aComments anchor; it has no text of its own
        /// here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblComments() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 54 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 54 "WorkLogInfo.aspx"
            this.lblComments = __ctrl;
            #line default
            #line hidden
            #line 54 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 54 "WorkLogInfo.aspx"
            __ctrl.ID = "lblComments";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the aComments anchor and nests lblComments inside it. The href is # and onclick
        /// calls the client function comment(), so a click runs script instead of following a link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlaComments() {
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
            #line 53 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            this.aComments = __ctrl;
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            __ctrl.ID = "aComments";
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            // HRef is # so a click does not leave the page; what happens on click depends on the
            // onclick attribute set below.
            __ctrl.HRef = "#";
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "one");
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "comment();");
            #line default
            #line hidden
            // The label is built after the anchor's own attributes are set and is then added as
            // the anchor's only child, so the label's text becomes the anchor's link text.
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblComments();
            #line 53 "WorkLogInfo.aspx"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 53 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblEdit with no text. Its Text is read in two places: as the child of aEdit, and
        /// by __Render__control10, which writes it as the link text of every opinion's edit anchor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblEdit() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 61 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 61 "WorkLogInfo.aspx"
            this.lblEdit = __ctrl;
            #line default
            #line hidden
            #line 61 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 61 "WorkLogInfo.aspx"
            __ctrl.ID = "lblEdit";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds aEdit with href # and class one, containing lblEdit. No onclick or real URL is
        /// set here, so a click only moves to # unless its properties are changed elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlaEdit() {
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
            #line 59 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            #line default
            #line hidden
            #line 59 "WorkLogInfo.aspx"
            this.aEdit = __ctrl;
            #line default
            #line hidden
            #line 59 "WorkLogInfo.aspx"
            __ctrl.ID = "aEdit";
            #line default
            #line hidden
            #line 59 "WorkLogInfo.aspx"
            __ctrl.HRef = "#";
            #line default
            #line hidden
            #line 59 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "one");
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblEdit();
            #line 59 "WorkLogInfo.aspx"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 59 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblDelete with no text. __Render__control11 also writes lblDelete.Text as the
        /// link text of every opinion's delete anchor, so changing it changes both.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblDelete() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 64 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 64 "WorkLogInfo.aspx"
            this.lblDelete = __ctrl;
            #line default
            #line hidden
            #line 64 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 64 "WorkLogInfo.aspx"
            __ctrl.ID = "lblDelete";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds aDelete with href # and classes one and delete2, containing lblDelete. The
        /// delete2 class keeps it apart from the per-opinion delete anchors, which use delete and
        /// one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlaDelete() {
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
            #line 63 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            #line default
            #line hidden
            #line 63 "WorkLogInfo.aspx"
            this.aDelete = __ctrl;
            #line default
            #line hidden
            #line 63 "WorkLogInfo.aspx"
            __ctrl.ID = "aDelete";
            #line default
            #line hidden
            #line 63 "WorkLogInfo.aspx"
            __ctrl.HRef = "#";
            #line default
            #line hidden
            #line 63 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "one delete2");
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblDelete();
            #line 63 "WorkLogInfo.aspx"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 63 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates lblComment, the bold caption in the first cell of the hidden comment form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblComment() {
            System.Web.UI.WebControls.Label __ctrl;
            #line 70 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            #line 70 "WorkLogInfo.aspx"
            this.lblComment = __ctrl;
            #line default
            #line hidden
            #line 70 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 70 "WorkLogInfo.aspx"
            __ctrl.ID = "lblComment";
            #line default
            #line hidden
            #line 70 "WorkLogInfo.aspx"
            __ctrl.CssClass = "boldtext";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates txtComment as a multi-line box; TextMode MultiLine renders a textarea, and
        /// Columns 80 and Rows 18 become its cols and rows attributes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtComment() {
            System.Web.UI.WebControls.TextBox __ctrl;
            #line 71 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            this.txtComment = __ctrl;
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            __ctrl.ID = "txtComment";
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            // MultiLine must stay set, since the HTML editor extender below targets this box and
            // is meant to work on a textarea.
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            __ctrl.Columns = 80;
            #line default
            #line hidden
            #line 71 "WorkLogInfo.aspx"
            __ctrl.Rows = 18;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Attaches an AjaxControlToolkit HtmlEditorExtender to txtComment, giving the box a
        /// rich-text editor with a source tab and sanitization on. It needs the ScriptManager built
        /// later in the form to be present on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.HtmlEditorExtender __BuildControlHtmlEditorExtender1() {
            AjaxControlToolkit.HtmlEditorExtender __ctrl;
            #line 73 "WorkLogInfo.aspx"
            __ctrl = new AjaxControlToolkit.HtmlEditorExtender();
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            this.HtmlEditorExtender1 = __ctrl;
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            __ctrl.ID = "HtmlEditorExtender1";
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            __ctrl.DisplaySourceTab = true;
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            // EnableSanitization is on, so the toolkit's sanitizer runs over the markup the editor
            // posts back.
            __ctrl.EnableSanitization = true;
            #line default
            #line hidden
            #line 73 "WorkLogInfo.aspx"
            // TargetControlID is a string matched against the sibling control's ID; renaming
            // txtComment without changing this breaks the link between them, and the framework
            // fails the page when it cannot find the target.
            __ctrl.TargetControlID = "txtComment";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates chkBan with empty text and Checked true. Checked is only the initial state; on
        /// postback the CheckBox loads the posted state, which replaces this default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkBan() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            #line 76 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            #line default
            #line hidden
            #line 76 "WorkLogInfo.aspx"
            this.chkBan = __ctrl;
            #line default
            #line hidden
            #line 76 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 76 "WorkLogInfo.aspx"
            __ctrl.ID = "chkBan";
            #line default
            #line hidden
            #line 76 "WorkLogInfo.aspx"
            // Defaults to checked on first render; code that reads chkBan.Checked on a first-time
            // GET always sees true.
            __ctrl.Checked = true;
            #line default
            #line hidden
            #line 76 "WorkLogInfo.aspx"
            __ctrl.Text = "";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates valrComment, a RequiredFieldValidator on txtComment with classes redtext and
        /// boldtext.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlvalrComment() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            #line 88 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            this.valrComment = __ctrl;
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            __ctrl.ID = "valrComment";
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            // Dynamic display takes no layout space until the validator fails, instead of holding
            // room for the message.
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            // Checks txtComment by its ID string; like the extender's TargetControlID, this must
            // match the text box ID, or the framework fails the page when it cannot resolve the
            // control.
            __ctrl.ControlToValidate = "txtComment";
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            // ErrorMessage starts empty, so a failed check shows nothing unless the message is set
            // before render.
            __ctrl.ErrorMessage = "";
            #line default
            #line hidden
            #line 88 "WorkLogInfo.aspx"
            __ctrl.CssClass = "redtext boldtext";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates btnSave with class regular and wires its Click to btnSave_Click from the base
        /// class. A Button validates by default, so valrComment is checked before the handler runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSave() {
            System.Web.UI.WebControls.Button __ctrl;
            #line 94 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.Button();
            #line default
            #line hidden
            #line 94 "WorkLogInfo.aspx"
            this.btnSave = __ctrl;
            #line default
            #line hidden
            #line 94 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            #line 94 "WorkLogInfo.aspx"
            __ctrl.ID = "btnSave";
            #line default
            #line hidden
            #line 94 "WorkLogInfo.aspx"
            __ctrl.CssClass = "regular";
            #line default
            #line hidden
            #line 94 "WorkLogInfo.aspx"
            // The handler is attached on every build of the tree, including postbacks, which the
            // framework needs in order to raise Click for the posted button.
            __ctrl.Click += new System.EventHandler(this.btnSave_Click);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidReviewer, an empty hidden input placed after the comment form. Its Value is
        /// also written by __Render__control6 into the first label of every opinion row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidReviewer() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 97 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 97 "WorkLogInfo.aspx"
            this.hidReviewer = __ctrl;
            #line default
            #line hidden
            #line 97 "WorkLogInfo.aspx"
            __ctrl.ID = "hidReviewer";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates hidModifyWarning, an empty hidden input. Its Value is read while each opinion
        /// row is data-bound and used as the prefix of that row's modified-time warning.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidModifyWarning() {
            System.Web.UI.WebControls.HiddenField __ctrl;
            #line 98 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.HiddenField();
            #line default
            #line hidden
            #line 98 "WorkLogInfo.aspx"
            this.hidModifyWarning = __ctrl;
            #line default
            #line hidden
            #line 98 "WorkLogInfo.aspx"
            __ctrl.ID = "hidModifyWarning";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the first literal of an opinion row: two fixed strings around one data-bound
        /// string, which the binding handler sets to the avatar image URL. The second string ends
        /// by opening a bold label, which __Render__control6 fills with hidReviewer.Value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control7() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            #line 101 "WorkLogInfo.aspx"
            // DataBoundLiteralControl(2, 1) holds two static and one bound string and renders them
            // alternately: static 0, bound 0, static 1. Here bound 0 lands inside the img src
            // attribute.
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            #line default
            #line hidden
            // TemplateControl is set to the page so the control resolves relative paths and
            // resources against this page.
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                    <div  class=\"mL10 mT10 mR10 mB5 fl\">                                    \r\n     " +
                    "                   <img style=\"border-width:1px; border-color:Gray\" src=\"");
            __ctrl.SetStaticString(1, "\" alt=\"\" height=\"45px\" />\r\n                    </div>\r\n                    <div class=\"mT15" +
                    " fl\">\r\n                        <table>\r\n                            <tr>\r\n    " +
                    "                            <td valign=\"top\">\r\n                             " +
                    "       <table>\r\n                                        <tr>\r\n               " +
                    "                             <td><label class=\"boldtext typecolor3\" >");
            // The binding handler runs when the DataList binds each item, which is the only time
            // the avatar URL is filled in.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control7);
            #line default
            #line hidden
            return __ctrl;
        }
        
        #line 108 "WorkLogInfo.aspx"

        /// <summary>
        /// Sets the avatar URL for one opinion row from the item's Avatar, Gender and Creator
        /// fields.
        /// </summary>
        public void __DataBind__control7(object sender, System.EventArgs e) {

        #line default
        #line hidden
            System.Web.UI.DataBoundLiteralControl Container;
            #line 108 "WorkLogInfo.aspx"
            Container = ((System.Web.UI.DataBoundLiteralControl)(sender));
            #line default
            #line hidden
            System.Web.UI.WebControls.DataListItem BindingContainer;
            #line 108 "WorkLogInfo.aspx"
            // The cast assumes this literal sits directly in a DataList item; moving the template
            // into another container type makes this cast throw.
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(Container.BindingContainer));
            #line default
            #line hidden
            #line 108 "WorkLogInfo.aspx"
            // If Avatar renders as an empty string, Gender "1" selects ../Images/Mail/man.png and
            // any other value selects woman.png; otherwise the URL is
            // ../UserData/{Creator}/{Avatar}. For example, Creator 42 and Avatar a.png give
            // ../UserData/42/a.png. A database null converts to an empty string with ToString, so
            // it takes the default-image branch; a plain null reference throws at ToString.
            Container.SetDataBoundString(0, System.Convert.ToString(((DataBinder.Eval(BindingContainer.DataItem, "Avatar").ToString() == "") ? ((DataBinder.Eval(BindingContainer.DataItem, "Gender").ToString() == "1") ? "../Images/Mail/man.png" : "../Images/Mail/woman.png") : ("../UserData/" + DataBinder.Eval(BindingContainer.DataItem, "Creator").ToString() + "/" + DataBinder.Eval(BindingContainer.DataItem, "Avatar").ToString())), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the second literal of an opinion row: it closes the reviewer label, puts the
        /// bound EndUserName in a cell, then opens the label that __Render__control6 fills with
        /// lblPostTime.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control8() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            #line 108 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            #line default
            #line hidden
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "</label></td>\r\n                                            <td>");
            __ctrl.SetStaticString(1, "</td>\r\n                                        </tr>\r\n                                        <tr>\r\n " +
                    "                                           <td><br /><label class=\"boldte" +
                    "xt typecolor3\">");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control8);
            #line default
            #line hidden
            return __ctrl;
        }
        
        #line 111 "WorkLogInfo.aspx"

        /// <summary>
        /// Sets the single bound string of the second literal to the item's EndUserName.
        /// </summary>
        public void __DataBind__control8(object sender, System.EventArgs e) {

        #line default
        #line hidden
            System.Web.UI.DataBoundLiteralControl Container;
            #line 111 "WorkLogInfo.aspx"
            Container = ((System.Web.UI.DataBoundLiteralControl)(sender));
            #line default
            #line hidden
            System.Web.UI.WebControls.DataListItem BindingContainer;
            #line 111 "WorkLogInfo.aspx"
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(Container.BindingContainer));
            #line default
            #line hidden
            #line 111 "WorkLogInfo.aspx"
            // Convert.ToString with the current culture turns a null or DBNull EndUserName into an
            // empty string, so a missing name renders as an empty cell instead of failing.
            Container.SetDataBoundString(0, System.Convert.ToString(DataBinder.Eval(BindingContainer.DataItem, "EndUserName"), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the third literal of an opinion row, which holds the creation time, the opinion
        /// body inside a 500px logbody div, and the modified-time warning inside a warn span, then
        /// opens the cell that holds the edit and delete anchors.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control9() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            #line 111 "WorkLogInfo.aspx"
            // DataBoundLiteralControl(4, 3) renders static 0, bound 0, static 1, bound 1, static
            // 2, bound 2, static 3, so bound 0 is the time, bound 1 the body and bound 2 the
            // warning text.
            __ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            #line default
            #line hidden
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "</label></td>\r\n                                            <td><br />");
            __ctrl.SetStaticString(1, "</td>                                        \r\n                                        </tr>\r\n                    " +
                    "                </table>\r\n                                </td>                " +
                    "                        \r\n                                <td>\r\n                    " +
                    "                <div class=\"logbody\" style=\"width:500px\" >\r\n                    " +
                    "                    ");
            __ctrl.SetStaticString(2, "\r\n                                    </div>\r\n                 " +
                    "                   <span class=\"p10 warn\">");
            __ctrl.SetStaticString(3, "</span>\r\n                                </td>\r\n                               " +
                    " <td valign=\"top\">\r\n                                    ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            #line default
            #line hidden
            return __ctrl;
        }
        
        #line 121 "WorkLogInfo.aspx"

        /// <summary>
        /// Fills the three bound strings of the third literal from the item's CreateTime,
        /// OpinionContent and ModifyTime.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {

        #line default
        #line hidden
            System.Web.UI.DataBoundLiteralControl Container;
            #line 121 "WorkLogInfo.aspx"
            Container = ((System.Web.UI.DataBoundLiteralControl)(sender));
            #line default
            #line hidden
            System.Web.UI.WebControls.DataListItem BindingContainer;
            #line 121 "WorkLogInfo.aspx"
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(Container.BindingContainer));
            #line default
            #line hidden
            #line 121 "WorkLogInfo.aspx"
            // CreateTime is formatted with the current culture, so the same time can render
            // differently depending on the culture set by InitializeCulture.
            Container.SetDataBoundString(0, System.Convert.ToString(DataBinder.Eval(BindingContainer.DataItem, "CreateTime"), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
            #line 121 "WorkLogInfo.aspx"
            // OpinionContent goes into the output as stored, inside the logbody div, so any markup
            // in it is rendered as markup.
            Container.SetDataBoundString(1, System.Convert.ToString(DataBinder.Eval(BindingContainer.DataItem, "OpinionContent"), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
            #line 121 "WorkLogInfo.aspx"
            // The warning appears only when CreateTime and ModifyTime differ as text; it is
            // hidModifyWarning.Value followed by ModifyTime. If the two values print the same, the
            // span stays empty. The comparison is on their text form, so two times that differ
            // only below the printed precision count as equal.
            Container.SetDataBoundString(2, System.Convert.ToString((DataBinder.Eval(BindingContainer.DataItem, "CreateTime").ToString() != DataBinder.Eval(BindingContainer.DataItem, "ModifyTime").ToString()) ? hidModifyWarning.Value + DataBinder.Eval(BindingContainer.DataItem, "ModifyTime").ToString() : "", System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the per-row edit anchor with class one. Its href is set during data binding and
        /// its inner text comes from its render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
            #line 123 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            #line default
            #line hidden
            __ctrl.TemplateControl = this;
            #line 123 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "one");
            #line default
            #line hidden
            // The binding handler fills in the href from the row's WorkLogOpinionID; until the row
            // is bound the anchor has no href.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control10);
            // With a render method delegate set, the anchor writes its own tag and then calls
            // __Render__control10 for its contents instead of rendering child controls.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control10));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the anchor's inner content as the current text of the page-level lblEdit, so
        /// every row's edit link shows the same text as that label at render time.
        /// </summary>
        private void __Render__control10(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

 // Text is read when the row renders, not when it is bound, so a change to lblEdit.Text after data
 // binding still shows in every row.
 __w.Write(lblEdit.Text);

        }
        
        #line 123 "WorkLogInfo.aspx"
        /// <summary>
        /// Sets the edit anchor's href for one DataList row.
        /// </summary>
        public void __DataBinding__control10(object sender, System.EventArgs e) {

        #line default
        #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor target;
            #line 123 "WorkLogInfo.aspx"
            target = ((System.Web.UI.HtmlControls.HtmlAnchor)(sender));
            #line default
            #line hidden
            System.Web.UI.WebControls.DataListItem BindingContainer;
            #line 123 "WorkLogInfo.aspx"
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(target.BindingContainer));
            #line default
            #line hidden
            #line 123 "WorkLogInfo.aspx"
            // Builds WorkLogOpinionEdit.aspx?id= plus the row's WorkLogOpinionID; an id of 7 gives
            // WorkLogOpinionEdit.aspx?id=7. The trailing empty string adds nothing, and a null id
            // gives WorkLogOpinionEdit.aspx?id= with no value.
            target.HRef = System.Convert.ToString((("WorkLogOpinionEdit.aspx?id=" + DataBinder.Eval(BindingContainer.DataItem, "WorkLogOpinionID")) + ""), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the per-row delete anchor with href #, classes delete and one, link text from
        /// lblDelete, and two id attributes filled in during binding.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
            #line 124 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            #line default
            #line hidden
            __ctrl.TemplateControl = this;
            #line 124 "WorkLogInfo.aspx"
            __ctrl.HRef = "#";
            #line default
            #line hidden
            #line 124 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "delete one");
            #line default
            #line hidden
            // Data binding adds the xid and xlogid attributes; without binding, the anchor renders
            // with neither.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control11);
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control11));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the current text of the page-level lblDelete as the inner content of each row's
        /// delete anchor.
        /// </summary>
        private void __Render__control11(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

 __w.Write(lblDelete.Text);

        }
        
        #line 124 "WorkLogInfo.aspx"
        /// <summary>
        /// Writes the row's opinion id and work log id into the delete anchor as the custom
        /// attributes xid and xlogid, exposing them in the markup for client-side use.
        /// </summary>
        public void __DataBinding__control11(object sender, System.EventArgs e) {

        #line default
        #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor target;
            #line 124 "WorkLogInfo.aspx"
            target = ((System.Web.UI.HtmlControls.HtmlAnchor)(sender));
            #line default
            #line hidden
            System.Web.UI.WebControls.DataListItem BindingContainer;
            #line 124 "WorkLogInfo.aspx"
            // Like the other row handlers, this assumes the anchor's binding container is a
            // DataListItem and fails otherwise.
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(target.BindingContainer));
            #line default
            #line hidden
            #line 124 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("xid", System.Convert.ToString(DataBinder.Eval(BindingContainer.DataItem, "WorkLogOpinionID").ToString(), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
            #line 124 "WorkLogInfo.aspx"
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("xlogid", System.Convert.ToString(DataBinder.Eval(BindingContainer.DataItem, "WorkLogID").ToString(), System.Globalization.CultureInfo.CurrentCulture));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds one DataList item: adds the three literals and two anchors in a fixed order, then
        /// installs a render delegate that writes them by index with page-level text between them.
        /// Runs once per item, so each row gets its own copies of these controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
            // The add order sets the child indexes: 0 avatar literal, 1 name literal, 2 body
            // literal, 3 edit anchor, 4 delete anchor. __Render__control6 reads them by these
            // indexes, so reordering the adds breaks the rendered row.
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control7();
            #line 101 "WorkLogInfo.aspx"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 101 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            System.Web.UI.DataBoundLiteralControl __ctrl2 = this.__BuildControl__control8();
            #line 101 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            #line default
            #line hidden
            System.Web.UI.DataBoundLiteralControl __ctrl3 = this.__BuildControl__control9();
            #line 101 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl3)));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl4 = this.__BuildControl__control10();
            #line 101 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl4)));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl5 = this.__BuildControl__control11();
            #line 101 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl5)));
            #line default
            #line hidden
            // The delegate replaces normal child rendering for the item, so only what
            // __Render__control6 writes appears, in its order.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control6));
        }
        
        /// <summary>
        /// Writes one opinion row. Each page-level value is written between two children so it
        /// lands inside the label that the earlier child opened and the next child closes.
        /// </summary>
        private void __Render__control6(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
                    // Child 0 ends with an open label, so the value written next becomes that
                    // label's text.
                    parameterContainer.Controls[0].RenderControl(__w);

 // hidReviewer.Value becomes the text of the first label in every row; the same value is written
 // for all rows.
 __w.Write(hidReviewer.Value);

                    // Child 1 closes that label, adds the EndUserName cell, and opens a second
                    // label.
                    parameterContainer.Controls[1].RenderControl(__w);

 // lblPostTime.Text fills the second label, giving every row the same caption before its creation
 // time.
 __w.Write(lblPostTime.Text);

                    parameterContainer.Controls[2].RenderControl(__w);
                    // Child 2 leaves the output inside the last cell, so the edit anchor at index
                    // 3 is the first thing in that cell.
                    parameterContainer.Controls[3].RenderControl(__w);

 // Two line breaks separate the edit anchor from the delete anchor, which stacks them in the cell.
 __w.Write("<br /><br />\r\n                                    ");

                    // The delete anchor at index 4 is the last child written, before the row's
                    // closing text.
                    parameterContainer.Controls[4].RenderControl(__w);

	// Writes the rest of the row from the string resource, by offset and length, as UTF-8; like
	// the head literal, it needs the resource pointer set in FrameworkInitialize.
	this.WriteUTF8ResourceString(__w, 23548, 278, true);

        }
        
        /// <summary>
        /// Creates dlstWorkLogOpinion and sets its item template; rows appear only after the
        /// DataList gets a data source and is bound, which does not happen here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DataList __BuildControldlstWorkLogOpinion() {
            System.Web.UI.WebControls.DataList __ctrl;
            #line 101 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.WebControls.DataList();
            #line default
            #line hidden
            #line 137 "WorkLogInfo.aspx"
            this.dlstWorkLogOpinion = __ctrl;
            #line default
            #line hidden
            #line 101 "WorkLogInfo.aspx"
            __ctrl.ApplyStyleSheetSkin(this);
            #line default
            #line hidden
            // The template wraps __BuildControl__control6, so the DataList calls it once per data
            // item to build that item's controls.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            #line 137 "WorkLogInfo.aspx"
            // The ID is set after the template; both are in place before the DataList is added to
            // the form, which is when it joins the page.
            __ctrl.ID = "dlstWorkLogOpinion";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Creates ScriptManager1, which the AJAX Control Toolkit extender on txtComment needs on
        /// the page; it is added near the end of the form, after the DataList.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager __BuildControlScriptManager1() {
            System.Web.UI.ScriptManager __ctrl;
            #line 137 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.ScriptManager();
            #line default
            #line hidden
            #line 167 "WorkLogInfo.aspx"
            this.ScriptManager1 = __ctrl;
            #line default
            #line hidden
            #line 137 "WorkLogInfo.aspx"
            __ctrl.ID = "ScriptManager1";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds form1 and fills it in document order: literal markup and server controls
        /// alternate, so the position of each add is the position of that piece in the rendered
        /// form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            #line 167 "WorkLogInfo.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            #line default
            #line hidden
            #line 167 "WorkLogInfo.aspx"
            this.form1 = __ctrl;
            #line default
            #line hidden
            #line 167 "WorkLogInfo.aspx"
            __ctrl.ID = "form1";
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            // Opens the container div and the image cell; the form's markup opened here is closed
            // by the literal added after the DataList.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">            \r\n            <div  class=\"mL10 mT10 " +
                        "mR10 mB5 fl\">\r\n                "));
            #line default
            #line hidden
            // Each builder call also stores the control in its page field, so base-class code can
            // reach imgEndUser and the others once the tree is built.
            System.Web.UI.WebControls.Image __ctrl1 = this.__BuildControlimgEndUser();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            // Starts the header table; the following adds fill its first row with title and date
            // captions and values, then its second row with author and post-time captions and
            // values.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"mT15 fl\">\r\n                <table>\r\n      "+
                        "              <tr>\r\n                        <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControllblTitle();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl3 = this.__BuildControllblTitleValue();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl3)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      "+
                        "                  <td>&nbsp;&nbsp;"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl4 = this.__BuildControllblDate();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl4)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n               "+
                        "         <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl5 = this.__BuildControllblDateValue();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl5)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>      "+
                        "                          \r\n                    </tr>\r\n                   " +
                        " <tr>\r\n                        <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl6 = this.__BuildControllblAuthor();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl6)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      "+
                        "                  <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl7 = this.__BuildControllblAuhtorValue();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl7)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      "+
                        "                  <td>&nbsp;&nbsp;"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl8 = this.__BuildControllblPostTime();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl8)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n               "+
                        "         <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl9 = this.__BuildControllblPostTimeValue();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl9)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n       "+
                        "             </tr>\r\n                </table>                        \r\n "+
                        "               <br />\r\n                "));
            #line default
            #line hidden
            // The six hidden fields go inside the header block after the table; their order here
            // only sets their order in the markup.
            System.Web.UI.WebControls.HiddenField __ctrl10 = this.__BuildControlhidTitle();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl10)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl11 = this.__BuildControlhidMessage();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl11)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "+
                        "      "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl12 = this.__BuildControlhidYes();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl12)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "+
                        "      "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl13 = this.__BuildControlhidNo();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl13)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "+
                        "    "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl14 = this.__BuildControlhidWorkLogID();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl14)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n         "+
                        "       "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl15 = this.__BuildControlhidWorkLogCreator();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl15)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            // Closes the header block and opens the logbody div that holds lblContent, the entry's
            // main text.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "+
                        "  </div>\r\n            <div class=\"logbody\">\r\n                "));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl16 = this.__BuildControllblContent();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl16)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                "+
                        "        \r\n            </div>\r\n            <span class=\"p10 warn\">"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl17 = this.__BuildControllblModifyLogWarning();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl17)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            // Opens the action table whose single row holds the comment, edit and delete anchors
            // in that order.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>\r\n   "+
                        "         <table class=\"p10\">\r\n                <tr>                     "+
                        "       \r\n                    <td>"));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl18 = this.__BuildControlaComments();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl18)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      "+
                        "              <td>\r\n                        "));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl19 = this.__BuildControlaEdit();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl19)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "+
                        "          </td>\r\n                    <td>\r\n                      "+
                        "  "));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl20 = this.__BuildControlaDelete();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl20)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            // Opens divComment, styled with visibility hidden and display none, so the comment
            // caption, editor, ban checkbox, validator and save button are not shown on first
            // render.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "+
                        "          </td>\r\n                </tr>\r\n            </table>\r\n       "+
                        "     <div id=\"divComment\" style=\"visibility:hidden; display:none\">\r\n        "+
                        "        <table class=\"p15\">\r\n                    <tr>\r\n                  "+
                        "      <td valign=\"top\">"));
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl21 = this.__BuildControllblComment();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl21)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      "+
                        "                  <td>\r\n                            <div style=\"backg" +
                        "round-color:White;\">"));
            #line default
            #line hidden
            // The text box is added before its extender and validator, which both find it by ID.
            System.Web.UI.WebControls.TextBox __ctrl22 = this.__BuildControltxtComment();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl22)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n    "+
                        "                        "));
            #line default
            #line hidden
            AjaxControlToolkit.HtmlEditorExtender __ctrl23 = this.__BuildControlHtmlEditorExtender1();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl23)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n         "+
                        "           </td>\r\n                    </tr>\r\n                    <tr"+
                        ">\r\n                        <td />\r\n                        <td><br />"));
            #line default
            #line hidden
            System.Web.UI.WebControls.CheckBox __ctrl24 = this.__BuildControlchkBan();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl24)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n       "+
                        "             </tr>\r\n                    <tr>\r\n                      "+
                        "  <td />\r\n                        <td>"));
            #line default
            #line hidden
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl25 = this.__BuildControlvalrComment();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl25)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n       "+
                        "             </tr>\r\n                    <tr>\r\n                      "+
                        "  <td />\r\n                        <td>\r\n                            <d"+
                        "iv class=\"buttons\">\r\n                                "));
            #line default
            #line hidden
            System.Web.UI.WebControls.Button __ctrl26 = this.__BuildControlbtnSave();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl26)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                 "+
                        "    \r\n                            </div>\r\n                        </td>\r\n "+
                        "                   </tr>\r\n                </table>                       "+
                        " \r\n            </div>\r\n            "));
            #line default
            #line hidden
            // hidReviewer and hidModifyWarning are placed after the comment form; the DataList
            // rows read their values when the rows are bound and rendered.
            System.Web.UI.WebControls.HiddenField __ctrl27 = this.__BuildControlhidReviewer();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl27)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "+
                        "    "));
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl28 = this.__BuildControlhidModifyWarning();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl28)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "+
                        "    "));
            #line default
            #line hidden
            // The opinion list follows the hidden fields, inside the container div.
            System.Web.UI.WebControls.DataList __ctrl29 = this.__BuildControldlstWorkLogOpinion();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl29)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                \r\n        </div>\r"+
                        "\n        "));
            #line default
            #line hidden
            // The ScriptManager is added last in the form, after the closing container div.
            System.Web.UI.ScriptManager __ctrl30 = this.__BuildControlScriptManager1();
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl30)));
            #line default
            #line hidden
            #line 31 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the whole page: calls InitializeCulture, then adds the doctype and html opening,
        /// the head, the body opening, the form and the closing tags, in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(personaloffice_workloginfo_aspx __ctrl) {

#line 1 "WorkLogInfo.aspx"
// Runs before any control is created, so culture-sensitive formatting, such as the CreateTime and
// EndUserName conversions in the row handlers, uses the culture set here.
this.InitializeCulture();

        #line default
        #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 1 "WorkLogInfo.aspx"
            // The doctype and html element are plain literal text, so they are written as-is and
            // are not server controls.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            #line default
            #line hidden
            // The head builder reads from the string resource, which is why FrameworkInitialize
            // sets the resource pointer before calling this method.
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            #line 1 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            #line default
            #line hidden
            #line 1 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
            #line 1 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            #line default
            #line hidden
            #line 1 "WorkLogInfo.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Page setup run by the framework before the page lifecycle starts; the order of the four
        /// steps matters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base implementation runs first so the page is fully set up before this type adds
            // its controls.
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, since the head literal and the opinion rows
            // read their text from this resource.
            this.SetStringResourcePointer(global::ASP.personaloffice_workloginfo_aspx.__stringResource, 0);
            // Passing this as the root makes every added control a child of the page itself.
            this.__BuildControlTree(this);
            // Adds the shared dependency list to this instance after the tree is built.
            this.AddWrappedFileDependencies(global::ASP.personaloffice_workloginfo_aspx.__fileDependencies);
        }

        /// <summary>
        /// Returns a fixed constant, so every instance of this page reports the same type hash; the
        /// framework uses this value when it checks page state posted back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1736315683;
        }
        
        /// <summary>
        /// Passes the request straight to the inherited page handling, which runs the full page
        /// lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
