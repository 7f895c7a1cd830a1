/*
 * Builds the control tree for the interview-record page at ~/HR/InterviewRecord.aspx on top of the
 * HR_InterviewRecord base class, which holds the fields and event handlers that this class fills
 * and wires. FrameworkInitialize points the page at its shared string resource, then
 * BuildControlTree creates the document skeleton, the head and the form. Each builder method
 * creates one control, stores it in a base-class field where one exists, applies the skin, sets
 * properties and nests its children through AddParsedSubObject. The form holds two navigation
 * links and a tab container: its first tab has a date and name filter, an OK button and a
 * one-row-per-page GridView with a custom pager, and its second tab holds an iframe. The string
 * resource and the file dependency list are computed once, by the first constructor, and shared by
 * all later instances through statics.
 */
namespace ASP {
    using MobileControls = System.Web.UI.MobileControls;
    using WebPartControls = System.Web.UI.WebControls.WebParts;
    using UI = System.Web.UI;
    using WebControls = System.Web.UI.WebControls;
    using HtmlControls = System.Web.UI.HtmlControls;
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.Profile;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class hr_interviewrecord_aspx : global::HR_InterviewRecord, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor has filled the two statics below. While it is false,
        /// each new instance reads the resource and the dependency list again.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's string resource, from which CreateResourceBasedLiteralControl cuts
        /// large literal blocks by offset and length. FrameworkInitialize hands it to
        /// SetStringResourcePointer before any tree building starts.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths, built once and added to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public hr_interviewrecord_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/HR/InterviewRecord.aspx";
            // The one-time setup runs only while __initialized is false. The flag is set last,
            // after both statics hold values, so later instances skip straight to the timeout
            // assignment.
            if ((global::ASP.hr_interviewrecord_aspx.__initialized == false)) {
                global::ASP.hr_interviewrecord_aspx.__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                // The markup file and its code-behind file. Both paths are registered as
                // dependencies of this page, so a change to either one makes the compiled page out
                // of date.
                dependencies[0] = "~/HR/InterviewRecord.aspx";
                dependencies[1] = "~/HR/InterviewRecord.aspx.cs";
                global::ASP.hr_interviewrecord_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.hr_interviewrecord_aspx.__initialized = true;
            }
            // This runs on every instance, outside the one-time block, so each request gets this
            // ScriptTimeout value whether or not static setup ran.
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
            // The path is relative to the page's folder ~/HR/, so the browser resolves these three
            // stylesheet links to the CSS folder under the application root. Moving the page to a
            // folder at another depth would break them.
            @__ctrl.Href = "../CSS/desktop.css";
            @__ctrl.Attributes["type"] = "text/css";
            @__ctrl.Attributes["rel"] = "Stylesheet";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/gridview.css";
            @__ctrl.Attributes["type"] = "text/css";
            @__ctrl.Attributes["rel"] = "Stylesheet";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../CSS/control.css";
            @__ctrl.Attributes["type"] = "text/css";
            @__ctrl.Attributes["rel"] = "Stylesheet";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            // Children go in through IParserAccessor, the same path the parser uses for markup
            // children, so they render in the order they are added.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Appends 814 characters of literal markup, read from the string resource starting at
            // offset 700. The false flag marks the block as not limited to ASCII.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(700, 814, false));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblResumeManagement() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblResumeManagement = @__ctrl;
            // ApplyStyleSheetSkin runs before ID and the other properties are set. Values assigned
            // after it, such as CssClass on the next label, therefore override whatever the
            // stylesheet theme's skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblResumeManagement";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblInterviewRecord() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblInterviewRecord = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblInterviewRecord";
            // selectspan1 marks this label as the current tab. It matches the selectli1 class on
            // its surrounding link in form1.
            @__ctrl.CssClass = "selectspan1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblQueryConditions() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblQueryConditions = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblQueryConditions";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDate() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDate";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtStartTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtStartTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtStartTime";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(90);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderStartTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarExtenderStartTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderStartTime";
            // TargetControlID is resolved within the extender's naming container. This works
            // because txtStartTime is added to the same tab-panel template, and renaming either
            // control breaks the link.
            @__ctrl.TargetControlID = "txtStartTime";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEndTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEndTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEndTime";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(90);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlCalendarExtenderEndTime() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.CalendarExtenderEndTime = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CalendarExtenderEndTime";
            // The end date uses the same pattern, so this ID string must match txtEndTime's ID
            // exactly.
            @__ctrl.TargetControlID = "txtEndTime";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCandidateName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCandidateName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCandidateName";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCandidateName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCandidateName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCandidateName";
            // Renders as a maxlength attribute, so browsers stop typing at 50 characters. The
            // server still receives whatever value is posted.
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.CssClass = "regular";
            // Clicking OK is handled by btnOK_Click in the base class. The handler is attached
            // while the tab template is instantiated, because that is when this button is created.
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control9() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTotalRecords";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control10() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPage";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control11() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnFirst";
            // Page with argument First is one of the GridView's built-in paging commands. Clicking
            // it raises PageIndexChanging with NewPageIndex 0, which is handled by
            // gridviewCommon_PageIndexChanging.
            @__ctrl.CommandName = "Page";
            @__ctrl.CommandArgument = "First";
            // Whether the link is enabled is recomputed on every data bind, not fixed at build
            // time.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control11);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the pager row binds. The BindingContainer of a pager-template control is the
        /// GridViewRow, and that row's NamingContainer is the GridView, so the casts throw if this
        /// template is used anywhere else. First is disabled on page index 0: with five records at
        /// one per page, index 0 disables it and indices 1 to 4 enable it.
        /// </summary>
        public void @__DataBinding__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container;
            Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex != 0);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control12() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnPrev";
            @__ctrl.CommandName = "Page";
            // Prev asks the grid for the page before the current one. Its DataBinding handler
            // below uses the same index-0 rule as First, so the link is off when there is no
            // earlier page.
            @__ctrl.CommandArgument = "Prev";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control12);
            return @__ctrl;
        }
        
        public void @__DataBinding__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container;
            Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex != 0);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control13() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnNext";
            @__ctrl.CommandName = "Page";
            @__ctrl.CommandArgument = "Next";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control13);
            return @__ctrl;
        }
        
        public void @__DataBinding__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container;
            Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            // Next is disabled when PageIndex equals PageCount minus 1. For example, five records
            // at PageSize 1 give PageCount 5, so the link is off on index 4 and on for indices 0
            // to 3.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex != (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control14() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbtnLast";
            @__ctrl.CommandName = "Page";
            @__ctrl.CommandArgument = "Last";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control14);
            return @__ctrl;
        }
        
        public void @__DataBinding__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.GridViewRow Container;
            Container = ((System.Web.UI.WebControls.GridViewRow)(@__ctrl.BindingContainer));
            // Last uses the same end rule as Next, so on page index 4 of 5 both links are disabled
            // together.
            @__ctrl.Enabled = (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageIndex != (((System.Web.UI.WebControls.GridView)(Container.NamingContainer)).PageCount - 1));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control15() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblJump";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control16() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Page-number box for the go button. The maxlength of 10 limits typing in the browser
            // but not the value that is posted.
            @__ctrl.MaxLength = 10;
            @__ctrl.CssClass = "txtwxxs";
            @__ctrl.ID = "inPageNum";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl__control17() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnGo";
            // go is not one of the GridView's built-in commands, so it does not change the page by
            // itself. It reaches code only through the RowCommand event wired to
            // gridviewCommon_RowCommand.
            @__ctrl.CommandName = "go";
            @__ctrl.Text = "go";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n                                            "));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            &nbsp;"));
            System.Web.UI.WebControls.Label @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            System.Web.UI.WebControls.Button @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                                        "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridviewCommon() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gridviewCommon = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            System.Web.UI.CompiledTemplateBuilder @__template;
            @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            @__ctrl.PagerTemplate = @__template;
            @__ctrl.ID = "gridviewCommon";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(0);
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            // With one row per page, PageCount equals the number of records bound, and the pager
            // links step through the records one at a time.
            @__ctrl.PageSize = 1;
            // All three grid events go to handlers in the base class. RowCommand also fires for
            // pager commands such as Page and go, while PageIndexChanging fires only for the Page
            // commands.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.gridviewCommon_RowCommand);
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.gridviewCommon_RowDataBound);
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
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNodata() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNodata = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes["class"] = "gridview0";
            @__ctrl.ID = "divNodata";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblDataNotFound();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <fieldset class=\"fieldsetstyle\" > \r\n                                    <legend>"));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblQueryConditions();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</legend>\r\n                                    <table>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllblDate();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtStartTime();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            AjaxControlToolkit.CalendarExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlCalendarExtenderStartTime();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                —\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtEndTime();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            AjaxControlToolkit.CalendarExtender @__ctrl7;
            @__ctrl7 = this.@__BuildControlCalendarExtenderEndTime();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                            <td>&nbsp;&nbsp;</td>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.WebControls.Label @__ctrl8;
            @__ctrl8 = this.@__BuildControllblCandidateName();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControltxtCandidateName();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Literal blocks read from the string resource at offset 1514 (293 characters) and,
            // below, at offset 1807 (380 characters). The true flag marks them as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1514, 293, true));
            System.Web.UI.WebControls.Button @__ctrl10;
            @__ctrl10 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1807, 380, true));
            System.Web.UI.WebControls.GridView @__ctrl11;
            @__ctrl11 = this.@__BuildControlgridviewCommon();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                            \r\n                                </div>\r\n                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl12;
            @__ctrl12 = this.@__BuildControldivNodata();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpInterviewList() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            this.tpInterviewList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            System.Web.UI.CompiledTemplateBuilder @__template;
            @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.ContentTemplate = @__template;
            @__ctrl.ID = "tpInterviewList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <iframe src=\"../About.aspx\" name=\"frmTabContainer\" id=\"frmTabContainer\" frameborder=\"0\"\r\n                                    scrolling=\"auto\" width=\"100%\"></iframe>\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabPanel @__BuildControltpInterviewInfo() {
            AjaxControlToolkit.TabPanel @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabPanel();
            this.tpInterviewInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            System.Web.UI.CompiledTemplateBuilder @__template;
            @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control18));
            @__ctrl.ContentTemplate = @__template;
            @__ctrl.ID = "tpInterviewInfo";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.TabContainer @__BuildControlTabContainer1() {
            AjaxControlToolkit.TabContainer @__ctrl;
            @__ctrl = new AjaxControlToolkit.TabContainer();
            this.TabContainer1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TabContainer1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.TabPanel @__ctrl2;
            @__ctrl2 = this.@__BuildControltpInterviewList();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.TabPanel @__ctrl3;
            @__ctrl3 = this.@__BuildControltpInterviewInfo();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            // The Ajax Control Toolkit tab and calendar controls need a ScriptManager on the page;
            // this is the one created here, at the end of form1. Adding a second ScriptManager to
            // the same page would throw.
            @__ctrl = new System.Web.UI.ScriptManager();
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    <li id=\"tag1\"><a href=\"ResumeManagement.aspx\" >"));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblResumeManagement();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a></li>\r\n                    <li id=\"tag2\"><a href=\"#\" class=\"selectli1\">"));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllblInterviewRecord();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</a></li>\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    "));
            AjaxControlToolkit.TabContainer @__ctrl4;
            @__ctrl4 = this.@__BuildControlTabContainer1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </div>    \r\n        </div>\r\n        "));
            System.Web.UI.ScriptManager @__ctrl5;
            @__ctrl5 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.hr_interviewrecord_aspx @__ctrl) {
            // Runs before any control exists, so a culture set by InitializeCulture applies to
            // every control built below.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"frmTabContainer_Load_Init()\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters here. The string resource pointer must be set before the tree is
            // built, because the head and the first tab read literal blocks from it by offset; the
            // dependencies are added only after the tree exists.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.hr_interviewrecord_aspx.__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.hr_interviewrecord_aspx.__fileDependencies);
            // Turns on request validation. Form, query string and cookie values are then checked
            // for markup-like input when they are first read later in the request, and an
            // HttpRequestValidationException is thrown on a match.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -647337809;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
