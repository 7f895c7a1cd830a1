/*
 * Builds the control tree of a fixed-asset editing form and serves it as an HTTP handler. The
 * constructor fills three static fields once, and FrameworkInitialize later hands them to the base
 * page around its call to __BuildControlTree. That method adds the doctype literal, the head from
 * __BuildControl__control2 and the form from __BuildControlform1. Each smaller builder creates one
 * control, stores it in the same-named field of Administrative_FixedAssetEdit and wires events to
 * handlers there. Literal markup sits between the controls, so the order of AddParsedSubObject
 * calls is the rendered order, and the head script finds several controls by their plain IDs.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// administrative_fixedassetedit_aspx 的类。
    /// </summary>
    ///<remarks>
    ///Auto-generated class.
    ///</remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class administrative_fixedassetedit_aspx : global::Administrative_FixedAssetEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has stored both the string resource and the
        /// dependency list. Because it is static, every later instance in the same application
        /// domain skips that work and reuses the cached values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the result of ReadStringResource from the first instance. FrameworkInitialize
        /// passes it to SetStringResourcePointer with offset 0 on every instance.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the two dependency paths built in the constructor.
        /// FrameworkInitialize adds it to each instance, which registers both the markup file and
        /// its code file as dependencies of the page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every page instance. It records the app-relative path, fills the static cache
        /// only while __initialized is false, and then sets the script timeout whether or not the
        /// cache was filled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public administrative_fixedassetedit_aspx() {
            // Only assigned and used inside the first-run branch below.
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Administrative/FixedAssetEdit.aspx";
            // Once the flag is true, instances skip straight to the timeout assignment and rely on
            // the statics set by an earlier instance.
            if ((global::ASP.administrative_fixedassetedit_aspx.@__initialized == false)) {
                // The resource is read on the instance being constructed but kept in a static
                // field, so later instances never read it again.
                global::ASP.administrative_fixedassetedit_aspx.@__stringResource = this.ReadStringResource();
                // The array holds two entries: the markup file at index 0 and its code file at
                // index 1. Its size has to match the number of entries assigned below, or the
                // unassigned slot would stay null.
                dependencies = new string[2];
                dependencies[0] = "~/Administrative/FixedAssetEdit.aspx";
                dependencies[1] = "~/Administrative/FixedAssetEdit.aspx.cs";
                // The paths use the same ~ app-relative form as AppRelativeVirtualPath above.
                global::ASP.administrative_fixedassetedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both statics hold their values, so an instance that later sees
                // true never reads an unassigned cache.
                global::ASP.administrative_fixedassetedit_aspx.@__initialized = true;
            }
            // This sits outside the one-time block, so it is applied on every instance.
            // ScriptTimeout is measured in seconds, so 30000000 allows roughly 347 days (30000000
            // / 86400) before the request would be cut off.
            Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates the head's title element with no text of its own. __BuildControl__control2 adds
        /// it as the first child of the head.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link for the confirm dialog. The relative Href climbs one folder
        /// from the page, so from ~/Administrative/FixedAssetEdit.aspx it reaches the CSS folder at
        /// the application root.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/jquery.confirm.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link for grid styling, in the same way as
        /// __BuildControl__control4; it is added to the head right after that link.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link for the shared page styles, the third of the four stylesheet links in
        /// the head.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/common.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the last stylesheet link added to the head. Because the browser loads it last,
        /// its rules win over equally specific rules in the three earlier sheets.
        /// </summary>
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
        /// Assembles the head in a fixed order: the title first, then the four stylesheet links,
        /// then one literal that holds every script tag. As a result, all stylesheets come before
        /// the scripts in the rendered page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            // The string argument is the tag name rendered for this control.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            // Each AddParsedSubObject call appends a child to the head's Controls collection, so
            // the children render in the order of these calls.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl5);
            // jquery.js has to load before the plugin files, because each plugin extends the
            // jQuery object. The ready handler runs after the document is parsed. It reads the
            // four hidden fields into the confirm options for btnDelete, then enables column
            // resizing and colVisAdd(0) on the three grids. Every selector uses a server control
            // ID unchanged, which holds only while ClientID equals ID. Inside another naming
            // container the IDs would gain a prefix and the selectors would match nothing.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<script type=""text/javascript"" src=""../Scripts/jquery.js""></script>
<script type=""text/javascript"" src=""../Scripts/gridview.js""></script>
<script type=""text/javascript"" src=""../Scripts/jquery.tblHover.1.2.js""></script>
<script type=""text/javascript"" src=""../Scripts/jquery.colVis.1.2.js""></script>
<script type=""text/javascript"" src=""../Scripts/jquery.init.js""></script>
<script type=""text/javascript"" src=""../Scripts/jquery.colResizable-1.0.js""></script>
<script type=""text/javascript"" src=""../Scripts/jquery.confirm.js""></script>

<script type=""text/javascript"" language=""javascript"">

$(document).ready(function () {
    //Confirm dialog init
    $(""#btnDelete"").confirm({
        msg: $(""#hidMessage"").val(),
        title: $(""#hidTitle"").val(),
        btnYes: $(""#hidYes"").val(),
        btnno: $(""#hidNo"").val()
    });

    //设置列宽拖动
    $(""#gridviewAncillaryEquipment"").colResizable();
    $(""#gridviewOverhaul"").colResizable();
    $(""#gridviewAssetTransfer"").colResizable();

    //隐藏列
    $(""#gridviewAncillaryEquipment"").colVisAdd(0);
    $(""#gridviewOverhaul"").colVisAdd(0);
    $(""#gridviewAssetTransfer"").colVisAdd(0);
});
    
</script>

"));
            // Returns the finished head to __BuildControlTree, which places it after the doctype
            // and html literal.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first of the two labels inside the form's h2 heading. No Text is set here, so
        /// the label renders empty unless text is assigned later in the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFixedAssetEditTitle() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFixedAssetEditTitle = @__ctrl;
            // The page's stylesheet theme is applied before the ID and any other property, so
            // properties set after this call override skin values. Every builder that skins its
            // control makes this call before setting anything else.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFixedAssetEditTitle";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the second label in the heading, rendered right after lblFixedAssetEditTitle with
        /// only whitespace between them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAuditTitle() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAuditTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditTitle";

            return @__ctrl;
        }

        /// <summary>
        /// Builds a hidden input whose value is posted with the form and restored on the control at
        /// each postback. Unlike the labels, no skin is applied to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidFixedAssetID() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidFixedAssetID = @__ctrl;
            @__ctrl.ID = "hidFixedAssetID";

            return @__ctrl;
        }

        /// <summary>
        /// The head script reads this value as the confirm dialog's title once the document is
        /// ready.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidTitle() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidTitle = @__ctrl;
            @__ctrl.ID = "hidTitle";

            return @__ctrl;
        }

        /// <summary>
        /// The head script passes this value to the confirm plugin as its message. It is read only
        /// once, at ready time, so a value changed later in the browser does not reach the dialog.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidMessage() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidMessage = @__ctrl;
            @__ctrl.ID = "hidMessage";

            return @__ctrl;
        }

        /// <summary>
        /// The head script uses this value as the text of the dialog's confirming button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidYes() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidYes = @__ctrl;
            @__ctrl.ID = "hidYes";

            return @__ctrl;
        }

        /// <summary>
        /// The head script passes this value to the plugin under the key btnno.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhidNo() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hidNo = @__ctrl;
            @__ctrl.ID = "hidNo";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the asset code, which sits in the first cell of the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFixedAssetCode() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFixedAssetCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFixedAssetCode";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the text box for the asset code. The RequiredFieldValidator valrFixedAssetCode
        /// points at it through this exact ID string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtFixedAssetCode() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtFixedAssetCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFixedAssetCode";
            // MaxLength renders only as the browser's maxlength attribute. The server neither
            // truncates nor rejects longer posted text, so values over 50 characters can still
            // arrive in a postback.
            @__ctrl.MaxLength = 50;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the asset name, placed in the fourth cell of the first row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFixedAssetName() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFixedAssetName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFixedAssetName";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the text box for the asset name, which valrFixedAssetName checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtFixedAssetName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtFixedAssetName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFixedAssetName";
            // The browser-side limit is 250 characters, the same as the storage location and the
            // six custom fields.
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the required-field check for the asset code. On the server it fails when the
        /// trimmed text is empty, so a code made only of spaces is rejected. By default it also
        /// checks in the browser before the form is submitted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrFixedAssetCode() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrFixedAssetCode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrFixedAssetCode";
            // Dynamic display reserves no space while the validator is valid, so the validator row
            // takes up no width until a message appears.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            // The target is looked up by ID in the same naming container. If txtFixedAssetCode is
            // renamed and this string is not, the validator throws during page processing.
            @__ctrl.ControlToValidate = "txtFixedAssetCode";

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the asset name, set up exactly like
        /// valrFixedAssetCode but bound to txtFixedAssetName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlvalrFixedAssetName() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.valrFixedAssetName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valrFixedAssetName";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.CssClass = "redtext";
            @__ctrl.ControlToValidate = "txtFixedAssetName";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the classification drop-down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFixedAssetClassification() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFixedAssetClassification = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFixedAssetClassification";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the classification drop-down, the only control on the page that posts back on its
        /// own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropFixedAssetClassification() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropFixedAssetClassification = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropFixedAssetClassification";
            @__ctrl.CssClass = "dropdownstyle";
            // Changing the selection submits the form at once. A DropDownList does not cause
            // validation by default, so no validator runs on this postback unless a handler calls
            // one.
            @__ctrl.AutoPostBack = true;
            // The handler runs during postback event handling, after the page's load stage, and
            // only when the posted selection differs from the one the control held before the
            // postback.
            @__ctrl.SelectedIndexChanged += new global::System.EventHandler(this.dropFixedAssetClassification_SelectedIndexChanged);

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption label for the type drop-down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFixedAssetType() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFixedAssetType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFixedAssetType";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the type drop-down. It has no AutoPostBack, so its selection reaches the server
        /// only with the next form submission.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropFixedAssetType() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropFixedAssetType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropFixedAssetType";
            @__ctrl.CssClass = "dropdownstyle";

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a custom validator with no ControlToValidate, so its ServerValidate handler runs
        /// on every validation pass, even when the drop-downs hold nothing. No
        /// ClientValidationFunction is set, so it does no browser-side check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxFixedAssetClassification() {
            global::System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxFixedAssetClassification = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxFixedAssetClassification";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // checkClassification reports the result by setting IsValid on the
            // ServerValidateEventArgs it receives, and the page's validity follows from that.
            @__ctrl.ServerValidate += new global::System.Web.UI.WebControls.ServerValidateEventHandler(this.checkClassification);

            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the same kind of validator as valxFixedAssetClassification, placed under the type
        /// drop-down and handled by checkType.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxFixedAssetType() {
            global::System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxFixedAssetType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxFixedAssetType";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // This check runs only on the server, so a failure shows after the round trip, not
            // while the user is editing.
            @__ctrl.ServerValidate += new global::System.Web.UI.WebControls.ServerValidateEventHandler(this.checkType);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the specification and model field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblSpecificationModel() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSpecificationModel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSpecificationModel";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the specification text box, which no validator in this tree covers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSpecificationModel() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSpecificationModel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtSpecificationModel";
            // The browser-side limit is 100 characters; the server does not enforce it.
            @__ctrl.MaxLength = 100;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the department drop-down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDepartment() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the department drop-down. No validator is attached, so whatever selection it
        /// holds is submitted without a check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropDepartment() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropDepartment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropDepartment";
            @__ctrl.CssClass = "dropdownstyle";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for dropIncreasingMode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblIncreasingMode() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblIncreasingMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblIncreasingMode";

            return @__ctrl;
        }

        /// <summary>
        /// Builds dropIncreasingMode, which, unlike the other drop-downs, gets no dropdownstyle
        /// class; only skin and stylesheet rules apply to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropIncreasingMode() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropIncreasingMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropIncreasingMode";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the storage location.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblStorageLocation() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStorageLocation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStorageLocation";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the free-text storage location box, with a 250-character browser-side limit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStorageLocation() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtStorageLocation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtStorageLocation";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for dropUseSituation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblUseSituation() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblUseSituation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUseSituation";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the use-situation drop-down, styled like the others and submitted only with the
        /// form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropUseSituation() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropUseSituation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropUseSituation";
            @__ctrl.CssClass = "dropdownstyle";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the start-using date.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblStartUsingDate() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStartUsingDate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStartUsingDate";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the date text box, which has no MaxLength and no validator. The CalendarExtender
        /// built next writes the picked date into it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStartUsingDate() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtStartUsingDate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtStartUsingDate";

            return @__ctrl;
        }

        /// <summary>
        /// Attaches a pop-up calendar to txtStartUsingDate. Extenders of AjaxControlToolkit need a
        /// ScriptManager on the page, and here that is ScriptManager1 at the end of the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarStartUsingDate() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarStartUsingDate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarStartUsingDate";
            // The target is resolved by ID in the same way as ControlToValidate, so this string
            // has to match the text box ID.
            @__ctrl.TargetControlID = "txtStartUsingDate";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the currency drop-down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCurrency() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCurrency = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCurrency";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the currency drop-down, which shares its row with the original value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldropCurrency() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.dropCurrency = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropCurrency";
            @__ctrl.CssClass = "dropdownstyle";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the original value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOriginalValue() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOriginalValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblOriginalValue";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the original value text box; valxOriginalValue sits right after it in the same
        /// cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtOriginalValue() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtOriginalValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtOriginalValue";
            // The 20-character limit applies in the browser only.
            @__ctrl.MaxLength = 20;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the custom validator for the original value row. It has no ControlToValidate, so
        /// its server check runs even when the box is empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CustomValidator @__BuildControlvalxOriginalValue() {
            global::System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CustomValidator();
            this.valxOriginalValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "valxOriginalValue";
            @__ctrl.CssClass = "redtext";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // isNumber is the only handler, and, as with the other custom validators, no client
            // function is set.
            @__ctrl.ServerValidate += new global::System.Web.UI.WebControls.ServerValidateEventHandler(this.isNumber);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the first of six custom fields, which fill three table rows
        /// of two fields each.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom1() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom1";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the first custom text box. The six custom boxes share one style class and one
        /// 250-character limit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom1() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom1";
            // txtstyle2 is set only on the six custom text boxes, not on any other input.
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the second custom field, in the right half of the first
        /// custom row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom2() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom2";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the second custom text box, with the same class and limit as txtCustom1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom2() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom2";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the third custom field, which starts the second custom row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom3() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom3";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the third custom text box. Like the other custom boxes it has no validator, so
        /// any text up to the browser limit is accepted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom3() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom3";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the fourth custom field, on the right of the second custom
        /// row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom4() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom4";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the fourth custom text box, with the same class and limit as the others.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom4() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom4";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the fifth custom field, which starts the last custom row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom5() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom5";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the fifth custom text box, with the shared custom settings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom5() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom5";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the sixth custom field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCustom6() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCustom6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCustom6";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the sixth custom text box, the last input before the creator and audit rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustom6() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustom6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCustom6";
            @__ctrl.CssClass = "txtstyle2";
            @__ctrl.MaxLength = 250;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the creator row. The value sits in lblCreatorValue, which
        /// is a label, so it cannot be edited in the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreator() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreator = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreator";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the display-only creator value. Label text is not part of the posted form data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCreatorValue() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCreatorValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCreatorValue";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the audit state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAudit() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAudit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAudit";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the display-only audit value, paired with lblAudit in the last table row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAuditValue() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAuditValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAuditValue";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the save button. It keeps the default CausesValidation, so the validators run
        /// before btnSave_Click. The required-field checks can also block the submit in the
        /// browser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.CssClass = "regular";
            @__ctrl.Click += new global::System.EventHandler(this.btnSave_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the audit button. CausesValidation is false, so btnAudit_Click runs without any
        /// validator being evaluated, even when the code and name are empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAudit() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAudit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAudit";
            @__ctrl.CssClass = "regular";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnAudit_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the counterpart of btnAudit, with the same settings, handled by
        /// btnAntiaudit_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAntiaudit() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAntiaudit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAntiaudit";
            @__ctrl.CssClass = "regular";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnAntiaudit_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds a button that posts back to btnAddAncillaryEquipment_Click without validation.
        /// The current field values are posted but not checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddAncillaryEquipment() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddAncillaryEquipment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddAncillaryEquipment";
            @__ctrl.CssClass = "regular";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnAddAncillaryEquipment_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds a button on the same pattern as btnAddAncillaryEquipment, handled by
        /// btnAddOverhaulRecord_Click, again with no validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddOverhaulRecord() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddOverhaulRecord = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddOverhaulRecord";
            @__ctrl.CssClass = "regular";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnAddOverhaulRecord_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds a button on the same pattern again, handled by btnAddAssetTransferRecord_Click.
        /// It is the last Button web control before btnDelete.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddAssetTransferRecord() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddAssetTransferRecord = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddAssetTransferRecord";
            @__ctrl.CssClass = "regular";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnAddAssetTransferRecord_Click);

            return @__ctrl;
        }

        /// <summary>
        /// Builds a plain HTML input button instead of a Button web control. No server Click
        /// handler is wired here, and the head script binds the confirm plugin to it through its
        /// ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnDelete() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnDelete = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            // The caption starts out empty.
            @__ctrl.Value = "";
            @__ctrl.ID = "btnDelete";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "delete regular");

            return @__ctrl;
        }

        /// <summary>
        /// Builds the heading label for the ancillary-equipment grid.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAncillaryEquipment() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAncillaryEquipment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAncillaryEquipment";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the ancillary-equipment grid. The head script makes its columns resizable and
        /// passes column 0 to colVisAdd.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewAncillaryEquipment() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewAncillaryEquipment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewAncillaryEquipment";
            // With AutoGenerateColumns off, no columns come from the data source; only columns in
            // the grid's Columns collection render.
            @__ctrl.AutoGenerateColumns = false;
            // A border width of zero pixels keeps the table from drawing its own border.
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowSorting = true;
            @__ctrl.PageSize = 1;
            // gridviewAncillaryEquipment_RowDataBound runs once for each row as it is bound,
            // header and footer rows included.
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewAncillaryEquipment_RowDataBound);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the heading label for the overhaul grid.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOverhaul() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblOverhaul = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblOverhaul";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the overhaul grid, configured like gridviewAncillaryEquipment but with its own
        /// RowDataBound handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewOverhaul() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewOverhaul = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewOverhaul";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowSorting = true;
            @__ctrl.PageSize = 1;
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewOverhaul_RowDataBound);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the heading label for the asset transfer grid.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAssetTransfer() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAssetTransfer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAssetTransfer";

            return @__ctrl;
        }

        /// <summary>
        /// Builds the asset transfer grid, the third grid with the same settings. The head script
        /// also uses its ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewAssetTransfer() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewAssetTransfer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewAssetTransfer";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowSorting = true;
            @__ctrl.PageSize = 1;
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewAssetTransfer_RowDataBound);

            return @__ctrl;
        }

        /// <summary>
        /// Builds the page's script manager, which the calendar extender relies on. It is added as
        /// the last control inside the form and no skin is applied to it.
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
        /// Assembles the form in order: the heading labels and hidden fields, a table of caption
        /// and input pairs with validator rows under some inputs, the button bar, three headed
        /// grids, and finally the script manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Static markup is added as literal controls between the built controls, so moving a
            // builder call moves its control in the output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        <div>
            <br />
            <h2>
                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblFixedAssetEditTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblAuditTitle();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlhidFixedAssetID();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlhidTitle();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.HiddenField @__ctrl5 = this.@__BuildControlhidMessage();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.HiddenField @__ctrl6 = this.@__BuildControlhidYes();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
            System.Web.UI.WebControls.HiddenField @__ctrl7 = this.@__BuildControlhidNo();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Closes the heading and opens the table. Each data row has five cells: caption,
            // input, spacer, caption, input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllblFixedAssetCode();
            @__parser.AddParsedSubObject(@__ctrl8);
            // The closing and opening cell tags between caption and input are literal text, so a
            // layout change means editing these strings, not the controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl9 = this.@__BuildControltxtFixedAssetCode();
            @__parser.AddParsedSubObject(@__ctrl9);
            // The red asterisk only marks the field as required on screen; valrFixedAssetCode does
            // the actual check.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span></td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl10 = this.@__BuildControllblFixedAssetName();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl11 = this.@__BuildControltxtFixedAssetName();
            @__parser.AddParsedSubObject(@__ctrl11);
            // Ends the first row and opens the validator row. Its first cell is empty, so the
            // validator lines up under the code input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span></td>\r\n                </tr>\r\n                <tr>\r\n                    <td></td>\r\n                    <td>"));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl12 = this.@__BuildControlvalrFixedAssetCode();
            @__parser.AddParsedSubObject(@__ctrl12);
            // Two empty cells keep the name validator in the fifth column, under the name input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13 = this.@__BuildControlvalrFixedAssetName();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl14 = this.@__BuildControllblFixedAssetClassification();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl15 = this.@__BuildControldropFixedAssetClassification();
            @__parser.AddParsedSubObject(@__ctrl15);
            // Both drop-downs carry an asterisk, and their checks are the custom validators in the
            // next row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span></td>                    \r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl16 = this.@__BuildControllblFixedAssetType();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl17 = this.@__BuildControldropFixedAssetType();
            @__parser.AddParsedSubObject(@__ctrl17);
            // Ends the drop-down row and starts the validator row with an empty first cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span class=\"redtext\">*</span></td>\r\n                </tr>\r\n                <tr>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.CustomValidator @__ctrl18 = this.@__BuildControlvalxFixedAssetClassification();
            @__parser.AddParsedSubObject(@__ctrl18);
            // Two empty cells come before the type validator, keeping the column positions of the
            // row above.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td /><td />\r\n                    <td>"));
            System.Web.UI.WebControls.CustomValidator @__ctrl19 = this.@__BuildControlvalxFixedAssetType();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl20 = this.@__BuildControllblSpecificationModel();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl21 = this.@__BuildControltxtSpecificationModel();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl22 = this.@__BuildControllblDepartment();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl23 = this.@__BuildControldropDepartment();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl24 = this.@__BuildControllblIncreasingMode();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl25 = this.@__BuildControldropIncreasingMode();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl26 = this.@__BuildControllblStorageLocation();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl27 = this.@__BuildControltxtStorageLocation();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl28 = this.@__BuildControllblUseSituation();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl29 = this.@__BuildControldropUseSituation();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl30 = this.@__BuildControllblStartUsingDate();
            @__parser.AddParsedSubObject(@__ctrl30);
            // The date cell holds both the text box and its calendar extender.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl31 = this.@__BuildControltxtStartUsingDate();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            // The extender becomes a child of the form right after its target. It is linked to the
            // text box only through TargetControlID, not through this placement.
            AjaxControlToolkit.CalendarExtender @__ctrl32 = this.@__BuildControlCalendarStartUsingDate();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl33 = this.@__BuildControllblCurrency();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.DropDownList @__ctrl34 = this.@__BuildControldropCurrency();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl35 = this.@__BuildControllblOriginalValue();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl36 = this.@__BuildControltxtOriginalValue();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            // valxOriginalValue shares a cell with its text box, so its message appears beside the
            // input instead of on a separate row.
            System.Web.UI.WebControls.CustomValidator @__ctrl37 = this.@__BuildControlvalxOriginalValue();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl38 = this.@__BuildControllblCustom1();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl39 = this.@__BuildControltxtCustom1();
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl40 = this.@__BuildControllblCustom2();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl41 = this.@__BuildControltxtCustom2();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl42 = this.@__BuildControllblCustom3();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl43 = this.@__BuildControltxtCustom3();
            @__parser.AddParsedSubObject(@__ctrl43);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl44 = this.@__BuildControllblCustom4();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl45 = this.@__BuildControltxtCustom4();
            @__parser.AddParsedSubObject(@__ctrl45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl46 = this.@__BuildControllblCustom5();
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl47 = this.@__BuildControltxtCustom5();
            @__parser.AddParsedSubObject(@__ctrl47);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl48 = this.@__BuildControllblCustom6();
            @__parser.AddParsedSubObject(@__ctrl48);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.TextBox @__ctrl49 = this.@__BuildControltxtCustom6();
            @__parser.AddParsedSubObject(@__ctrl49);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
            // The creator and audit labels form the last table row, which only shows values.
            System.Web.UI.WebControls.Label @__ctrl50 = this.@__BuildControllblCreator();
            @__parser.AddParsedSubObject(@__ctrl50);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl51 = this.@__BuildControllblCreatorValue();
            @__parser.AddParsedSubObject(@__ctrl51);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td />\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl52 = this.@__BuildControllblAudit();
            @__parser.AddParsedSubObject(@__ctrl52);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td>"));
            System.Web.UI.WebControls.Label @__ctrl53 = this.@__BuildControllblAuditValue();
            @__parser.AddParsedSubObject(@__ctrl53);
            // Closes the table and opens the buttons div, which holds all seven buttons in the
            // order they are added below.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl54 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl54);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl55 = this.@__BuildControlbtnAudit();
            @__parser.AddParsedSubObject(@__ctrl55);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl56 = this.@__BuildControlbtnAntiaudit();
            @__parser.AddParsedSubObject(@__ctrl56);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl57 = this.@__BuildControlbtnAddAncillaryEquipment();
            @__parser.AddParsedSubObject(@__ctrl57);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl58 = this.@__BuildControlbtnAddOverhaulRecord();
            @__parser.AddParsedSubObject(@__ctrl58);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl59 = this.@__BuildControlbtnAddAssetTransferRecord();
            @__parser.AddParsedSubObject(@__ctrl59);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            // btnDelete is added last in the button bar.
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl60 = this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(@__ctrl60);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <br />\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl61 = this.@__BuildControllblAncillaryEquipment();
            @__parser.AddParsedSubObject(@__ctrl61);
            // Each grid is wrapped in a div with the gridview3 class under its own h2 heading.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl62 = this.@__BuildControlgridviewAncillaryEquipment();
            @__parser.AddParsedSubObject(@__ctrl62);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                            \r\n            </div>\r\n            <br />\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl63 = this.@__BuildControllblOverhaul();
            @__parser.AddParsedSubObject(@__ctrl63);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl64 = this.@__BuildControlgridviewOverhaul();
            @__parser.AddParsedSubObject(@__ctrl64);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <br />\r\n            <h2>"));
            System.Web.UI.WebControls.Label @__ctrl65 = this.@__BuildControllblAssetTransfer();
            @__parser.AddParsedSubObject(@__ctrl65);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n            <div class=\"gridview3\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl66 = this.@__BuildControlgridviewAssetTransfer();
            @__parser.AddParsedSubObject(@__ctrl66);
            // Closes the last grid div and the outer div; the script manager follows, still inside
            // the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n        "));
            System.Web.UI.ScriptManager @__ctrl67 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl67);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // Returns the finished form to __BuildControlTree, which places it inside body.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page tree on the instance passed in, which FrameworkInitialize supplies
        /// as this. It sets the culture first, then adds the doctype literal, the head, the body
        /// opener, the form and the closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.administrative_fixedassetedit_aspx @__ctrl) {
            // Culture is set before any control exists, so everything built afterwards runs under
            // the culture chosen here.
            this.InitializeCulture();
            // Children added through this accessor become the page's top-level controls.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

<html xmlns=""http://www.w3.org/1999/xhtml"">
"));
            // The head is built fully, including its script literal, before it is attached to the
            // page.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            // The form subtree, holding every input, validator, button and grid, is attached after
            // the body opener.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The closing body and html tags follow the form as a final literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("    \r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Runs early in the page life cycle, before Init. The order matters: the resource pointer
        /// and the control tree are set up before the file dependencies are added and input
        /// validation is turned on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization comes first, so the page is ready before any controls are
            // attached.
            base.FrameworkInitialize();
            // Points the page at the static resource cached by the constructor, starting at offset
            // 0.
            this.SetStringResourcePointer(global::ASP.administrative_fixedassetedit_aspx.@__stringResource, 0);
            // Builds every control and assigns the fields of the base class. Handlers wired in the
            // builders can use those fields only after this step.
            this.@__BuildControlTree(this);
            // Registers the cached dependency list for this instance.
            this.AddWrappedFileDependencies(global::ASP.administrative_fixedassetedit_aspx.@__fileDependencies);
            // Marks the form, query string and cookie collections for request validation.
            // Markup-like posted values then raise an error when those collections are first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed integer, identical for every instance of this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 876973973;
        }
        
        /// <summary>
        /// The entry point the runtime calls when it invokes this page as an IHttpHandler. It only
        /// delegates to the base Page, which runs the life cycle, including FrameworkInitialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
