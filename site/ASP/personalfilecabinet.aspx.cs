/*
 * Builds the control tree for the personal file cabinet page each time a request is served. The
 * tree has an HTML head with a title and five stylesheet links, then a form holding a two-item tab
 * strip, four hidden fields, an AJAX tab container with a file-list panel and an upload panel, and
 * a script manager. Each builder method creates one control, stores it in the matching field of
 * the PersonalOffice_PersonalFileCabinet base class, sets its skin and ID, and returns it so its
 * parent builder can append it in markup order. FrameworkInitialize starts the chain through
 * __BuildControlTree, using the string resource and dependency list that the first constructor run
 * loads into static fields. Tab contents are built through template delegates, and the upload
 * click and grid row binding are routed to handlers in the base class.
 */
namespace ASP
{
    using AjaxControlToolkit;
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Serves requests for PersonalFileCabinet.aspx as its own IHttpHandler, putting the page
    /// markup on top of the behavior inherited from the base class.
    /// </summary>
    [CompilerGlobalScope]
    public class personaloffice_personalfilecabinet_aspx : PersonalOffice_PersonalFileCabinet, IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance: only the first constructor run reads the
        /// resource and builds the dependency list, and later instances reuse both.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Holds the static markup that CreateResourceBasedLiteralControl cuts into slices by
        /// offset and length.
        /// </summary>
        private static object @__stringResource;
        /// <summary>
        /// Lists the .aspx file and its code file, and is passed to AddWrappedFileDependencies on
        /// each request so that both are tracked as dependencies of this page.
        /// </summary>
        private static object @__fileDependencies;

        [DebuggerNonUserCode]
        public personaloffice_personalfilecabinet_aspx()
        {
            // Gives the page its app-relative path, and the relative hrefs used below, such as
            // ../CSS/..., are resolved against this path.
            base.AppRelativeVirtualPath = "~/PersonalOffice/PersonalFileCabinet.aspx";
            if (!@__initialized)
            {
                @__stringResource = this.ReadStringResource();
                string[] dependencies = new string[2];
                dependencies[0] = "~/PersonalOffice/PersonalFileCabinet.aspx";
                dependencies[1] = "~/PersonalOffice/PersonalFileCabinet.aspx.cs";
                @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                @__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 allows about 347 days
            // (30,000,000 / 86,400 ≈ 347.2) before a request is cut off; it is set again on every
            // instance.
            base.Server.ScriptTimeout = 30000000;
        }
        [DebuggerNonUserCode]
        private HtmlTitle @__BuildControl__control3()
        {
            // Empty title element, which is always the first child of the head.
            HtmlTitle title = new HtmlTitle();
            return title;
        }

        [DebuggerNonUserCode]
        private HtmlLink @__BuildControl__control4()
        {
            // HtmlLink exposes only Href as a property, so type and rel are written as raw
            // attributes through IAttributeAccessor; the four link builders that follow use the
            // same pattern.
            HtmlLink link = new HtmlLink();
            link.Href = "../CSS/desktop.css";
            ((IAttributeAccessor)link).SetAttribute("type", "text/css");
            ((IAttributeAccessor)link).SetAttribute("rel", "Stylesheet");
            return link;
        }

        [DebuggerNonUserCode]
        private HtmlLink @__BuildControl__control5()
        {
            HtmlLink link = new HtmlLink();
            link.Href = "../CSS/common.css";
            ((IAttributeAccessor)link).SetAttribute("type", "text/css");
            ((IAttributeAccessor)link).SetAttribute("rel", "Stylesheet");
            return link;
        }

        [DebuggerNonUserCode]
        private HtmlLink @__BuildControl__control6()
        {
            HtmlLink link = new HtmlLink();
            link.Href = "../CSS/jquery.confirm.css";
            ((IAttributeAccessor)link).SetAttribute("type", "text/css");
            ((IAttributeAccessor)link).SetAttribute("rel", "Stylesheet");
            return link;
        }

        [DebuggerNonUserCode]
        private HtmlLink @__BuildControl__control7()
        {
            HtmlLink link = new HtmlLink();
            link.Href = "../CSS/general.css";
            ((IAttributeAccessor)link).SetAttribute("type", "text/css");
            ((IAttributeAccessor)link).SetAttribute("rel", "Stylesheet");
            return link;
        }

        [DebuggerNonUserCode]
        private HtmlLink @__BuildControl__control8()
        {
            HtmlLink link = new HtmlLink();
            link.Href = "../CSS/table.css";
            ((IAttributeAccessor)link).SetAttribute("type", "text/css");
            ((IAttributeAccessor)link).SetAttribute("rel", "Stylesheet");
            return link;
        }

        [DebuggerNonUserCode]
        private HtmlHead @__BuildControl__control2()
        {
            // The children are appended in a fixed order (title, then desktop, common,
            // jquery.confirm, general and table stylesheets), and the browser applies later sheets
            // over earlier ones when their rules conflict.
            HtmlHead head = new HtmlHead("head");

            IParserAccessor accessor = head;
            HtmlTitle child = this.@__BuildControl__control3();
            accessor.AddParsedSubObject(child);
            HtmlLink link = this.@__BuildControl__control4();
            accessor.AddParsedSubObject(link);
            HtmlLink link3 = this.@__BuildControl__control5();
            accessor.AddParsedSubObject(link3);
            HtmlLink link4 = this.@__BuildControl__control6();
            accessor.AddParsedSubObject(link4);
            HtmlLink link5 = this.@__BuildControl__control7();
            accessor.AddParsedSubObject(link5);
            HtmlLink link6 = this.@__BuildControl__control8();
            accessor.AddParsedSubObject(link6);
            // Appends the resource slice that starts at offset 0 and is 0x936 long; each later
            // slice starts where the previous one ended (0 + 0x936 = 0x936, then 0x936 + 0x112 =
            // 0xa48), so the calls must keep this order.
            accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 0x936, true));
            return head;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblPersonalFileCabinet()
        {
            // Label for the first tab item; it is the only tab label given a CSS class,
            // selectspan1.
            Label label = new Label();
            this.lblPersonalFileCabinet = label;
            // ApplyStyleSheetSkin applies the page's stylesheet theme before the properties below
            // are set, so the explicit ID and CssClass override any skin values.
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblPersonalFileCabinet";
            label.CssClass = "selectspan1";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblPublicFileCabinet()
        {
            Label label = new Label();
            this.lblPublicFileCabinet = label;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblPublicFileCabinet";
            return label;
        }

        [DebuggerNonUserCode]
        private HtmlGenericControl @__BuildControltag2()
        {
            // Unlike the tag1 item, which is plain literal markup, this li gets ID tag2 and a
            // field, so code can reach it; it wraps the public-cabinet label in a link to
            // PublicFileCabinet.aspx.
            HtmlGenericControl control = new HtmlGenericControl("li");
            this.tag2 = control;
            control.ID = "tag2";

            IParserAccessor accessor = control;
            accessor.AddParsedSubObject(new LiteralControl("<a href=\"PublicFileCabinet.aspx\">"));
            Label label = this.@__BuildControllblPublicFileCabinet();
            accessor.AddParsedSubObject(label);
            accessor.AddParsedSubObject(new LiteralControl("</a>"));
            return control;
        }

        [DebuggerNonUserCode]
        private HiddenField @__BuildControlhidTitle()
        {
            // No value is assigned here; this field and the three that follow (hidMessage, hidYes,
            // hidNo) start empty and are only placed in the form.
            HiddenField field = new HiddenField();
            this.hidTitle = field;
            field.ID = "hidTitle";
            return field;
        }

        [DebuggerNonUserCode]
        private HiddenField @__BuildControlhidMessage()
        {
            HiddenField field = new HiddenField();
            this.hidMessage = field;
            field.ID = "hidMessage";
            return field;
        }

        [DebuggerNonUserCode]
        private HiddenField @__BuildControlhidYes()
        {
            HiddenField field = new HiddenField();
            this.hidYes = field;
            field.ID = "hidYes";
            return field;
        }

        [DebuggerNonUserCode]
        private HiddenField @__BuildControlhidNo()
        {
            HiddenField field = new HiddenField();
            this.hidNo = field;
            field.ID = "hidNo";
            return field;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblFileList()
        {
            Label label = new Label();
            this.lblFileList = label;
            // Controls created inside a tab template have TemplateControl set to this page, which
            // ties their URL resolution and handler binding to the page rather than to the panel
            // that hosts them.
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblFileList";
            return label;
        }

        [DebuggerNonUserCode]
        private GridView @__BuildControlgridviewFiles()
        {
            GridView view = new GridView();
            this.gridviewFiles = view;
            view.TemplateControl = this;
            view.ApplyStyleSheetSkin(this);
            view.ID = "gridviewFiles";
            // Columns are not generated from the data, and no columns are declared in this
            // builder; every bound row is passed to gridviewFiles_RowDataBound, which shapes its
            // cells.
            view.AutoGenerateColumns = false;
            view.BorderWidth = new Unit(0.0, UnitType.Pixel);
            view.RowDataBound += new GridViewRowEventHandler(this.gridviewFiles_RowDataBound);
            return view;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblFileNotFound()
        {
            Label label = new Label();
            this.lblFileNotFound = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblFileNotFound";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblSpaceUsed()
        {
            Label label = new Label();
            this.lblSpaceUsed = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblSpaceUsed";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblSpaceUsedValue()
        {
            Label label = new Label();
            this.lblSpaceUsedValue = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblSpaceUsedValue";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblAvailableSpace()
        {
            Label label = new Label();
            this.lblAvailableSpace = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblAvailableSpace";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblAvailableSpaceValue()
        {
            Label label = new Label();
            this.lblAvailableSpaceValue = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblAvailableSpaceValue";
            return label;
        }

        [DebuggerNonUserCode]
        private void @__BuildControl__control9(Control __ctrl)
        {
            // Runs when the file-list panel instantiates its template, filling the given container
            // with the heading label, the grid, the not-found label, and the space-used and
            // available-space label pairs.
            IParserAccessor accessor = __ctrl;

            accessor.AddParsedSubObject(new LiteralControl("\r\n                                <div class=\" pl10 pt10 box fl \">\r\n                                    <div class=\"clearfix_after tabletitle \">\r\n                                        <div class=\"h2Left fl\">"));
            Label label = this.@__BuildControllblFileList();
            accessor.AddParsedSubObject(label);
            // Resource slice at 0x936 with length 0x112; the next slice starts at 0x936 + 0x112 =
            // 0xa48.
            accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0x936, 0x112, true));
            GridView view = this.@__BuildControlgridviewFiles();
            accessor.AddParsedSubObject(view);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                            "));
            Label label3 = this.@__BuildControllblFileNotFound();
            accessor.AddParsedSubObject(label3);
            // Resource slice at 0xa48 with length 0x224, which ends at 0xc6c, where the upload
            // tab's first slice begins.
            accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0xa48, 0x224, true));
            Label label4 = this.@__BuildControllblSpaceUsed();
            accessor.AddParsedSubObject(label4);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                        "));
            Label label5 = this.@__BuildControllblSpaceUsedValue();
            accessor.AddParsedSubObject(label5);
            accessor.AddParsedSubObject(new LiteralControl("&nbsp;&nbsp;\r\n                                        "));
            Label label6 = this.@__BuildControllblAvailableSpace();
            accessor.AddParsedSubObject(label6);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                        "));
            Label label7 = this.@__BuildControllblAvailableSpaceValue();
            accessor.AddParsedSubObject(label7);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                    </div>\r\n                                </div>                                \r\n                            "));
        }

        [DebuggerNonUserCode]
        private TabPanel @__BuildControltpFileList()
        {
            TabPanel panel = new TabPanel();
            this.tpFileList = panel;
            panel.ApplyStyleSheetSkin(this);
            // The content is not built here: CompiledTemplateBuilder calls
            // __BuildControl__control9 when the panel instantiates its template, passing it the
            // panel's container.
            panel.ContentTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.@__BuildControl__control9));
            panel.ID = "tpFileList";
            return panel;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblPleaseSelect()
        {
            Label label = new Label();
            this.lblPleaseSelect = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblPleaseSelect";
            return label;
        }

        [DebuggerNonUserCode]
        private HtmlInputButton @__BuildControlbtnBrowse()
        {
            // Client-side button only: type=button keeps it from submitting the form, and no
            // server event is attached; it is shown with the caption Search next to the
            // FileUpload.
            HtmlInputButton button = new HtmlInputButton();
            this.btnBrowse = button;
            button.TemplateControl = this;
            ((IAttributeAccessor)button).SetAttribute("type", "button");
            ((IAttributeAccessor)button).SetAttribute("class", "btn");
            button.Value = "Search";
            button.ID = "btnBrowse";
            return button;
        }

        [DebuggerNonUserCode]
        private FileUpload @__BuildControlfuFile()
        {
            // The file input whose posted file is read when btnUpload posts back.
            FileUpload upload = new FileUpload();
            this.fuFile = upload;
            upload.TemplateControl = this;
            upload.ApplyStyleSheetSkin(this);
            upload.ID = "fuFile";
            upload.CssClass = "file";
            return upload;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControlLabel1()
        {
            Label label = new Label();
            this.Label1 = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "Label1";
            // Starts with empty text, so the label renders nothing until code sets its text.
            label.Text = "";
            return label;
        }

        [DebuggerNonUserCode]
        private Label @__BuildControllblSizeWarning()
        {
            Label label = new Label();
            this.lblSizeWarning = label;
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this);
            label.ID = "lblSizeWarning";
            // The redtext class styles the size warning; its text is not set here.
            label.CssClass = "redtext";
            return label;
        }

        [DebuggerNonUserCode]
        private Button @__BuildControlbtnUpload()
        {
            Button button = new Button();
            this.btnUpload = button;
            button.TemplateControl = this;
            button.ApplyStyleSheetSkin(this);
            button.ID = "btnUpload";
            button.Text = "";
            button.CssClass = "regular";
            // A click posts the form back and runs btnUpload_Click in the base class; the button's
            // Text starts empty.
            button.Click += new EventHandler(this.btnUpload_Click);
            return button;
        }

        [DebuggerNonUserCode]
        private void @__BuildControl__control10(Control __ctrl)
        {
            // Upload tab content, in order: prompt label, browse button, file input, Label1, size
            // warning, and the upload button inside a buttons div.
            IParserAccessor accessor = __ctrl;

            accessor.AddParsedSubObject(new LiteralControl("\r\n                                <br />\r\n                                <table>\r\n                                    <tr>\r\n                                        <td>"));
            Label label = this.@__BuildControllblPleaseSelect();
            accessor.AddParsedSubObject(label);
            // Slice at 0xc6c with length 320 (0x140); the next slice starts at 0xc6c + 0x140 =
            // 0xdac.
            accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0xc6c, 320, true));
            HtmlInputButton button = this.@__BuildControlbtnBrowse();
            accessor.AddParsedSubObject(button);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                                "));
            FileUpload upload = this.@__BuildControlfuFile();
            accessor.AddParsedSubObject(upload);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                                "));
            Label label3 = this.@__BuildControlLabel1();
            accessor.AddParsedSubObject(label3);
            // Slice at 0xdac with length 0x142, the last slice used on this page.
            accessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0xdac, 0x142, true));
            Label label4 = this.@__BuildControllblSizeWarning();
            accessor.AddParsedSubObject(label4);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                                <div class=\"buttons\">\r\n                                    "));
            Button button2 = this.@__BuildControlbtnUpload();
            accessor.AddParsedSubObject(button2);
            accessor.AddParsedSubObject(new LiteralControl("             \r\n                                </div>\r\n                            "));
        }

        [DebuggerNonUserCode]
        private TabPanel @__BuildControltpUploadFile()
        {
            TabPanel panel = new TabPanel();
            this.tpUploadFile = panel;
            panel.ApplyStyleSheetSkin(this);
            panel.ContentTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.@__BuildControl__control10));
            panel.ID = "tpUploadFile";
            return panel;
        }

        [DebuggerNonUserCode]
        private TabContainer @__BuildControlTabContainer1()
        {
            TabContainer container = new TabContainer();
            this.TabContainer1 = container;
            container.ApplyStyleSheetSkin(this);
            container.ID = "TabContainer1";

            // The panels are added in markup order, so the file list becomes the first tab and the
            // upload panel the second.
            IParserAccessor accessor = container;
            accessor.AddParsedSubObject(new LiteralControl("\r\n                        "));
            TabPanel panel = this.@__BuildControltpFileList();
            accessor.AddParsedSubObject(panel);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                        "));
            TabPanel panel3 = this.@__BuildControltpUploadFile();
            accessor.AddParsedSubObject(panel3);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                    "));
            return container;
        }

        [DebuggerNonUserCode]
        private ScriptManager @__BuildControlScriptManager1()
        {
            // The toolkit's TabContainer needs a ScriptManager on the page, and this is the only
            // one built here.
            ScriptManager manager = new ScriptManager();
            this.ScriptManager1 = manager;
            manager.ID = "ScriptManager1";
            return manager;
        }

        [DebuggerNonUserCode]
        private HtmlForm @__BuildControlform1()
        {
            HtmlForm form = new HtmlForm();
            this.form1 = form;
            form.ID = "form1";

            // Lays out the form's body: the tab strip header (literal tag1 and the tag2 control),
            // the four hidden fields, the tab container, and finally the script manager.
            IParserAccessor accessor = form;
            accessor.AddParsedSubObject(new LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>\r\n                    <li id=\"tag1\"><a class=\"selectli1\" href=\"#\">"));
            Label label = this.@__BuildControllblPersonalFileCabinet();
            accessor.AddParsedSubObject(label);
            accessor.AddParsedSubObject(new LiteralControl("</a></li>\r\n                    "));
            HtmlGenericControl control = this.@__BuildControltag2();
            accessor.AddParsedSubObject(control);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    "));
            HiddenField field = this.@__BuildControlhidTitle();
            accessor.AddParsedSubObject(field);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                    "));
            HiddenField field2 = this.@__BuildControlhidMessage();
            accessor.AddParsedSubObject(field2);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                    "));
            HiddenField field3 = this.@__BuildControlhidYes();
            accessor.AddParsedSubObject(field3);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                    "));
            HiddenField field4 = this.@__BuildControlhidNo();
            accessor.AddParsedSubObject(field4);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                    "));
            TabContainer container = this.@__BuildControlTabContainer1();
            accessor.AddParsedSubObject(container);
            accessor.AddParsedSubObject(new LiteralControl("\r\n                </div>\r\n            </div>    \r\n        </div>\r\n        "));
            ScriptManager manager = this.@__BuildControlScriptManager1();
            accessor.AddParsedSubObject(manager);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            return form;
        }

        [DebuggerNonUserCode]
        private void @__BuildControlTree(personaloffice_personalfilecabinet_aspx @__ctrl)
        {
            // InitializeCulture is called before any control is created, so culture-dependent
            // setup in the builders sees the request's culture.
            this.InitializeCulture();

            IParserAccessor accessor = @__ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            HtmlHead child = this.@__BuildControl__control2();
            accessor.AddParsedSubObject(child);
            // Load_Init runs in the browser when the body finishes loading.
            accessor.AddParsedSubObject(new LiteralControl("\r\n<body onload=\"Load_Init()\">\r\n    "));
            HtmlForm form = this.@__BuildControlform1();
            accessor.AddParsedSubObject(form);
            accessor.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // The order matters: the string resource pointer must be set before the tree is built,
            // because the builders read slices from it; dependencies are then registered, and
            // ValidateInput turns on request validation for the collections read later.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(@__stringResource, 0);
            this.@__BuildControlTree(this);
            base.AddWrappedFileDependencies(@__fileDependencies);
            base.Request.ValidateInput();
        }

        [DebuggerNonUserCode]
        public override int GetTypeHashCode()
        {
            // Fixed identity value for this page type; it must stay constant across builds of the
            // same page.
            return 585632887;
        }

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            // Passes the request to the base page, which runs the full page lifecycle on the tree
            // built above.
            base.ProcessRequest(context);
        }
    }
}
