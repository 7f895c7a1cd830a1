public partial class PersonalOffice_Workgroup {
    
    /// <summary>
    /// lblNewGroup control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblNewGroup;
    
    /// <summary>
    /// lnkAdd control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkAdd;
    
    /// <summary>
    /// lblWorkgroupList control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblWorkgroupList;
    
    /// <summary>
    /// gridviewWorkgroup control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView gridviewWorkgroup;
    
    /// <summary>
    /// lblWorkgroupNotFound control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblWorkgroupNotFound;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

namespace ASP {
    
    
    /// <summary>
    /// personaloffice_workgroup_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public partial class personaloffice_workgroup_aspx : global::PersonalOffice_Workgroup {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// Control __control3.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl;
        #line 5 "..\..\PersonalOffice\Workgroup.aspx"
             
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control __control4.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl;
        #line 6 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
        #line default
        #line hidden
            
        #line 6 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Href = "../CSS/button.css";
        #line default
        #line hidden
            
        #line 6 "..\..\PersonalOffice\Workgroup.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
        #line default
        #line hidden
            
        #line 6 "..\..\PersonalOffice\Workgroup.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control __control5.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl;
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
        #line default
        #line hidden
            
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Href = "../CSS/table.css";
        #line default
        #line hidden
            
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
        #line default
        #line hidden
            
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control __control2.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl;
        #line 3 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
        #line default
        #line hidden
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            
        #line 5 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
        #line default
        #line hidden
            
        #line 6 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
        #line default
        #line hidden
            
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(__ctrl3);
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control lblNewGroup.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.WebControls.Label __BuildControllblNewGroup() {
            global::System.Web.UI.WebControls.Label __ctrl;
        #line 14 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblNewGroup = __ctrl;
        #line default
        #line hidden
            
        #line 14 "..\..\PersonalOffice\Workgroup.aspx"
                                                  
            ((global::System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this.Page);
        #line default
        #line hidden
            
        #line 14 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "lblNewGroup";
        #line default
        #line hidden
            
        #line 14 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Text = "";
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control lnkAdd.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlAnchor __BuildControllnkAdd() {
            global::System.Web.UI.HtmlControls.HtmlAnchor __ctrl;
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            this.lnkAdd = __ctrl;
        #line default
        #line hidden
            
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.HRef = "WorkgroupAdd.aspx";
        #line default
        #line hidden
            
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "regular");
        #line default
        #line hidden
            
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "lnkAdd";
        #line default
        #line hidden
            
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Target = "frmCommon";
        #line default
        #line hidden
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            
        #line 14 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblNewGroup();
            __parser.AddParsedSubObject(__ctrl1);
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control lblWorkgroupList.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.WebControls.Label __BuildControllblWorkgroupList() {
            global::System.Web.UI.WebControls.Label __ctrl;
        #line 21 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblWorkgroupList = __ctrl;
        #line default
        #line hidden
            
        #line 21 "..\..\PersonalOffice\Workgroup.aspx"
                                                      
            ((global::System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this.Page);
        #line default
        #line hidden
            
        #line 21 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "lblWorkgroupList";
        #line default
        #line hidden
            
        #line 21 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Text = "t1";
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control gridviewWorkgroup.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.WebControls.GridView __BuildControlgridviewWorkgroup() {
            global::System.Web.UI.WebControls.GridView __ctrl;
        #line 25 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.WebControls.GridView();
            this.gridviewWorkgroup = __ctrl;
        #line default
        #line hidden
            
        #line 25 "..\..\PersonalOffice\Workgroup.aspx"
                                                          
            ((global::System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this.Page);
        #line default
        #line hidden
            
        #line 25 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "gridviewWorkgroup";
        #line default
        #line hidden
            
        #line 25 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.AutoGenerateColumns = false;
        #line default
        #line hidden
            
        #line 25 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0D, System.Web.UI.WebControls.UnitType.Pixel);
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control lblWorkgroupNotFound.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.WebControls.Label __BuildControllblWorkgroupNotFound() {
            global::System.Web.UI.WebControls.Label __ctrl;
        #line 27 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblWorkgroupNotFound = __ctrl;
        #line default
        #line hidden
            
        #line 27 "..\..\PersonalOffice\Workgroup.aspx"
                                                          
            ((global::System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this.Page);
        #line default
        #line hidden
            
        #line 27 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "lblWorkgroupNotFound";
        #line default
        #line hidden
            
        #line 27 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.Text = "";
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Control form1.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
        #line 10 "..\..\PersonalOffice\Workgroup.aspx"
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
        #line default
        #line hidden
            
        #line 10 "..\..\PersonalOffice\Workgroup.aspx"
            __ctrl.ID = "form1";
        #line default
        #line hidden
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            
        #line 10 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n        <div class=\"pl10 pt10\">\r\n            <div class=\"bu" +
                        "ttons\">\r\n                "));
            
        #line 13 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlAnchor __ctrl1 = this.__BuildControllnkAdd();
            __parser.AddParsedSubObject(__ctrl1);
        #line default
        #line hidden
            
        #line 16 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n            </div>\r\n        </div>\r\n        <div" +
                        " class=\"pl10 pt10 box fl \">\r\n            <div class=\"clearfix_after table" +
                        "title \">\r\n                <div class=\"h2Left fl\">"));
            
        #line 20 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControllblWorkgroupList();
            __parser.AddParsedSubObject(__ctrl2);
        #line default
        #line hidden
            
        #line 22 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n                <div class=\"h2Right fr\"></div>\r\n            " +
                        "</div>\r\n            <div>\r\n                <div class=\"workObj\">\r\n      " +
                        "              "));
            
        #line 24 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.WebControls.GridView __ctrl3 = this.__BuildControlgridviewWorkgroup();
            __parser.AddParsedSubObject(__ctrl3);
        #line default
        #line hidden
            
        #line 26 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            
        #line 27 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.WebControls.Label __ctrl4 = this.__BuildControllblWorkgroupNotFound();
            __parser.AddParsedSubObject(__ctrl4);
        #line default
        #line hidden
            
        #line 29 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10563, 357, true));
        #line default
        #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        private void __BuildControlTree(personaloffice_workgroup_aspx __ctrl) {
        #line 1 "..\..\PersonalOffice\Workgroup.aspx"
            
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"ht" +
                        "tp://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"ht" +
                        "tp://www.w3.org/1999/xhtml\">\r\n"));
            
        #line 3 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
        #line default
        #line hidden
            
        #line 7 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body style=\"background-color:White\">\r\n    "));
            
        #line 10 "..\..\PersonalOffice\Workgroup.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl2);
        #line default
        #line hidden
            
        #line 32 "..\..\PersonalOffice\Workgroup.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        #line default
        #line hidden
        }
        
        /// <summary>
        /// FrameworkInitialize.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// GetTypeHashCode.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        public override int GetTypeHashCode() {
            return -772444355;
        }
        
        /// <summary>
        /// ProcessRequest.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResourceGenerator", "2.1.0.0")]
        public personaloffice_workgroup_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/PersonalOffice/Workgroup.aspx";
            if ((global::ASP.personaloffice_workgroup_aspx.@__initialized == false)) {
                global::ASP.personaloffice_workgroup_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/Workgroup.aspx";
                dependencies[1] = "~/PersonalOffice/Workgroup.aspx.cs";
                global::ASP.personaloffice_workgroup_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.personaloffice_workgroup_aspx.@__initialized = true;
            }
        #line 1 "..\..\PersonalOffice\Workgroup.aspx"
            this.Server.ScriptTimeout = 30000000;
        #line default
        #line hidden
        }
    }
}
