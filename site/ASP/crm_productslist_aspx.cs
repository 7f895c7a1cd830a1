/*
 * Builds the control tree for the product list page and serves it as an HTTP handler, with its
 * behaviour coming from the base class CRM_ProductsList. The constructor fills static resource and
 * dependency fields once. FrameworkInitialize sets the string resource, builds the tree, registers
 * the dependencies and enables request validation. The tree holds a title, a keyword search box
 * with an OK button, a paged and sortable grid whose pager comes from a template, and a separate
 * block for a no-data message. The OK click and the grid events go to handlers in the base class,
 * and the pager's buttons send commands that the grid turns into page changes or passes to its
 * RowCommand handler.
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
    public class crm_productslist_aspx : CRM_ProductsList, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled the two static fields below; every later instance
        /// reuses them.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances. Resource-based literals in the form are sliced
        /// from it by offset and length.
        /// </summary>
        private static System.Object @__stringResource;
        
        /// <summary>
        /// Wrapped paths of the page markup and its code file, added to each response in
        /// FrameworkInitialize.
        /// </summary>
        private static System.Object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public crm_productslist_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/CRM/ProductsList.aspx";
            // Only an instance that sees the flag still false does the one-time work, and the flag
            // is set after both statics are assigned.
            if ((crm_productslist_aspx.@__initialized == false)) {
                crm_productslist_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/CRM/ProductsList.aspx";
                dependencies[1] = "~/CRM/ProductsList.aspx.cs";
                crm_productslist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                crm_productslist_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds. It is set on every instance, outside the one-time
            // block.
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
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/control.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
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
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Defines ProductEdit, which opens ProductEdit.aspx in a new window with the argument
            // as the productid query value. For example, ProductEdit(42) opens
            // ProductEdit.aspx?productid=42. The argument is concatenated as is.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n        function ProductEdit(eventid) {\r\n            window.open(\'ProductEdit.aspx?productid=\' + eventid);\r\n        }\r\n    </script>\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTitle = @__ctrl;
            // The skin is applied before the ID and any other property, so values set after this
            // call override the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblQueryConditions() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblQueryConditions = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblQueryConditions";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblKeywords() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblKeywords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblKeywords";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtKeywords() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtKeywords = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtKeywords";
            // MaxLength renders as the browser's maxlength attribute, which limits typing to 50
            // characters. The server does not enforce this limit on its own.
            @__ctrl.MaxLength = 50;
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
            // Click is wired to btnOK_Click in the base class, which runs on the postback after
            // the tree is rebuilt.
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control8() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // The pager controls have no page field. TemplateControl ties each one to this page,
            // and code finds it by its ID inside the pager row where the template was
            // instantiated.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTotalRecords";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control9() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPage";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control10() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnFirst";
            // A Page command with argument First is handled by the GridView itself, which raises
            // PageIndexChanging with target index 0. The bubbled command also reaches RowCommand
            // first.
            @__ctrl.CommandName = "Page";
            @__ctrl.CommandArgument = "First";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the pager row binds. BindingContainer is the pager GridViewRow and its
        /// NamingContainer is the grid, so the button turns off on the first page: PageIndex 0
        /// gives Enabled false, and PageIndex 2 gives true.
        /// </summary>
        public void @__DataBinding__control10(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            @__ctrl.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == 0);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control11() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnPrev";
            @__ctrl.CommandName = "Page";
            // Prev asks the grid for PageIndex minus one, so this button uses the same first-page
            // check as First.
            @__ctrl.CommandArgument = "Prev";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control11);
            return @__ctrl;
        }
        
        public void @__DataBinding__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            // Same first-page test as lbtnFirst, so Prev can never request an index below 0.
            @__ctrl.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == 0);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control12() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnNext";
            @__ctrl.CommandName = "Page";
            // Next asks the grid for PageIndex plus one. Its DataBinding handler below turns it
            // off on the last page.
            @__ctrl.CommandArgument = "Next";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control12);
            return @__ctrl;
        }
        
        public void @__DataBinding__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            // Turns the button off on the last page. With PageCount 5, PageIndex 4 equals 5 - 1
            // and gives Enabled false. With a single page, index 0 equals 1 - 1, so Next and Last
            // are disabled together with First and Prev.
            @__ctrl.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control13() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnLast";
            @__ctrl.CommandName = "Page";
            @__ctrl.CommandArgument = "Last";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control13);
            return @__ctrl;
        }
        
        public void @__DataBinding__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            // Same last-page test as lbtnNext. PageIndex and PageCount are read from the grid at
            // the moment the pager binds.
            @__ctrl.Enabled = !(((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex == (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control14() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblJump";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control15() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Limits the typed page number to 10 characters in the browser. The value still posts
            // back as text and has to be parsed before use as a page index.
            @__ctrl.MaxLength = 10;
            @__ctrl.CssClass = "txtwxxs";
            @__ctrl.ID = "inPageNum";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl__control16() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnGo";
            // The grid does not handle the command name go itself, so a click only raises
            // RowCommand, where GridViewCommon_RowCommand receives it together with the containing
            // row.
            @__ctrl.CommandName = "go";
            @__ctrl.Text = "go";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl3 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl4 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl5 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl6 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    &nbsp;"));
            System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl8 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                                "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCommon() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewCommon = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The pager is built by calling the method above through a CompiledTemplateBuilder, so
            // its controls are created when the grid makes its pager row, not when the grid itself
            // is built.
            @__ctrl.PagerTemplate = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control7);
            @__ctrl.ID = "gridviewCommon";
            // With automatic columns off, the grid does not derive columns from the data source's
            // fields.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            // PageSize 1 shows one record per page, so PageCount equals the number of records
            // bound. For example, 7 matching products give 7 pages, and Last moves to index 6.
            @__ctrl.PageSize = 1;
            // RowCommand receives every command bubbled from the grid's rows, including the
            // pager's Page and go commands.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.GridViewCommon_RowCommand);
            // RowDataBound runs once for each row the grid creates while binding, including
            // header, pager and data rows.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCommon_RowDataBound);
            // Page commands from the pager arrive here, and the target index is carried in
            // NewPageIndex of the event arguments.
            @__ctrl.PageIndexChanging += new System.Web.UI.WebControls.GridViewPageEventHandler(this.gridviewCommon_PageIndexChanging);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDataNotFound() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDataNotFound = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDataNotFound";
            // Starts with empty text, so the no-data block shows nothing until page code sets a
            // message.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNodata() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNodata = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "gridview0");
            @__ctrl.ID = "divNodata";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblDataNotFound();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n            <table class=\"noBorder\" >\r\n                <tr class=\"r2\">\r\n                    <td class=\"d1\">\r\n                        <h2>"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>                     \r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>\r\n                        <fieldset class=\"fieldsetstyle\" >\r\n                            <legend>"));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblQueryConditions();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</legend>\r\n                            <table>\r\n                                <tr>\r\n                                    <td>\r\n                                        "));
            System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblKeywords();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControltxtKeywords();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The markup between the keyword box and btnOK is cut from the shared string resource
            // by offset and length. The true argument marks it as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12604, 305, true));
            System.Web.UI.WebControls.Button @__ctrl5 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl5);
            // A further resource slice between btnOK and the grid, read the same way from the
            // shared string resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12909, 316, true));
            System.Web.UI.WebControls.GridView @__ctrl6 = this.@__BuildControlgridviewCommon();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                            \r\n                        </div>\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7 = this.@__BuildControldivNodata();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table> \r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(crm_productslist_aspx @__ctrl) {
            // Culture is initialised before any control is created, so every control built below
            // sees it.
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer must be set before the tree is built, because the
            // resource-based literals in the form read their text through it.
            this.SetStringResourcePointer(crm_productslist_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the markup and code files as file dependencies of the response.
            this.AddWrappedFileDependencies(crm_productslist_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values, such as the
            // keyword box text, are checked when page code reads them.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -967703844;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
