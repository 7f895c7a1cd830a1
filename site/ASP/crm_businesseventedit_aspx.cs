/*
 * Builds the server-side control tree for the business-event edit page: a head with stylesheet
 * links, a form with hidden fields, a four-tab container of event fields, Save, Delete and Close
 * buttons, and a modal customer-search pop-up. FrameworkInitialize drives the whole build: it
 * points the page at the cached string resource and calls __BuildControlTree, which calls one
 * builder method per control. Each builder stores the new control in a page field and returns it,
 * and its parent adds it with AddParsedSubObject in markup order. Tab bodies are registered as
 * templates, so their controls are built only when each TabPanel instantiates its ContentTemplate.
 * Handlers such as btnSave_Click, isNumber and isClientCompanyEnter are referenced here but
 * defined in the base class CRM_BusinessEventEdit.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.MobileControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.WebControls.Expressions;
    using System.Data.Linq;
    using System.Xml.XPath;
    
    
    /// <summary>
    /// Page class for ~/CRM/BusinessEventEdit.aspx. It derives from CRM_BusinessEventEdit, whose
    /// control fields (lblNewEvents, hidEventID, comboEventTopic and the rest) the builder methods
    /// below fill in, and it implements IHttpHandler so the runtime can hand each request directly
    /// to an instance through ProcessRequest.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class crm_businesseventedit_aspx : global::CRM_BusinessEventEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of this page type in the application domain. It stays false
        /// until the constructor has filled both statics below, and it is set only after they are
        /// assigned, so a true value means the resource and dependency list are ready to use.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and every CreateResourceBasedLiteralControl call then reads
        /// its text by offset and length out of this one shared block instead of holding its own
        /// copy of the markup.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, built once and then handed to
        /// AddWrappedFileDependencies by every instance, so each page object does not rebuild the
        /// list.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for each page instance before FrameworkInitialize. It fixes the page's virtual
        /// path, does the one-time static setup, and sets the script timeout; it creates no
        /// controls, so every control field is still null when it returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public crm_businesseventedit_aspx() {
            // Local array used only inside the one-time setup branch; on later instances it is
            // declared but never assigned.
            string[] dependencies;
            // Gives the page its app-relative location. Relative URLs in the tree, such as
            // ../CSS/desktop.css and ../Images/Main/shapeDown.gif, are then resolved from the
            // ~/CRM/ folder, so moving the page means checking those paths too.
            this.AppRelativeVirtualPath = "~/CRM/BusinessEventEdit.aspx";
            // Runs once per application domain and caches the string resource and file
            // dependencies in statics shared by every request. There is no lock, so two first
            // requests can both run this block. Both write the same values, so that overlap is
            // harmless.
            if ((crm_businesseventedit_aspx.@__initialized == false)) {
                // Reads the page's literal markup once. Every later instance reuses the stored
                // object, so the offsets passed to CreateResourceBasedLiteralControl stay valid
                // for as long as this compiled type is loaded.
                crm_businesseventedit_aspx.@__stringResource = this.ReadStringResource();
                // Sized for exactly two entries; adding another watched file means enlarging this
                // array, or the extra assignment throws IndexOutOfRangeException.
                dependencies = new string[2];
                dependencies[0] = "~/CRM/BusinessEventEdit.aspx";
                dependencies[1] = "~/CRM/BusinessEventEdit.aspx.cs";
                // Both the markup file and its code file are listed, so a change to either
                // invalidates this compiled page.
                crm_businesseventedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after the resource and the dependency list, so a second instance that
                // sees true never finds those statics unassigned.
                crm_businesseventedit_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, and ASP.NET only applies it when debug compilation is
            // off. Setting it here, in the constructor, affects every request this page serves.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Builds an empty HtmlTitle. Because it sits inside a server-side head, code can set the
        /// page title at run time through Page.Title; nothing is written into the title here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first of five stylesheet links. The links are added to the head in the order
        /// desktop, jquery.confirm, common, h2, gridview, and for rules of equal specificity a
        /// later sheet overrides an earlier one, so reordering these builders can change how the
        /// page looks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // A relative path, resolved from the ~/CRM/ folder given by AppRelativeVirtualPath,
            // which points it at the application's CSS folder one level up.
            @__ctrl.Href = "../CSS/desktop.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/jquery.confirm.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/h2.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Last stylesheet link; gridview.css supplies the class used by the div that wraps
        /// gridviewCustomer in the pop-up, so its rules are applied after the four sheets before
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page header. The title comes first, then the five stylesheet links, then a
        /// block of head markup taken from the string resource. Page.Header is available only after
        /// this control has been added to the page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Passing "head" gives the header the tag name head, and Page.Header points to it once
            // it is added.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            // The title is added before the links so it renders as the first element inside the
            // head.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // AddParsedSubObject appends in call order; the sequence of these calls is the order
            // the elements appear in the rendered head.
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl7 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl8 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl8);
            // The two numbers are a start offset and a length into the page's string resource.
            // They must match that resource exactly, or the head gets truncated or misaligned
            // text.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2263, 3419, false));
            // Returned to __BuildControlTree, which adds it to the page before the form, so the
            // head renders ahead of the body.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading label at the top of the form. It sits outside any tab template, so
        /// its field is set as soon as the control tree is built and can be used from page load
        /// onward; its text is empty here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblNewEvents() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblNewEvents = @__ctrl;
            // Applies theme stylesheet skin settings first, so properties set in the markup
            // override the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            // The ID is assigned after the skin, matching the order used by every other builder
            // here; the skin lookup in ApplyStyleSheetSkin uses the control's SkinID, not its ID.
            @__ctrl.ID = "lblNewEvents";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden event id. Like the other five hidden fields it is a direct child of
        /// the form, not of a tab, so its field is ready as soon as the tree is built and its
        /// posted value is restored on each postback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidEventID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            // Hidden fields carry values across postbacks and are readable by client script.
            // hidEventID tells an existing event apart from a new one.
            this.hidEventID = @__ctrl;
            @__ctrl.ID = "hidEventID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden customer id, a direct child of the form next to hidEventID. Its value
        /// survives postbacks and is the only place in this tree where a picked customer id can be
        /// held apart from the free-text name in txtCustomerName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidCustomerID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            // Holds the customer picked in the pop-up, since the visible name box is free text.
            this.hidCustomerID = @__ctrl;
            @__ctrl.ID = "hidCustomerID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first of four hidden text carriers. None of them gets a value in this tree,
        /// so anything they hold must be assigned before rendering.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            // hidTitle, hidMessage, hidYes and hidNo sit beside the confirm stylesheet and carry
            // text to client script.
            this.hidTitle = @__ctrl;
            @__ctrl.ID = "hidTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second hidden text carrier, placed directly after hidTitle in the form; it starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidMessage = @__ctrl;
            @__ctrl.ID = "hidMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third hidden text carrier; it starts empty and sits between hidMessage and hidNo in the
        /// form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidYes = @__ctrl;
            @__ctrl.ID = "hidYes";
            return @__ctrl;
        }
        
        /// <summary>
        /// Last of the hidden fields added to the form heading; it starts empty like the others.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidNo = @__ctrl;
            @__ctrl.ID = "hidNo";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the event topic. It is created inside the basic-info template, so
        /// lblEventTopic stays null until that tab's template has been instantiated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEventTopic() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEventTopic = @__ctrl;
            // TemplateControl is set because this label lives inside a tab template. Expressions
            // and events then resolve against the page.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEventTopic";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the topic combo box, which lets the user type a topic or pick one from its list.
        /// No items are added here, so its list is empty until items are supplied at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboEventTopic() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboEventTopic = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboEventTopic";
            // Caps the typed topic at 250 characters in the browser only. The server still
            // receives whatever is posted.
            @__ctrl.MaxLength = 250;
            // txtstyle2 is shared with the customer name, location, effect, next-contact topic,
            // contact-by and custom text boxes, so changing that class changes all of them
            // together.
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the activities-by list, placed in the fourth column of the topic
        /// row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblActivitiesBy() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblActivitiesBy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblActivitiesBy";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the activities-by drop-down with no items. Until items are added, SelectedValue
        /// is an empty string and SelectedIndex is -1 on read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropActivitiesBy() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropActivitiesBy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropActivitiesBy";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the topic. Its group v1 ties it to btnSave, and its
        /// row directly below the topic spans four columns, so a failure message lines up under the
        /// inputs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrEventTopic() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrEventTopic = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrEventTopic";
            // ControlToValidate is resolved by ID inside the same naming container. The validator
            // and comboEventTopic must therefore stay in the same tab template, or the lookup
            // fails at run time.
            @__ctrl.ControlToValidate = "comboEventTopic";
            // Group v1 is shared with valxCustomerName, valxActivityCosts and btnSave; a validator
            // outside that group would not stop Save.
            @__ctrl.ValidationGroup = "v1";
            // With an empty ErrorMessage and no Text, a failed check still blocks the save but
            // shows no words of its own; the red asterisk beside the combo is static markup and is
            // not tied to this validator.
            @__ctrl.ErrorMessage = "";
            // Dynamic display takes no space until the validator fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // redtext matches the class of the static asterisks, so failures show in the same
            // colour as the required-field markers.
            @__ctrl.CssClass = "redtext";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the customer-name caption in the first column of the customer row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustomerName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the free-text customer name box. It has no MaxLength and no validator of its own;
        /// valxCustomerName carries no ControlToValidate, so it does not read this box directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustomerName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustomerName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustomerName";
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that forms the visible text of lnkSelect. Unlike the other controls in
        /// this tab it gets no TemplateControl assignment, because it is created from inside the
        /// lnkSelect builder rather than added directly to the template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSelect() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelect";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link that opens the customer pop-up. ModalPopupExtender1 names it as its
        /// target by ID, so renaming lnkSelect means updating TargetControlID as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkSelect() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            this.lnkSelect = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.HRef = "#";
            @__ctrl.ID = "lnkSelect";
            // The nested label is built first and becomes the anchor's only child, so the link's
            // visible text is whatever lblSelect holds.
            System.Web.UI.WebControls.Label @__ctrl18 = this.@__BuildControllblSelect();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl18);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the modal pop-up wiring. It ties lnkSelect as the opener to pnlCustomerList as
        /// the pop-up body and btnOK as the confirm button, all by string ID; a rename of any of
        /// those three controls must be matched here or the behaviour cannot find its elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlModalPopupExtender1() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.ModalPopupExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ModalPopupExtender1";
            // The pop-up opens from lnkSelect. That link's href is "#", so clicking it does not
            // navigate or post back.
            @__ctrl.TargetControlID = "lnkSelect";
            // pnlCustomerList is built outside the tabs, directly in the form, so the pop-up body
            // exists even when the basic-info template has not been instantiated.
            @__ctrl.PopupControlID = "pnlCustomerList";
            // Clicks on btnOK are handled by the extender in the browser, which closes the pop-up
            // and then runs onOK(). The onOK function must exist in the page script.
            @__ctrl.OkControlID = "btnOK";
            @__ctrl.OnOkScript = "onOK()";
            // Draws a shadow behind the pop-up; this is purely visual and does not affect
            // behaviour.
            @__ctrl.DropShadow = true;
            // The panel itself is the drag handle, so the whole pop-up can be dragged.
            @__ctrl.PopupDragHandleControlID = "pnlCustomerList";
            @__ctrl.Enabled = true;
            // popbg is the class for the layer laid over the page while the pop-up is open.
            @__ctrl.BackgroundCssClass = "popbg";
            // An empty service path leaves the extender with no dynamic content service.
            @__ctrl.DynamicServicePath = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the primary-contact caption, placed in the right-hand half of the customer row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPrimaryContact() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPrimaryContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPrimaryContact";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the primary-contact combo. It has no CssClass, so unlike the other combo boxes
        /// here it does not take the txtstyle2 look; its list starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboPrimaryContact() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboPrimaryContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboPrimaryContact";
            // Contact names are capped at 100 characters in the browser.
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the custom check on the customer. It is placed in its own row under the customer
        /// row, spanning four columns, and reports only on the server because no client function is
        /// set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxCustomerName() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxCustomerName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxCustomerName";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // Group v1 makes this check run when Save is clicked and not when Search is clicked,
            // since btnSearch validates only group v2.
            @__ctrl.ValidationGroup = "v1";
            @__ctrl.CssClass = "redtext";
            // No ControlToValidate is set, so this ServerValidate handler runs on every validation
            // of group v1, even when the customer box is empty. Only the handler decides whether a
            // customer was picked.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isClientCompanyEnter);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the start-time caption, the first cell of the time row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblStartTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStartTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStartTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the start-date box. The full start time on this row is spread over three inputs:
        /// this box for the date, dropHour for the hour and dropMinute for the minute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStartTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtStartTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtStartTime";
            // Fixed 90-pixel width fits a date picked from the calendar. Hours and minutes come
            // from the drop-downs.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the pop-up calendar for the start date. It writes the chosen date into
        /// txtStartTime in the browser; it adds no check that a typed value is a valid date.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderStartTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarExtenderStartTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderStartTime";
            // The calendar attaches to txtStartTime by ID within the same template. Renaming that
            // box means updating this ID.
            @__ctrl.TargetControlID = "txtStartTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the start-hour drop-down with no items; the hour choices must be filled before
        /// the list is useful.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropHour() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropHour = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropHour";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that follows the hour drop-down, placed between dropHour and
        /// dropMinute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblHour() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblHour = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHour";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the start-minute drop-down, also with no items in this tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropMinute() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropMinute = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMinute";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMinute() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMinute = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMinute";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-time caption in the fourth column of the time row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEndTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEndTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEndTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-date box, mirroring txtStartTime at the same 90-pixel width; the end time
        /// is likewise split over this box plus dropHour2 and dropMinute2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEndTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndTime";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-date calendar, the twin of CalendarExtenderStartTime.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderEndTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarExtenderEndTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderEndTime";
            // Attaches to txtEndTime by ID in the same template.
            @__ctrl.TargetControlID = "txtEndTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-hour drop-down; the suffix 2 keeps its ID apart from the start-time
        /// dropHour in the same template, where IDs must be unique.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropHour2() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropHour2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropHour2";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblHour2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblHour2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHour2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the end-minute drop-down, also empty here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropMinute2() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropMinute2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMinute2";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMinute2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMinute2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMinute2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the contact-promoter list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblContactPromoter() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblContactPromoter = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblContactPromoter";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the contact-promoter drop-down with no items, in the second column of the row
        /// shared with the event location.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropContactPromoter() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropContactPromoter = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropContactPromoter";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the event-location caption in the fourth column of its row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblEventLocation() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblEventLocation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEventLocation";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the event-location combo with a 250-character limit in the browser and an empty
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboEventLocation() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboEventLocation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboEventLocation";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the activity-costs caption.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblActivityCosts() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblActivityCosts = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblActivityCosts";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the free-text costs box; the text is posted as typed, and parsing it is left to
        /// the isNumber handler behind valxActivityCosts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtActivityCosts() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtActivityCosts = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtActivityCosts";
            // Caps costs at 20 characters. Whether the value is numeric is checked by
            // valxActivityCosts.
            @__ctrl.MaxLength = 20;
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the important flag. It posts back only with another submit, since AutoPostBack is
        /// not set; its Checked state is read on that postback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkImportant() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkImportant = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkImportant";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the urgent flag, rendered in the same cell as chkImportant; the two are
        /// independent boxes, so both can be checked at once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkUrgent() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkUrgent = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkUrgent";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side cost check, placed in its own row under the costs row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxActivityCosts() {
            System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxActivityCosts = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxActivityCosts";
            // In group v1 with the other main-form checks, so a bad cost value stops Save but not
            // Search.
            @__ctrl.ValidationGroup = "v1";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // The server-side numeric check for activity costs runs in isNumber. This validator
            // has no client function, so it reports only after a postback.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isNumber);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the activities-effect combo.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblActivitiesEffect() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblActivitiesEffect = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblActivitiesEffect";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the activities-effect combo with a 250-character browser limit and an empty list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboActivitiesEffect() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboActivitiesEffect = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboActivitiesEffect";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the remark caption; its cell is top-aligned so it stays level with the first line
        /// of the five-row text area.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblRemark() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRemark = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblRemark";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the remark text area.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRemark() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRemark = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtRemark";
            // Multi-line mode renders a textarea, where MaxLength is not enforced, so remark
            // length is unbounded here.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            // Rows and Columns size the text area in lines and characters; 5 by 65 sets only the
            // visible area, not how much text it can hold.
            @__ctrl.Rows = 5;
            @__ctrl.Columns = 65;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the creator caption. This row and the modifier row below show record history
        /// only; none of their labels accept input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreator() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreator = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreator";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that shows the creator. A label is not posted back, so its text is kept
        /// across postbacks only through view state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreatorValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreatorValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreatorValue";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreateTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreateTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreateTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that shows the creation time, starting empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreateTimeValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreateTimeValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreateTimeValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the modifier caption for the last row of the basic-info table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifier() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifier = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifier";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifierValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifierValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifierValue";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifyTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifyTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifyTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that shows the modification time, the last control in the basic-info
        /// template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblModifyTimeValue() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblModifyTimeValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblModifyTimeValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the basic-info tab each time its template is instantiated. It receives the
        /// container control and appends literal table markup and field controls in markup order,
        /// giving a five-column grid of label, input, spacer, label and input, with validators in
        /// full-width rows under the rows they check. Each builder call also points its page field
        /// at the new control, so instantiating twice would leave the fields on the second set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal text, whitespace included, is rendered byte for byte, so the table structure
            // here must stay in step with the controls added between these strings.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        <table>\r\n                            <tr>\r" +
                        "\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl12 = this.@__BuildControllblEventTopic();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            AjaxControlToolkit.ComboBox @__ctrl13 = this.@__BuildControlcomboEventTopic();
            @__parser.AddParsedSubObject(@__ctrl13);
            // The red asterisk is plain markup and shows whether or not valrEventTopic is present.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    <span class=\"redtext\">*</span>\r\n                " +
                        "                </td>\r\n                                <td>&nbsp;&nbsp;&nbsp;</" +
                        "td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl14 = this.@__BuildControllblActivitiesBy();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl15 = this.@__BuildControldropActivitiesBy();
            @__parser.AddParsedSubObject(@__ctrl15);
            // Opens the validator row: an empty first cell, then one cell spanning the remaining
            // four columns.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>" +
                        "\r\n                            <tr>\r\n                                <td></td>\r\n  " +
                        "                              <td colspan=\"4\">\r\n                           " +
                        "         "));
            // The validator is added after the row's other controls so its message appears under
            // the topic and activities-by inputs rather than beside them.
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16 = this.@__BuildControlvalrEventTopic();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>" +
                        "\r\n                            <tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl17 = this.@__BuildControllblCustomerName();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl18 = this.@__BuildControltxtCustomerName();
            @__parser.AddParsedSubObject(@__ctrl18);
            // Another static asterisk, marking the customer as required next to txtCustomerName.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    <span class=\"redtext\">*</span>\r\n     " +
                        "                               "));
            // The select link is added directly after the name box, so the pop-up opener appears
            // beside the field it fills.
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl19 = this.@__BuildControllnkSelect();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            // The extender renders no visible element of its own; it is placed next to its target
            // link only for readability of the markup.
            AjaxControlToolkit.ModalPopupExtender @__ctrl20 = this.@__BuildControlModalPopupExtender1();
            @__parser.AddParsedSubObject(@__ctrl20);
            // The bare td closes the spacer column between the left and right pairs of fields.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                                <td />\r" +
                        "\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl21 = this.@__BuildControllblPrimaryContact();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            AjaxControlToolkit.ComboBox @__ctrl22 = this.@__BuildControlcomboPrimaryContact();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr>" +
                        "\r\n                                <td></td>\r\n                                <td colspa" +
                        "n=\"4\">\r\n                                    "));
            // valxCustomerName gets its own four-column row under the customer row, like
            // valrEventTopic does for the topic.
            System.Web.UI.WebControls.CustomValidator @__ctrl23 = this.@__BuildControlvalxCustomerName();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n       " +
                        "                     <tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl24 = this.@__BuildControllblStartTime();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl25 = this.@__BuildControltxtStartTime();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            AjaxControlToolkit.CalendarExtender @__ctrl26 = this.@__BuildControlCalendarExtenderStartTime();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl27 = this.@__BuildControldropHour();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl28 = this.@__BuildControllblHour();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl29 = this.@__BuildControldropMinute();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl30 = this.@__BuildControllblMinute();
            @__parser.AddParsedSubObject(@__ctrl30);
            // End of the start-time cell group; the end-time controls that follow repeat the same
            // sequence of box, calendar, hour, label, minute, label.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                                <td " +
                        "/>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl31 = this.@__BuildControllblEndTime();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl32 = this.@__BuildControltxtEndTime();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            AjaxControlToolkit.CalendarExtender @__ctrl33 = this.@__BuildControlCalendarExtenderEndTime();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl34 = this.@__BuildControldropHour2();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl35 = this.@__BuildControllblHour2();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl36 = this.@__BuildControldropMinute2();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl37 = this.@__BuildControllblMinute2();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r" +
                        "\n                            <tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl38 = this.@__BuildControllblContactPromoter();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl39 = this.@__BuildControldropContactPromoter();
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td />\r\n                            " +
                        "    <td>"));
            System.Web.UI.WebControls.Label @__ctrl40 = this.@__BuildControllblEventLocation();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            AjaxControlToolkit.ComboBox @__ctrl41 = this.@__BuildControlcomboEventLocation();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr>" +
                        "\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl42 = this.@__BuildControllblActivityCosts();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl43 = this.@__BuildControltxtActivityCosts();
            @__parser.AddParsedSubObject(@__ctrl43);
            // The costs row leaves its third and fourth cells empty and puts both flags in the
            // fifth cell.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td />\r\n                                <t" +
                        "d></td>\r\n                                <td>\r\n                             " +
                        "       "));
            System.Web.UI.WebControls.CheckBox @__ctrl44 = this.@__BuildControlchkImportant();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.CheckBox @__ctrl45 = this.@__BuildControlchkUrgent();
            @__parser.AddParsedSubObject(@__ctrl45);
            // Opens the row for valxActivityCosts, which spans four columns after an empty first
            // cell.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>" +
                        "\r\n                            <tr>\r\n                                <td />\r\n" +
                        "                                <td colspan=\"4\">"));
            System.Web.UI.WebControls.CustomValidator @__ctrl46 = this.@__BuildControlvalxActivityCosts();
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr>\r" +
                        "\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl47 = this.@__BuildControllblActivitiesEffect();
            @__parser.AddParsedSubObject(@__ctrl47);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            AjaxControlToolkit.ComboBox @__ctrl48 = this.@__BuildControlcomboActivitiesEffect();
            @__parser.AddParsedSubObject(@__ctrl48);
            // Three empty cells pad the activities-effect row out to the five-column grid.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td /><td /><td />\r\n                 " +
                        "           </tr>\r\n                            <tr>\r\n                       " +
                        "         <td valign=\"top\">"));
            System.Web.UI.WebControls.Label @__ctrl49 = this.@__BuildControllblRemark();
            @__parser.AddParsedSubObject(@__ctrl49);
            // The remark text area spans the four columns after its caption.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td colspan=\"4\">\r\n              " +
                        "                      "));
            System.Web.UI.WebControls.TextBox @__ctrl50 = this.@__BuildControltxtRemark();
            @__parser.AddParsedSubObject(@__ctrl50);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>" +
                        "\r\n                            <tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl51 = this.@__BuildControllblCreator();
            @__parser.AddParsedSubObject(@__ctrl51);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl52 = this.@__BuildControllblCreatorValue();
            @__parser.AddParsedSubObject(@__ctrl52);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td />\r\n                 " +
                        "               <td>"));
            System.Web.UI.WebControls.Label @__ctrl53 = this.@__BuildControllblCreateTime();
            @__parser.AddParsedSubObject(@__ctrl53);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl54 = this.@__BuildControllblCreateTimeValue();
            @__parser.AddParsedSubObject(@__ctrl54);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr>\r\n" +
                        "                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl55 = this.@__BuildControllblModifier();
            @__parser.AddParsedSubObject(@__ctrl55);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl56 = this.@__BuildControllblModifierValue();
            @__parser.AddParsedSubObject(@__ctrl56);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td />\r\n                 " +
                        "               <td>"));
            System.Web.UI.WebControls.Label @__ctrl57 = this.@__BuildControllblModifyTime();
            @__parser.AddParsedSubObject(@__ctrl57);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl58 = this.@__BuildControllblModifyTimeValue();
            @__parser.AddParsedSubObject(@__ctrl58);
            // Closes the table; the trailing whitespace literal is the last child of the tab body.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                        </table>\r" +
                        "\n                    "));
        }
        
        /// <summary>
        /// Builds the first tab panel and attaches the basic-info template. Only the panel object
        /// and its field exist after this returns; the panel's inner controls come later from the
        /// template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpBasicInfo() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            // tpBasicInfo is set before the template is attached, so the field is never null once
            // the tab container has been built.
            this.tpBasicInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The tab body is a template. Its controls, and the page fields that point to them,
            // exist only once the TabPanel instantiates ContentTemplate. Before that, fields such
            // as comboEventTopic are null.
            global::System.Web.UI.BuildTemplateMethod @__ctrl2 = new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(@__ctrl2);
            // The ID given here is the name the tab's container uses to tell its panels apart;
            // changing it affects anything that looks the panel up by ID.
            @__ctrl.ID = "tpBasicInfo";
            // Header text is empty here, so tab captions must be set at run time or the tabs show
            // blank headers.
            @__ctrl.HeaderText = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the next-contact topic, first cell of the next-contact table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTopicNextContact() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTopicNextContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTopicNextContact";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the next-contact topic combo with a 250-character browser limit and an empty
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboTopicNextContact() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboTopicNextContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboTopicNextContact";
            @__ctrl.MaxLength = 250;
            @__ctrl.CssClass = "txtstyle2";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblContact() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblContact";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the contact combo for the next contact; like comboPrimaryContact it is capped at
        /// 100 characters and has no CssClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ComboBox @__BuildControlcomboContact() {
            AjaxControlToolkit.ComboBox @__ctrl;
            @__ctrl = new AjaxControlToolkit.ComboBox();
            this.comboContact = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "comboContact";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblContactTime() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblContactTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblContactTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the next-contact date box, 90 pixels wide like the start and end date boxes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtContactTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtContactTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtContactTime";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the calendar for the next-contact date.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarContactTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarContactTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarContactTime";
            // Attaches to txtContactTime by ID inside the next-contact template.
            @__ctrl.TargetControlID = "txtContactTime";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the next-contact hour drop-down; the suffix 3 separates it from the start and end
        /// hour lists on the first tab.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropHour3() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropHour3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropHour3";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblHour3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblHour3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHour3";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropMinute3() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropMinute3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropMinute3";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMinute3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMinute3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMinute3";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblContactBy() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblContactBy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblContactBy";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the contact-by text box, capped at 100 characters in the browser; it is plain
        /// text with no list or validator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtContactBy() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtContactBy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtContactBy";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the next-contact tab when its template is instantiated: a table with the topic and
        /// contact on the first row, a blank five-column spacer row, then the contact date with
        /// hour and minute on the left and contact-by on the right. No validators are placed in
        /// this tab, so none of its fields blocks Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        <table>\r\n                            <tr>\r" +
                        "\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl59 = this.@__BuildControllblTopicNextContact();
            @__parser.AddParsedSubObject(@__ctrl59);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                                    "));
            AjaxControlToolkit.ComboBox @__ctrl60 = this.@__BuildControlcomboTopicNextContact();
            @__parser.AddParsedSubObject(@__ctrl60);
            // The trailing spaces before the closing td come straight from the markup and render
            // as part of the cell.
            @__parser.AddParsedSubObject(new LiteralControl("         \r\n                                </td>\r\n                               " +
                        " <td>&nbsp;&nbsp;&nbsp;</td>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl61 = this.@__BuildControllblContact();
            @__parser.AddParsedSubObject(@__ctrl61);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            AjaxControlToolkit.ComboBox @__ctrl62 = this.@__BuildControlcomboContact();
            @__parser.AddParsedSubObject(@__ctrl62);
            // The blank row spans all five columns and holds a single non-breaking space so the
            // row keeps some height.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr" +
                        ">\r\n                                <td colspan=\"5\" >&nbsp;</td>\r\n                " +
                        "            </tr>\r\n                            <tr>\r\n                         " +
                        "       <td>"));
            System.Web.UI.WebControls.Label @__ctrl63 = this.@__BuildControllblContactTime();
            @__parser.AddParsedSubObject(@__ctrl63);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>\r\n                               " +
                        "     "));
            System.Web.UI.WebControls.TextBox @__ctrl64 = this.@__BuildControltxtContactTime();
            @__parser.AddParsedSubObject(@__ctrl64);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            AjaxControlToolkit.CalendarExtender @__ctrl65 = this.@__BuildControlCalendarContactTime();
            @__parser.AddParsedSubObject(@__ctrl65);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl66 = this.@__BuildControldropHour3();
            @__parser.AddParsedSubObject(@__ctrl66);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl67 = this.@__BuildControllblHour3();
            @__parser.AddParsedSubObject(@__ctrl67);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl68 = this.@__BuildControldropMinute3();
            @__parser.AddParsedSubObject(@__ctrl68);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl69 = this.@__BuildControllblMinute3();
            @__parser.AddParsedSubObject(@__ctrl69);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                                <td " +
                        "/>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl70 = this.@__BuildControllblContactBy();
            @__parser.AddParsedSubObject(@__ctrl70);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl71 = this.@__BuildControltxtContactBy();
            @__parser.AddParsedSubObject(@__ctrl71);
            // Closes the next-contact table; nothing after this belongs to the tab body.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                        </table>\r" +
                        "\n                    "));
        }
        
        /// <summary>
        /// Builds the second tab panel and attaches the next-contact template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpNextContact() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            this.tpNextContact = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            global::System.Web.UI.BuildTemplateMethod @__ctrl2 = new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10);
            // Same lazy template rule as the basic-info tab: the next-contact controls and their
            // fields are created only when the template is instantiated.
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(@__ctrl2);
            @__ctrl.ID = "tpNextContact";
            // Empty like the other three headers; all four captions come from run-time assignment.
            @__ctrl.HeaderText = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the first custom field. The six caption and box pairs on this tab
        /// follow one pattern: an empty label and a 100-character txtstyle2 box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first custom text box; none of the six custom boxes has a validator, so they
        /// may be posted empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom1() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom1";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom2";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom2() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom2";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom3";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom3() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom3";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom4";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom4() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom4";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom5";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom5() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom5";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom6() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom6 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom6";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom6() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom6 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom6";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the custom-fields tab: one table row per field, caption in the first cell and text
        /// box in the second, six rows in all. Adding a seventh field means a new label and box
        /// builder plus another row here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        <table>\r\n                            <tr>\r" +
                        "\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl72 = this.@__BuildControllblCustom1();
            @__parser.AddParsedSubObject(@__ctrl72);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl73 = this.@__BuildControltxtCustom1();
            @__parser.AddParsedSubObject(@__ctrl73);
            // The row break literal between pairs is the same each time, so each field stays on
            // its own table row.
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            " +
                        "<tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl74 = this.@__BuildControllblCustom2();
            @__parser.AddParsedSubObject(@__ctrl74);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl75 = this.@__BuildControltxtCustom2();
            @__parser.AddParsedSubObject(@__ctrl75);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            " +
                        "<tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl76 = this.@__BuildControllblCustom3();
            @__parser.AddParsedSubObject(@__ctrl76);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl77 = this.@__BuildControltxtCustom3();
            @__parser.AddParsedSubObject(@__ctrl77);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            " +
                        "<tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl78 = this.@__BuildControllblCustom4();
            @__parser.AddParsedSubObject(@__ctrl78);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl79 = this.@__BuildControltxtCustom4();
            @__parser.AddParsedSubObject(@__ctrl79);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            " +
                        "<tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl80 = this.@__BuildControllblCustom5();
            @__parser.AddParsedSubObject(@__ctrl80);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl81 = this.@__BuildControltxtCustom5();
            @__parser.AddParsedSubObject(@__ctrl81);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                            " +
                        "<tr>\r\n                                <td>"));
            System.Web.UI.WebControls.Label @__ctrl82 = this.@__BuildControllblCustom6();
            @__parser.AddParsedSubObject(@__ctrl82);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                                <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl83 = this.@__BuildControltxtCustom6();
            @__parser.AddParsedSubObject(@__ctrl83);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n                            </tr>\r\n                        </table>" +
                        "\r\n                    "));
        }
        
        /// <summary>
        /// Builds the third tab panel, for the custom fields, and attaches its template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpCustomAttribute() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            this.tpCustomAttribute = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            global::System.Web.UI.BuildTemplateMethod @__ctrl2 = new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11);
            // The six custom text boxes are created only when this template is instantiated. Until
            // then their fields stay null.
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(@__ctrl2);
            @__ctrl.ID = "tpCustomAttribute";
            @__ctrl.HeaderText = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side div that forms the contacts tab body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivContact() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divContact = @__ctrl;
            // Server-side div, so code can fill its contents or InnerHtml for the contacts tab.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "divContact";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The div's only child is a whitespace literal. Setting InnerHtml or InnerText on an
            // HtmlGenericControl replaces its child controls, so run-time content overwrites this
            // placeholder.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the contacts tab with a one-cell table that wraps divContact.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // tiptable is a plain HTML id, not a server control ID, so it is rendered unchanged
            // and must stay unique in the page for any CSS or script that targets it.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                        <table id=\"tiptable\">\r\n                           " +
                        " <tr>\r\n                                <td>\r\n                                 " +
                        "   "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl84 = this.@__BuildControldivContact();
            @__parser.AddParsedSubObject(@__ctrl84);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </" +
                        "tr>\r\n                        </table>\r\n                    "));
        }
        
        /// <summary>
        /// Builds the fourth and last tab panel, for contacts, and attaches its template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpContact() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            this.tpContact = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            global::System.Web.UI.BuildTemplateMethod @__ctrl2 = new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control12);
            // The contacts tab holds only divContact. Its content is written into that div at run
            // time.
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(@__ctrl2);
            @__ctrl.ID = "tpContact";
            @__ctrl.HeaderText = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tab container and adds the four tab panels. Each panel builder runs here, but
        /// their templates only register builders; the field controls inside the tabs are created
        /// later when the panels instantiate their templates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabContainer @__BuildControlTabContainer1() {
            AjaxControlToolkit.TabContainer @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabContainer();
            this.TabContainer1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TabContainer1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals sit between the panels as they did in the markup; they carry no
            // content of their own.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            // Tabs appear in the order they are added: basic info, next contact, custom fields,
            // contacts. Code that selects tabs by index depends on this order.
            AjaxControlToolkit.TabPanel @__ctrl85 = this.@__BuildControltpBasicInfo();
            @__parser.AddParsedSubObject(@__ctrl85);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            AjaxControlToolkit.TabPanel @__ctrl86 = this.@__BuildControltpNextContact();
            @__parser.AddParsedSubObject(@__ctrl86);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            AjaxControlToolkit.TabPanel @__ctrl87 = this.@__BuildControltpCustomAttribute();
            @__parser.AddParsedSubObject(@__ctrl87);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            AjaxControlToolkit.TabPanel @__ctrl88 = this.@__BuildControltpContact();
            @__parser.AddParsedSubObject(@__ctrl88);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            "));
            // Returned to the form builder, which places the container between the heading and the
            // button row.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Save button. Clicking it posts back, runs validation for group v1, and then
        /// raises btnSave_Click from the base class; that handler can check Page.IsValid to see
        /// whether the v1 checks passed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.CssClass = "regular";
            // Save validates group v1 only: the required topic, the customer check and the cost check. The v2
            // keyword rule in the pop-up does not block saving.
            @__ctrl.ValidationGroup = "v1";
            // The handler is attached when the control is created, so it is in place before
            // postback events are raised.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the delete button as a plain HTML input, not a WebControls Button, so it takes no
        /// skin and no validation group.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnDelete() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnDelete = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            // Value is the button's visible caption, written into the value attribute.
            @__ctrl.Value = "delete";
            @__ctrl.ID = "btnDelete";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Close button, which posts back and raises btnClose_Click from the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnClose() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnClose = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnClose";
            @__ctrl.CssClass = "regular";
            // Close skips validation, so the user can leave a form that fails the v1 rules.
            @__ctrl.CausesValidation = false;
            // Because validation is skipped, the handler runs even when the v1 checks would fail,
            // and Page.IsValid is not evaluated for this postback.
            @__ctrl.Click += new System.EventHandler(this.btnClose_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the search caption at the top of the customer pop-up.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSearch() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSearch = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSearch";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the customer-list caption, placed inside markup from the string resource just
        /// before a closing anchor and heading.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerList() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustomerList";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the keywords caption inside the pop-up, ahead of the keyword box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblKeywords() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblKeywords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblKeywords";
            @__ctrl.CssClass = "boldtext";
            // Keyword label styled bold to separate it from the search button.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the keyword box for customer search, the field valrKeywords checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtKeywords() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtKeywords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtKeywords";
            // Limits search keywords to 250 characters in the browser.
            @__ctrl.MaxLength = 250;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Search button in the pop-up. Clicking it posts back, runs the v2 checks and
        /// raises btnSearch_Click from the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSearch() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSearch = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSearch";
            // Search validates group v2 only, so an empty topic or missing customer on the main
            // form does not stop a customer search.
            @__ctrl.ValidationGroup = "v2";
            // Search is a normal postback, so the page, including the pop-up panel, is rebuilt and
            // rendered again afterwards.
            @__ctrl.Click += new System.EventHandler(this.btnSearch_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required check on the keyword box inside the pop-up.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrKeywords() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrKeywords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrKeywords";
            // Its message is empty and Display is left at its default, so a failed check keeps its
            // space in the layout but shows no text of its own.
            @__ctrl.ErrorMessage = "";
            @__ctrl.ValidationGroup = "v2";
            // Makes a keyword required for search. Because it sits in group v2, it never blocks
            // Save.
            @__ctrl.ControlToValidate = "txtKeywords";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the customer results grid shown inside a 252-pixel scrolling div in the pop-up.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCustomer() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewCustomer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewCustomer";
            // With AutoGenerateColumns off, the grid shows only columns added elsewhere. Binding
            // data alone shows nothing.
            @__ctrl.AutoGenerateColumns = false;
            // A zero-pixel border removes the grid's default cell borders.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            // Each customer row goes through gridviewCustomer_RowDataBound as it is bound, and
            // that is where per-row markup or client hooks can be set.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCustomer_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the no-results label, placed under the grid inside the same scrolling div.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustomerNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustomerNotFound = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustomerNotFound";
            // Starts empty. Text is set only when a search finds nothing.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK button of the pop-up. No Click handler is attached here;
        /// ModalPopupExtender1 names it as OkControlID and acts on it in the browser. It has no
        /// validation group, so a postback from it would not check v1 or v2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            // Empty text. The caption is expected to be set at run time.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the customer pop-up panel. It is a direct child of the form, after the button
        /// row, and holds the search row, the scrolling result grid, the not-found label and the OK
        /// bar. Markup before and after the OK button comes partly from the string resource.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlCustomerList() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlCustomerList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlCustomerList";
            // The black border colour has no visible effect while BorderStyle is None, which is
            // set next.
            @__ctrl.BorderColor = System.Drawing.Color.Black;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            // The fixed 365 by 400 pixel size frames a list area that scrolls at 252 pixels high,
            // leaving room for the search row and the OK bar.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(365D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            <div class=\"box2 fl\">\r\n                <div class=\"clearfix_after" +
                        " tabletitle \">\r\n                    <div class=\"h2Left fl\" style=\"text-align:l" +
                        "eft\">"));
            // The search label sits inside the left heading block of the pop-up title bar.
            System.Web.UI.WebControls.Label @__ctrl89 = this.@__BuildControllblSearch();
            @__parser.AddParsedSubObject(@__ctrl89);
            // Offset and length into the string resource for the markup between the search label
            // and the customer-list label. The final true marks the text as coming from the
            // resource block.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5682, 259, true));
            System.Web.UI.WebControls.Label @__ctrl90 = this.@__BuildControllblCustomerList();
            @__parser.AddParsedSubObject(@__ctrl90);
            @__parser.AddParsedSubObject(new LiteralControl("</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n            " +
                        "                "));
            System.Web.UI.WebControls.Label @__ctrl91 = this.@__BuildControllblKeywords();
            @__parser.AddParsedSubObject(@__ctrl91);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.TextBox @__ctrl92 = this.@__BuildControltxtKeywords();
            @__parser.AddParsedSubObject(@__ctrl92);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl93 = this.@__BuildControlbtnSearch();
            @__parser.AddParsedSubObject(@__ctrl93);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl94 = this.@__BuildControlvalrKeywords();
            @__parser.AddParsedSubObject(@__ctrl94);
            // The scrolling div fixes the list at 252 pixels high; taller result sets scroll
            // instead of stretching the 365-pixel panel.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            <div class=\"gridview\" style=\"height:252px;o" +
                        "verflow:auto;\">                                \r\n                                "));
            System.Web.UI.WebControls.GridView @__ctrl95 = this.@__BuildControlgridviewCustomer();
            @__parser.AddParsedSubObject(@__ctrl95);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl96 = this.@__BuildControllblCustomerNotFound();
            @__parser.AddParsedSubObject(@__ctrl96);
            // Closes the list area and opens the OK bar with its fixed background colour and
            // padding.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                            </div>\r\n                        </div>\r" +
                        "\n                        <div style=\"clear:both; padding:5px; background-color" +
                        ":#FFF8DC\">\r\n                            "));
            System.Web.UI.WebControls.Button @__ctrl97 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl97);
            // Offset and length into the string resource for the markup that closes the pop-up
            // panel after the OK button.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5941, 425, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ScriptManager that the tab container, combo boxes, calendars and pop-up
        /// extender register their scripts with.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single server form and everything in it, in order: the heading label and six
        /// hidden fields, the tab container, the Save, Delete and Close buttons, the customer
        /// pop-up panel, and finally the ScriptManager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // Every server control, including the pop-up panel and the ScriptManager, must sit
            // inside this single form for postbacks and the extenders to work.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The heading label and all hidden fields are placed inside an h2; the hidden fields
            // render as input elements and take no visible space.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n        <div class=\"p10\">\r\n            <h2>\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl98 = this.@__BuildControllblNewEvents();
            @__parser.AddParsedSubObject(@__ctrl98);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            // Hidden fields are added right after the heading label, before any tab content, so
            // they exist whether or not a tab template has been instantiated.
            System.Web.UI.WebControls.HiddenField @__ctrl99 = this.@__BuildControlhidEventID();
            @__parser.AddParsedSubObject(@__ctrl99);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl100 = this.@__BuildControlhidCustomerID();
            @__parser.AddParsedSubObject(@__ctrl100);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl101 = this.@__BuildControlhidTitle();
            @__parser.AddParsedSubObject(@__ctrl101);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl102 = this.@__BuildControlhidMessage();
            @__parser.AddParsedSubObject(@__ctrl102);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl103 = this.@__BuildControlhidYes();
            @__parser.AddParsedSubObject(@__ctrl103);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl104 = this.@__BuildControlhidNo();
            @__parser.AddParsedSubObject(@__ctrl104);
            // Closes the heading and adds a line break before the tabs.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            </h2>\r\n            <br />\r\n            "));
            AjaxControlToolkit.TabContainer @__ctrl105 = this.@__BuildControlTabContainer1();
            @__parser.AddParsedSubObject(@__ctrl105);
            // Opens the buttons div that holds Save, Delete and Close in that order.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            <br />\r\n            <div class=\"buttons\">                " +
                        "\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl106 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl106);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl107 = this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(@__ctrl107);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl108 = this.@__BuildControlbtnClose();
            @__parser.AddParsedSubObject(@__ctrl108);
            // Closes the buttons div and the outer p10 div; the pop-up panel that follows sits
            // outside that padded block.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            </div>  \r\n        </div>\r\n        "));
            // Added after the main content, so the pop-up panel renders at the end of the form and
            // is shown or hidden in the browser by ModalPopupExtender1.
            System.Web.UI.WebControls.Panel @__ctrl109 = this.@__BuildControlpnlCustomerList();
            @__parser.AddParsedSubObject(@__ctrl109);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            // The AJAX toolkit extenders and the tab container need exactly one ScriptManager
            // inside the form. Its position after the content is allowed, since registration
            // happens before rendering.
            System.Web.UI.ScriptManager @__ctrl110 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl110);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page tree into the page it is given: the DOCTYPE and opening html tag
        /// as literal text, then the server head, then the body with the form, then the closing
        /// tags. It is called once per instance from FrameworkInitialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(crm_businesseventedit_aspx @__ctrl) {
            // Runs before any control is created, so culture-dependent values set during tree
            // building see the page's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The XHTML 1.0 Transitional DOCTYPE here sets how browsers lay the page out; changing
            // it can alter table and box layout.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"ht" +
                        "tp://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http" +
                        "://www.w3.org/1999/xhtml\">\r\n"));
            // The head is added before the body so that Page.Header is set when later code reads
            // it.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl111 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl111);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl112 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl112);
            // Closing tags come last; any content added to the page's Controls after this would
            // render after the closing html tag.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Sets up each page instance before the page life cycle starts: base setup, string
        /// resource pointer, tree building, file dependencies, then request validation. The order
        /// is fixed, because building the tree needs the resource pointer and the base setup
        /// already in place.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialisation has to run before the tree is built, so that theme and skin
            // support is ready for ApplyStyleSheetSkin.
            base.FrameworkInitialize();
            // Must run before the control tree is built. The CreateResourceBasedLiteralControl
            // calls in the head and in the customer pop-up read their text from this shared string
            // resource by offset and length.
            this.SetStringResourcePointer(crm_businesseventedit_aspx.@__stringResource, 0);
            // Builds the entire control tree into this page instance before any load or postback
            // processing.
            this.@__BuildControlTree(this);
            // Links this page's cache entries to the markup and code files, so editing either one
            // drops stale output.
            this.AddWrappedFileDependencies(crm_businesseventedit_aspx.@__fileDependencies);
            // Turns on request validation for form, query string and cookie values. A later read
            // of one of those collections that holds markup-like input throws
            // HttpRequestValidationException, so this must stay after the control tree is built
            // and before postback data is read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed hash for this page type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // The framework compares this value against the compiled page type. It must change
            // whenever the control tree's shape changes, so never edit it by hand.
            return -568434237;
        }
        
        /// <summary>
        /// Entry point through IHttpHandler: the runtime calls this for each request routed to the
        /// page, and it hands the whole page life cycle to the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // All request handling is left to the page base class.
            base.ProcessRequest(context);
        }
    }
}
