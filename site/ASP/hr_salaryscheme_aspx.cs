/*
 * Builds the whole control tree of the salary scheme page in code, as a subclass of
 * HR_SalaryScheme that also handles requests for ~/HR/SalaryScheme.aspx. The constructor fills
 * three static fields the first time the type is used, and FrameworkInitialize reads them on every
 * request before and after building the tree. __BuildControlTree starts with the document head,
 * then builds the form: a row of four list-item links above a tab container with three panels,
 * followed by a ScriptManager. Each builder that creates a named control stores it in the matching
 * protected field of HR_SalaryScheme, which is how Page_Load and the RowDataBound handler reach
 * the labels, tabs and grid.
 */
namespace ASP
{
    using System.Data.SqlClient;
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
    /// Inheriting the code-behind page brings in its fields and handlers, and implementing
    /// IHttpHandler lets the runtime pass requests straight to this class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class hr_salaryscheme_aspx : global::HR_SalaryScheme, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Turns true after the first constructor run, so later instances reuse the two statics
        /// below instead of computing them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read once in the constructor and handed to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the markup and code-behind paths; each instance registers it in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public hr_salaryscheme_aspx() {
            string[] dependencies;
            // Set on every instance, outside the first-time branch, because it belongs to the
            // instance and the page's template directory is derived from it.
            this.AppRelativeVirtualPath = "~/HR/SalaryScheme.aspx";
            // Only the first instance takes this branch, and __initialized is set last, after both
            // statics are filled.
            if ((global::ASP.hr_salaryscheme_aspx.@__initialized == false)) {
                global::ASP.hr_salaryscheme_aspx.@__stringResource = this.ReadStringResource();
                // Two entries: the markup file and its code-behind file.
                dependencies = new string[2];
                dependencies[0] = "~/HR/SalaryScheme.aspx";
                dependencies[1] = "~/HR/SalaryScheme.aspx.cs";
                global::ASP.hr_salaryscheme_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.hr_salaryscheme_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds; this large value is applied on every construction, not
            // only in the first-time branch.
            base.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/desktop.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            // gridview0 styles the no-data box and gridview3 the wrapper around the grid, both
            // used further down; inside each of these two rules the later color and background
            // declarations override the earlier ones, so text ends up #000000.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    <style type=""text/css"">
        .selectContainer {
	        width:60px;
	        border:0px solid red;
        }
        
        body
        {
            background-color:#AFD3F2;
         }
        .rigth
        {
        	width:40px;
        	margin-left:10px;
        }
        .rigth a
        {
        	display: block;
        	width:100%;
        	height:37px;
        	font-size:14px;
        	color:#000;
        	text-decoration:none;
        	text-align:center;
        	border-right:1px solid #FFF;
        }
        .rigth a:hover
        {
        	display: block;
	        width:100%;
	        height:100px;
	        font-size:14px;
	        color:#fff;
	        text-decoration:underline;
	        text-align:center;
        }
        .gridview0
        {
	        font:11px '宋体';
	        background-color:#eff3fb;
	        
	        color:#284775;
            color:#000000;
	        background-color: #eff3fb;}
        .gridview1
        {
	        border-collapse:collapse; 
	        background-color:#ffffff;
	        width:100%;
	        }
        .gridview3
        {
	        font:11px '宋体';
	        background-color:#fbfbfb;
	        
	        color:#284775;
            BACKGROUND-COLOR: white;
	        color:#000000;
	         
	        BORDER-COLLAPSE: collapse;}
    </style>
"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblPayroll() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.Label();
            this.lblPayroll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPayroll";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag1 = @__ctrl;
            @__ctrl.ID = "tag1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<a href=\"Payroll.aspx\">"));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblPayroll();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblStaffSalaries() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.Label();
            this.lblStaffSalaries = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStaffSalaries";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag2 = @__ctrl;
            @__ctrl.ID = "tag2";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<a href=\"StaffSalary.aspx\" >"));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblStaffSalaries();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSalaryScheme() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.Label();
            this.lblSalaryScheme = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSalaryScheme";
            // selectspan1 is set only on this label, and together with selectli1 on its anchor it
            // marks the tab of the page being shown.
            @__ctrl.CssClass = "selectspan1";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag3() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag3 = @__ctrl;
            @__ctrl.ID = "tag3";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<a href=\"#\" class=\"selectli1\">"));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblSalaryScheme();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSalaryItems() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.Label();
            this.lblSalaryItems = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSalaryItems";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltag4() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag4 = @__ctrl;
            @__ctrl.ID = "tag4";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<a href=\"SalaryItems.aspx\">"));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblSalaryItems();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControlgridviewSalaryScheme() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.GridView();
            this.gridviewSalaryScheme = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridviewSalaryScheme";
            // Columns are not generated from the data; GridViewInit in the code-behind adds four
            // bound columns, and it is called only when the lookup finds schemes.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(0D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowSorting = true;
            @__ctrl.PageSize = 1;
            // The handler numbers each data row and wires its click; it reads DataKeys, so
            // DataKeyNames has to be set before binding.
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewSalaryScheme_RowDataBound);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDataNotFound() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl =  new global::System.Web.UI.WebControls.Label();
            this.lblDataNotFound = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDataNotFound";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNodata() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNodata = @__ctrl;
            @__ctrl.TemplateControl = this;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "gridview0");
            @__ctrl.ID = "divNodata";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblDataNotFound();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                <div class=\"gridview3\">\r\n                                    "));
            global::System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.@__BuildControlgridviewSalaryScheme();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </div>\r\n                                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControldivNodata();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabPanel @__BuildControltpSalarySchemeList() {
            global::AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl =  new global::AjaxControlToolkit.TabPanel();
            this.tpSalarySchemeList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            @__ctrl.ID = "tpSalarySchemeList";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                <iframe src=\"../About.aspx\" name=\"frmTabContainer\" id=\"frmTabContainer\" frameborder=\"0\"\r\n                                    scrolling=\"auto\" width=\"100%\"></iframe>\r\n                            "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabPanel @__BuildControltpSalarySchemeEdit() {
            global::AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl =  new global::AjaxControlToolkit.TabPanel();
            this.tpSalarySchemeEdit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.ID = "tpSalarySchemeEdit";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                <iframe src=\"SalarySchemeEdit.aspx\" name=\"frmTabContainer2\" id=\"frmTabContainer2\" frameborder=\"0\"\r\n                                    scrolling=\"auto\" width=\"100%\"></iframe>\r\n                            "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabPanel @__BuildControltpCreatingSalaryScheme() {
            global::AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl =  new global::AjaxControlToolkit.TabPanel();
            this.tpCreatingSalaryScheme = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            @__ctrl.ID = "tpCreatingSalaryScheme";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabContainer @__BuildControlTabContainer1() {
            global::AjaxControlToolkit.TabContainer @__ctrl;
            @__ctrl =  new global::AjaxControlToolkit.TabContainer();
            this.TabContainer1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TabContainer1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));
            global::AjaxControlToolkit.TabPanel @__ctrl1;
            @__ctrl1 = this.@__BuildControltpSalarySchemeList();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));
            global::AjaxControlToolkit.TabPanel @__ctrl2;
            @__ctrl2 = this.@__BuildControltpSalarySchemeEdit();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));
            global::AjaxControlToolkit.TabPanel @__ctrl3;
            @__ctrl3 = this.@__BuildControltpCreatingSalaryScheme();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            global::System.Web.UI.ScriptManager @__ctrl;
            @__ctrl =  new global::System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl =  new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControltag1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControltag2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControltag3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControltag4();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    "));
            global::AjaxControlToolkit.TabContainer @__ctrl5;
            @__ctrl5 = this.@__BuildControlTabContainer1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>\r\n        </div>\r\n        "));
            global::System.Web.UI.ScriptManager @__ctrl6;
            @__ctrl6 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.hr_salaryscheme_aspx @__ctrl) {
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.o" +
                        "rg/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body's onload calls the client function frmTabContainer_Load_Init once the
            // document has loaded.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body onload=\"frmTabContainer_Load_Init()\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.hr_salaryscheme_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.hr_salaryscheme_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of form, query string or cookie values
            // throw on input that looks like markup.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1101033266;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
