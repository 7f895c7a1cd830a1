/*
 * Builds the office-supplies registration edit form at
 * ~/Administrative/OfficeSuppliesRegistrationEdit.aspx and passes each request to the page
 * lifecycle of its base class. The first instance to be constructed reads the string resource and
 * the file dependency list into static fields, and every later instance reuses them.
 * FrameworkInitialize then builds the control tree by calling one builder per element. Each
 * builder stores its control in a page field, wires its event handlers and appends it to its
 * parent in markup order. Three of the drop-down lists post back as soon as their selection
 * changes. Validators and the save button decide whether a posted form is accepted, and a grid
 * plus a no-data panel below the form show recent records.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.Drawing.Imaging;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Caching;
    using FenlaNor.Common;
    using FenlaNor.BusinessLogic;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Page handler for the registration form. It derives from the page class whose fields and
    /// handlers the builders fill in and wire up. It implements IHttpHandler so the runtime can
    /// send requests straight to ProcessRequest. The only state shared between requests is held in
    /// the three static fields that follow.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class administrative_officesuppliesregistrationedit_aspx : Administrative_OfficeSuppliesRegistrationEdit, System.Web.IHttpHandler {
        /// <summary>
        /// Guards the one-time setup in the constructor. It is set to true only after the string
        /// resource and the dependencies have both been stored, so every later instance skips
        /// straight past the setup.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource of the page, read once in the constructor. It is then handed to
        /// SetStringResourcePointer in every FrameworkInitialize call.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files the page depends on: the markup and its code file. It is added
        /// to each instance in FrameworkInitialize so the runtime can tell when either file
        /// changes.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance. It fills the shared static fields only
        /// while __initialized is still false, and it raises the script timeout for the current
        /// request. The timeout is set on every construction because it belongs to the server
        /// object of the request, not to the page type.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        public administrative_officesuppliesregistrationedit_aspx() {
            this.AppRelativeVirtualPath = "~/Administrative/OfficeSuppliesRegistrationEdit.aspx";
            if ((global::ASP.administrative_officesuppliesregistrationedit_aspx.@__initialized == false)) {
                // The resource must be read before __initialized becomes true, because
                // FrameworkInitialize reads this field on every instance without checking it.
                global::ASP.administrative_officesuppliesregistrationedit_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Exactly two entries, both app-relative with a leading ~ so they resolve from the
                // site root whatever the current URL is.
                dependencies = new string[2];
                dependencies[0] = "~/Administrative/OfficeSuppliesRegistrationEdit.aspx";
                dependencies[1] = "~/Administrative/OfficeSuppliesRegistrationEdit.aspx.cs";
                global::ASP.administrative_officesuppliesregistrationedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.administrative_officesuppliesregistrationedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is counted in seconds: 30000000 seconds is about 347 days (30000000 /
            // 86400). The runtime applies the timeout only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates an empty title element. Because it is a server control, Page.Title can fill it
        /// at run time; left unset, it renders an empty title.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Stylesheet link for common.css. The Href is relative to the page, so from a page in
        /// ~/Administrative it resolves to ~/CSS/common.css. The type and rel values are set
        /// through IAttributeAccessor and written out as plain attributes.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Link for h2.css, built the same way as the common.css link. The three links keep their
        /// markup order, so for rules of equal specificity a later sheet overrides an earlier one.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/h2.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Link for gridview.css, added last in the head. Its rules therefore win ties against
        /// common.css and h2.css.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side head and appends, in order, the title, the three stylesheet links
        /// and a literal jQuery script tag. The head has to be a server control for Page.Title and
        /// Page.Header to work.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The script tag is plain text, so its ../Scripts path reaches the browser unchanged
            // and resolves against the page URL, just like the stylesheet paths.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script src=\"../Scripts/jquery-1.4.2.min.js\" type=\"text/javascript\"></script>" +
                        "\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The builders from here on follow one pattern: create the control, store it in the page
        /// field of the same name so handlers can reach it, apply the style-sheet skin, then set
        /// the ID and markup properties. The skin comes first, so values set here override those of
        /// the theme skin. This label has no Text, so it renders empty unless text is given to it
        /// later.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRegistrationEditTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRegistrationEditTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRegistrationEditTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field for the registration ID. Its Value is written into the form and read back
        /// from the post, so it keeps its value across round trips. No Value is set here, so it
        /// starts empty on the first request.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidOfficeSuppliesRegistrationID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidOfficeSuppliesRegistrationID = @__ctrl;
            @__ctrl.ID = "hidOfficeSuppliesRegistrationID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field with no initial value. Like the other hidden fields, it renders as a hidden
        /// input inside the heading and adds no visible text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidTitle = @__ctrl;
            @__ctrl.ID = "hidTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that starts empty and round-trips its value through the form post.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidMessage = @__ctrl;
            @__ctrl.ID = "hidMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that starts empty and round-trips its value through the form post.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidYes = @__ctrl;
            @__ctrl.ID = "hidYes";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that starts empty and round-trips its value through the form post.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidNo = @__ctrl;
            @__ctrl.ID = "hidNo";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the category list. Like every label here, it is not posted, so any text
        /// given to it survives postbacks only through view state.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOfficeSuppliesCategory() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOfficeSuppliesCategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblOfficeSuppliesCategory";
            return @__ctrl;
        }
        
        /// <summary>
        /// First list in the chain of category, subclass and supplies. AutoPostBack submits the
        /// form as soon as the selection changes. On the server, SelectedIndexChanged fires after
        /// load when the posted value differs from the one kept in view state, and
        /// dropOfficeSuppliesCategory_SelectedIndexChanged runs then. A list does not validate on
        /// auto postback by default, so the validators below do not block these round trips. No
        /// items are added here.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropOfficeSuppliesCategory() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropOfficeSuppliesCategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropOfficeSuppliesCategory";
            @__ctrl.CssClass = "dropdownstyle";
            @__ctrl.AutoPostBack = true;
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.dropOfficeSuppliesCategory_SelectedIndexChanged);
            return @__ctrl;
        }
        
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSubclass() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSubclass = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSubclass";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second list in the chain. It posts back on change like the category list and runs
        /// dropSubclass_SelectedIndexChanged. It has no items until they are filled in at run time.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropSubclass() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropSubclass = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropSubclass";
            @__ctrl.CssClass = "dropdownstyle";
            @__ctrl.AutoPostBack = true;
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.dropSubclass_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the supplies list.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOfficeSupplies() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOfficeSupplies = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblOfficeSupplies";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third list in the chain. A change posts back and runs
        /// dropOfficeSupplies_SelectedIndexChanged. The red asterisk after it is plain text; the
        /// actual requirement is enforced by valxOfficeSupplies.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropOfficeSupplies() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropOfficeSupplies = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropOfficeSupplies";
            @__ctrl.CssClass = "dropdownstyle";
            @__ctrl.AutoPostBack = true;
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.dropOfficeSupplies_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Custom validator with no ControlToValidate, so ServerValidate runs on every validation
        /// even when the list is empty or nothing is selected. checkOfficeSupplies decides the
        /// result through args.IsValid. Dynamic display reserves no space until an error shows.
        /// With no client function set, the check runs only on the server after a postback.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxOfficeSupplies() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxOfficeSupplies = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxOfficeSupplies";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkOfficeSupplies);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the inventory value shown next to the supplies list.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblInventory() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblInventory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblInventory";
            return @__ctrl;
        }
        
        /// <summary>
        /// Display-only value beside the supplies list. It is never posted, so its text persists
        /// across round trips only through view state.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblInventoryValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblInventoryValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblInventoryValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the department list.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";
            return @__ctrl;
        }
        
        /// <summary>
        /// Department list. AutoPostBack submits the form as soon as a new department is chosen,
        /// and dropDepartment_SelectedIndexChanged runs on the server after load.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropDepartment() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropDepartment";
            @__ctrl.CssClass = "dropdownstyle";
            @__ctrl.AutoPostBack = true;
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.dropDepartment_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the applicant list.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblApplicant() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblApplicant = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblApplicant";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the lists above, this one has no AutoPostBack and no change handler. A new choice
        /// therefore reaches the server only with the next postback, such as a save, and
        /// valxApplicant checks it then.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropApplicant() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropApplicant = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropApplicant";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-only custom validator for the applicant. With no ControlToValidate it runs on
        /// every validation, even with nothing selected, and checkApplicant sets args.IsValid.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxApplicant() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxApplicant = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxApplicant";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkApplicant);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the registration type list.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRegistrationType() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRegistrationType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRegistrationType";
            return @__ctrl;
        }
        
        /// <summary>
        /// Registration type list with no AutoPostBack, no change handler and no validator. Its
        /// selection is read only when some other control posts the form.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropRegistrationType() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropRegistrationType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropRegistrationType";
            @__ctrl.CssClass = "dropdownstyle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the quantity box.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblQuantity() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblQuantity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblQuantity";
            return @__ctrl;
        }
        
        /// <summary>
        /// MaxLength 20 is rendered as the maxlength attribute of a single-line input, so browsers
        /// stop typing at 20 characters. Three validators follow: one required check and two custom
        /// checks.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtQuantity() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtQuantity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtQuantity";
            @__ctrl.MaxLength = 20;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when txtQuantity is empty after white space is trimmed, so "   " counts as empty.
        /// The target is linked by its ID string, so renaming txtQuantity without updating this
        /// value makes the validator throw when it checks its properties.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrQuantity() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrQuantity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrQuantity";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ControlToValidate = "txtQuantity";
            return @__ctrl;
        }
        
        /// <summary>
        /// Not tied to txtQuantity, so it runs even when the box is empty, alongside valrQuantity.
        /// checkQuantity therefore sees whatever text was posted, including an empty string.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxQuantity() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxQuantity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxQuantity";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkQuantity);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second server-only check on the quantity, done by checkQuantityRange. The validators run
        /// in tree order (valrQuantity, valxQuantity, then this one), and each can show its own
        /// message.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxQuantityRange() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxQuantityRange = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxQuantityRange";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.checkQuantityRange);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the remark box.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRemark() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRemark = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRemark";
            return @__ctrl;
        }
        
        /// <summary>
        /// MultiLine renders a textarea of 3 rows by 45 columns. A TextBox does not write maxlength
        /// for a multiline textarea, so the 500-character limit is enforced by valeRemark instead.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRemark() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRemark = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtRemark";
            @__ctrl.MaxLength = 500;
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Rows = 3;
            @__ctrl.Columns = 45;
            return @__ctrl;
        }
        
        /// <summary>
        /// The pattern ^[\s\S]{0,500}$ accepts any characters, newlines included, up to 500: a
        /// 500-character remark passes and 501 fails. A regular expression validator skips empty
        /// input, so a blank remark is valid. Display stays at its default Static, so the message
        /// space is reserved even when the input is valid.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlvaleRemark() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.valeRemark = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valeRemark";
            @__ctrl.ControlToValidate = "txtRemark";
            @__ctrl.CssClass = "redtext";
            @__ctrl.ValidationExpression = "^[\\s\\S]{0,500}$";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the creator value.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreator() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreator = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreator";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creator and modifier values are display-only labels. Their text persists across
        /// postbacks through view state, not through the form post.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreatorValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreatorValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreatorValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the modifier value.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifier() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifier = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifier";
            return @__ctrl;
        }
        
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifierValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifierValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifierValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button. CausesValidation defaults to true, so a click runs every validator on the
        /// page before btnSave_Click. None of them sets a ValidationGroup, so all of them take
        /// part. The click handler runs even when a check fails, so it has to test Page.IsValid.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.CssClass = "regular";
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading label above the grid of recent registration records.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRecentRegistrationRecords() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRecentRegistrationRecords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRecentRegistrationRecords";
            return @__ctrl;
        }
        
        /// <summary>
        /// AutoGenerateColumns is off, so no columns are built from the data fields; only columns
        /// defined for the grid appear. A BorderWidth of 0px suppresses the table border.
        /// RowDataBound fires once for each row as it is bound, header and footer included, so
        /// gridviewOfficeSuppliesRegistration_RowDataBound must check the row type before it
        /// touches data cells.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewOfficeSuppliesRegistration() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewOfficeSuppliesRegistration = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewOfficeSuppliesRegistration";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowSorting = true;
            @__ctrl.PageSize = 1;
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewOfficeSuppliesRegistration_RowDataBound);
            return @__ctrl;
        }

        /// <summary>
        /// Text is set to an empty string, so the label renders nothing until text is assigned.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDataNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDataNotFound = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDataNotFound";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side div with class gridview0 that wraps lblDataNotFound. Because it has an ID
        /// and runs on the server, code can toggle Visible on the whole panel, which leaves it out
        /// of the output instead of hiding it.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNodata() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNodata = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "gridview0");
            @__ctrl.ID = "divNodata";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblDataNotFound();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's single server form and everything inside it, alternating literal HTML
        /// and controls in document order. The order is the heading with its hidden fields, the
        /// table of inputs, the save button, then the grid and the no-data panel. The order of the
        /// AddParsedSubObject calls is both the render order and the order in which validators join
        /// the page, so moving a builder call moves that control.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The title label and all five hidden fields sit inside the h2. The hidden fields
            // render as hidden inputs, so they add nothing visible to the heading.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblRegistrationEditTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.@__BuildControlhidOfficeSuppliesRegistrationID();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlhidTitle();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlhidMessage();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl5 = this.@__BuildControlhidYes();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl6 = this.@__BuildControlhidNo();
            @__parser.AddParsedSubObject(@__ctrl6);
            // Each table row holds two label-and-control pairs separated by a spacer cell, making
            // five cells per row. The remark row later spans four cells after its label to match
            // that width.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n" +
                        "            <table>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControllblOfficeSuppliesCategory();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl8 = this.@__BuildControldropOfficeSuppliesCategory();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl9 = this.@__BuildControllblSubclass();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl10 = this.@__BuildControldropSubclass();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl11 = this.@__BuildControllblOfficeSupplies();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl12 = this.@__BuildControldropOfficeSupplies();
            @__parser.AddParsedSubObject(@__ctrl12);
            // The red asterisk is static text and plays no part in validation.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl13 = this.@__BuildControlvalxOfficeSupplies();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl14 = this.@__BuildControllblInventory();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl15 = this.@__BuildControllblInventoryValue();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    \r\n                </tr>\r\n                <tr>\r\n         " +
                        "           <td>"));
            System.Web.UI.WebControls.Label @__ctrl16 = this.@__BuildControllblDepartment();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl17 = this.@__BuildControldropDepartment();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td></td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl18 = this.@__BuildControllblApplicant();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl19 = this.@__BuildControldropApplicant();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl20 = this.@__BuildControlvalxApplicant();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n       " +
                        "             <td>"));
            System.Web.UI.WebControls.Label @__ctrl21 = this.@__BuildControllblRegistrationType();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl22 = this.@__BuildControldropRegistrationType();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl23 = this.@__BuildControllblQuantity();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n     " +
                        "               <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl24 = this.@__BuildControltxtQuantity();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl25 = this.@__BuildControlvalrQuantity();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl26 = this.@__BuildControlvalxQuantity();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CustomValidator @__ctrl27 = this.@__BuildControlvalxQuantityRange();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>                    \r\n                </tr>\r\n                " +
                        "<tr>\r\n                    <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl28 = this.@__BuildControllblRemark();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"4\">\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl29 = this.@__BuildControltxtRemark();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl30 = this.@__BuildControlvaleRemark();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n   " +
                        "                 <td>"));
            System.Web.UI.WebControls.Label @__ctrl31 = this.@__BuildControllblCreator();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl32 = this.@__BuildControllblCreatorValue();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl33 = this.@__BuildControllblModifier();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl34 = this.@__BuildControllblModifierValue();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            " +
                        "<div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl35 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <br />\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl36 = this.@__BuildControllblRecentRegistrationRecords();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <br />\r\n            <div class=\"gridview3\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl37 = this.@__BuildControlgridviewOfficeSuppliesRegistration();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl38 = this.@__BuildControldivNodata();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Calls InitializeCulture first so culture settings apply before any control is created.
        /// It then appends, in order, the doctype and html opening as text, the server head, the
        /// body opening, the form and the closing tags. The doctype is sent as literal text, so the
        /// page declares XHTML 1.0 Transitional to the browser.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.administrative_officesuppliesregistrationedit_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/" +
                        "1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Runs once per instance before the page lifecycle starts. The string resource pointer is
        /// set before the tree is built, and the tree must exist before Init so that controls take
        /// part in the lifecycle. Request.ValidateInput turns on request validation, so later reads
        /// of the form, query string or cookies throw HttpRequestValidationException for values
        /// that look like markup, for example a remark containing &lt;b&gt;.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.administrative_officesuppliesregistrationedit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.administrative_officesuppliesregistrationedit_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed value that identifies this page type. The framework mixes it into its view-state
        /// checks, so view state produced for a different page type does not validate here.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 2016939347;
        }
        
        /// <summary>
        /// IHttpHandler entry point. It hands the context to the base page, which runs init, load,
        /// posted-data handling, change events, validation, the click handler and rendering, in
        /// that order.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
