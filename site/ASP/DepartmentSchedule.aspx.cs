/*
 * Builds the department schedule page as a tree of server controls and serves it as an HTTP
 * handler on top of the PersonalOffice_DepartmentSchedule base class. The first instance reads the
 * page's string resource and wraps its file dependency list into static fields, and
 * FrameworkInitialize hands both to every instance around its call to __BuildControlTree. That
 * method nests the builders: a head with two stylesheets, then a form with three navigation list
 * items, a TabContainer with two tab panels and a ScriptManager. The first tab's content is built
 * from a template delegate and holds a department label, an auto-posting department drop-down and
 * a styled Calendar, whose events go to base-class handlers.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///personaloffice_departmentschedule_aspx 的类定义
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class personaloffice_departmentschedule_aspx : global::PersonalOffice_DepartmentSchedule, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so all instances share it. It is false only until the first constructor finishes
        /// the one-time setup, and later instances reuse the stored resource and dependency
        /// objects.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource read once by the first instance. FrameworkInitialize points
        /// each instance at it so that the resource-based literal in the head can be created.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the page's two dependency paths. It is built once and added to every
        /// instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// personaloffice_departmentschedule_aspx 构造函数。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public personaloffice_departmentschedule_aspx() {
            string[] dependencies;
            // Set on every instance before the static check, so each page object carries its own
            // virtual path whichever instance ran the one-time setup.
            this.AppRelativeVirtualPath = "~/PersonalOffice/DepartmentSchedule.aspx";
            if ((global::ASP.personaloffice_departmentschedule_aspx.@__initialized == false)) {
                global::ASP.personaloffice_departmentschedule_aspx.@__stringResource = this.ReadStringResource();
                // The list holds the markup file and its code file, in that order.
                dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/DepartmentSchedule.aspx";
                dependencies[1] = "~/PersonalOffice/DepartmentSchedule.aspx.cs";
                global::ASP.personaloffice_departmentschedule_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.personaloffice_departmentschedule_aspx.@__initialized = true;
            }
            // This sits outside the one-time block, so the timeout is applied on every
            // construction and not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates an empty title element. No text is set here, so the title stays empty unless
        /// later code assigns it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Link to desktop.css, relative to the page's folder. HtmlLink has no properties for type
        /// and rel, so they are written as raw attributes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/desktop.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Same as the desktop.css link but for general.css. It is added after that link, so its
        /// rules follow desktop.css in the head and win where selectors tie.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/general.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head in a fixed order: the title, desktop.css, general.css, then one
        /// literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl3);
            // This literal is cut from the static string resource. It only works because
            // FrameworkInitialize sets the string resource pointer before it builds the tree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10920, 4015, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label inside the first navigation item. The base-class field is assigned before the
        /// method returns, so code-behind can reach the label once the tree exists; its text is not
        /// set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPersonalSchedule() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblPersonalSchedule = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPersonalSchedule";
            return @__ctrl;
        }
        
        /// <summary>
        /// First navigation item: an li holding a literal anchor to Schedule.aspx around
        /// lblPersonalSchedule. The anchor is raw markup and not a server control, so only the
        /// label can be changed from code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControltag1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag1 = @__ctrl;
            @__ctrl.ID = "tag1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"Schedule.aspx\">"));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblPersonalSchedule();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        /// <summary>
        /// This is the only navigation label given a CSS class, selectspan1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblDepartmentSchedule() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblDepartmentSchedule = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartmentSchedule";
            @__ctrl.CssClass = "selectspan1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second navigation item. Its anchor carries the selectli1 class and links to '#', which
        /// points back at this page rather than to another one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControltag2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag2 = @__ctrl;
            @__ctrl.ID = "tag2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a class=\"selectli1\" href=\"#\">"));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblDepartmentSchedule();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the third navigation item, set up the same way as lblPersonalSchedule.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblAddAffair() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblAddAffair = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAddAffair";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third navigation item, an li with an anchor to AddAffair.aspx around lblAddAffair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControltag3() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.tag3 = @__ctrl;
            @__ctrl.ID = "tag3";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<a href=\"AddAffair.aspx\"\">"));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblAddAffair();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a>"));
            return @__ctrl;
        }
        
        /// <summary>
        /// This label is built inside the schedule tab's template, so TemplateControl is set
        /// explicitly to this page. The same holds for dropDepartment and Calendar1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblDepartment() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblDepartment = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDepartment";
            return @__ctrl;
        }
        
        /// <summary>
        /// Department selector. AutoPostBack makes each change of selection submit the form, and
        /// the server then raises dropDepartment_SelectedIndexChanged from the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControldropDepartment() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.dropDepartment = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dropDepartment";
            @__ctrl.CssClass = "dropdownstyle";
            @__ctrl.AutoPostBack = true;
            @__ctrl.SelectedIndexChanged += new global::System.EventHandler(this.dropDepartment_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Day-name header style: a fixed RGB background, white text, CSS class p2, a 12-point font
        /// and a 1-pixel solid border in a second RGB colour.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(113)))), ((int)(((byte)(94)))));
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.CssClass = "p2";
            @__ctrl.Font.Size = new global::System.Web.UI.WebControls.FontUnit(new global::System.Web.UI.WebControls.Unit(12, global::System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(197)))), ((int)(((byte)(200)))));
            @__ctrl.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(1, global::System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Style for ordinary day cells: 100 by 70 pixels, centred horizontally and aligned to the
        /// top, with the same border colour and width as the header row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(70, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = global::System.Web.UI.WebControls.VerticalAlign.Top;
            @__ctrl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(197)))), ((int)(((byte)(200)))));
            @__ctrl.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(1, global::System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// The selected-day style overrides only the background colour.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
        }
        
        /// <summary>
        /// Title bar style: black background, white text, class p2 and a 16-point font.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.Black;
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.CssClass = "p2";
            @__ctrl.Font.Size = new global::System.Web.UI.WebControls.FontUnit(new global::System.Web.UI.WebControls.Unit(16, global::System.Web.UI.WebControls.UnitType.Point));
        }
        
        /// <summary>
        /// Next and previous month links override only the text colour, setting it to white, which
        /// stands out against the black title bar set in control10.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Only the background of today's cell is overridden.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.LightGray;
        }
        
        /// <summary>
        /// Builds the schedule calendar with full day names, view state on and SelectionMode None,
        /// so days cannot be picked by clicking. It then passes the calendar's own style objects to
        /// the six style builders, which change them in place rather than replacing them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Calendar __BuildControlCalendar1() {
            global::System.Web.UI.WebControls.Calendar @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Calendar();
            this.Calendar1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Calendar1";
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(1, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.DayNameFormat = global::System.Web.UI.WebControls.DayNameFormat.Full;
            @__ctrl.EnableViewState = true;
            @__ctrl.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.SelectionMode = global::System.Web.UI.WebControls.CalendarSelectionMode.None;
            @__ctrl.ToolTip = "";
            this.__BuildControl__control7(@__ctrl.DayHeaderStyle);
            this.__BuildControl__control8(@__ctrl.DayStyle);
            this.__BuildControl__control9(@__ctrl.SelectedDayStyle);
            this.__BuildControl__control10(@__ctrl.TitleStyle);
            this.__BuildControl__control11(@__ctrl.NextPrevStyle);
            this.__BuildControl__control12(@__ctrl.TodayDayStyle);
            // DayRender fires once per day cell during rendering, PreRender fires once before
            // rendering, and VisibleMonthChanged fires when the user moves to another month. All
            // three handlers come from the base class.
            @__ctrl.DayRender += new global::System.Web.UI.WebControls.DayRenderEventHandler(this.Calendar1_DayRender);
            @__ctrl.PreRender += new global::System.EventHandler(this.Calendar1_PreRender);
            @__ctrl.VisibleMonthChanged += new global::System.Web.UI.WebControls.MonthChangedEventHandler(this.Calendar1_VisibleMonthChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Body of the schedule tab's template: the department label, the drop-down, then a table
        /// with id tiptable that wraps the calendar. It runs when the tab panel instantiates its
        /// content template, not during __BuildControlTree, so lblDepartment, dropDepartment and
        /// Calendar1 are only assigned at that point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblDepartment();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.DropDownList __ctrl2;
            __ctrl2 = this.__BuildControldropDepartment();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <table id=\"tiptable\">\r\n                                    <tr>\r\n                                        <td>\r\n                                            "));
            global::System.Web.UI.WebControls.Calendar __ctrl3;
            __ctrl3 = this.__BuildControlCalendar1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>" +
                        "\r\n                                </table>\r\n                            "));
        }
        
        /// <summary>
        /// First tab. Its content comes from control6 through a CompiledTemplateBuilder, so nothing
        /// inside it exists until the template is instantiated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabPanel __BuildControltpSchedule() {
            global::AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.TabPanel();
            this.tpSchedule = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            @__ctrl.ID = "tpSchedule";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second tab's template: raw markup for an iframe named frmTabContainer that starts on
        /// ../About.aspx. Because it is a literal, server code cannot reach the iframe as a
        /// control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control13(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <iframe src=\"../About.aspx\" name=\"frmTabContainer\" id=" +
                        "\"frmTabContainer\" frameborder=\"0\"\r\n                                       " +
                        "          scrolling=\"auto\" width=\"100%\" ></iframe>\r\n                            "));
        }
        
        /// <summary>
        /// Second tab, built like tpSchedule but from control13.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabPanel __BuildControltpAffairInfo() {
            global::AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.TabPanel();
            this.tpAffairInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            @__ctrl.ID = "tpAffairInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tab container holding tpSchedule and then tpAffairInfo, with whitespace literals between
        /// them. The order in which they are parsed sets the order of the tabs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabContainer __BuildControlTabContainer1() {
            global::AjaxControlToolkit.TabContainer @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.TabContainer();
            this.TabContainer1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TabContainer1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::AjaxControlToolkit.TabPanel __ctrl1;
            __ctrl1 = this.__BuildControltpSchedule();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::AjaxControlToolkit.TabPanel __ctrl2;
            __ctrl2 = this.__BuildControltpAffairInfo();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Ajax Control Toolkit controls such as TabContainer need a ScriptManager on the page.
        /// This one sits inside the form, after the container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptManager __BuildControlScriptManager1() {
            global::System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form layout: a title div with a ul of the three navigation items, then nested mrc divs
        /// that hold the tab container, then the script manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <" +
                        "ul>\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControltag1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControltag2();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.__BuildControltag3();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </ul>
            </div>
            <div class=""mrc1"" id=""mrc"">
                <div id=""mrc1"">
                    "));
            global::AjaxControlToolkit.TabContainer __ctrl4;
            __ctrl4 = this.__BuildControlTabContainer1();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </div>
            </div>    
        </div>
        "));
            global::System.Web.UI.ScriptManager __ctrl5;
            __ctrl5 = this.__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the whole page. InitializeCulture runs before any control is created; then
        /// come the doctype and html literal, the head, a body tag whose onload calls
        /// frmTabContainer_Load_Init, the form and the closing tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(personaloffice_departmentschedule_aspx __ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                    ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1" +
                    "999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"frmTabContainer_Load_Init()\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The order matters here. The string resource pointer must be set before
        /// __BuildControlTree, because the head's resource literal reads from it. Dependencies are
        /// registered next, and Request.ValidateInput turns on validation of form, query string and
        /// cookie values when they are read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.personaloffice_departmentschedule_aspx.@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.personaloffice_departmentschedule_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1622832245;
        }
        
        /// <summary>
        /// Passes the request straight to the Page implementation, which runs the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
