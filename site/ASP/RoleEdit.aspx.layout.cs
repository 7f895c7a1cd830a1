/*
 * Builds the role editing page's control tree in code: a head with stylesheets, and a form with a
 * sequence box, five role name boxes with validators, save, permission and delete buttons, a
 * member list panel and a department tree. Static fields hold the string resource and file
 * dependencies, which the first constructed instance loads and later instances reuse.
 * FrameworkInitialize points resource-based literals at that resource and then calls
 * BuildControlTree, which adds head and form in render order. Each helper stores its control in an
 * inherited field and wires click and validation handlers that come from the
 * Administration_RoleEdit base class.
 */
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    /// <summary>
    /// Page handler for the role edit page; it inherits its control fields and event handlers from
    /// Administration_RoleEdit and only lays out and wires the controls.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class administration_roleedit_aspx : global::Administration_RoleEdit, IHttpHandler
    {
        /// <summary>
        /// Shared by every instance of this page; once it is true, the constructor skips reloading
        /// the string resource and dependency list.
        /// </summary>
        private static bool initialized;
        /// <summary>
        /// Read once in the constructor and handed to SetStringResourcePointer on each request, so
        /// CreateResourceBasedLiteralControl can cut markup out of it by offset and length.
        /// </summary>
        private static object stringResource;
        /// <summary>
        /// Wrapped list of the markup and code-behind files, registered as dependencies on every
        /// request in FrameworkInitialize.
        /// </summary>
        private static object fileDependencies;

        /// <summary>
        /// Sets the app-relative path before anything else so that later "../" URLs and the
        /// dependency list resolve against the Administration folder.
        /// </summary>
        public administration_roleedit_aspx()
        {
            AppRelativeVirtualPath = "~/Administration/RoleEdit.aspx";
            if (!initialized)
            {
                stringResource = ReadStringResource();
                fileDependencies = GetWrappedFileDependencies(new string[]
                {
                    "~/Administration/RoleEdit.aspx",
                    "~/Administration/RoleEdit.aspx.cs"
                });
                initialized = true;
            }
            // Applied on every construction, not only the first; ScriptTimeout is measured in
            // seconds.
            Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Fixed markup becomes a LiteralControl child, so it renders exactly where it is added
        /// among the server controls.
        /// </summary>
        private static void AddLiteral(IParserAccessor parent, string text)
        {
            parent.AddParsedSubObject(new LiteralControl(text));
        }

        private static void SetAttribute(IAttributeAccessor control, string name, string value)
        {
            control.SetAttribute(name, value);
        }

        /// <summary>
        /// Relative hrefs such as "../CSS/common.css" resolve from ~/Administration/ to ~/CSS/.
        /// </summary>
        private static HtmlLink CreateStyleSheetLink(string href)
        {
            HtmlLink link = new HtmlLink();
            link.Href = href;
            SetAttribute(link, "type", "text/css");
            SetAttribute(link, "rel", "Stylesheet");
            return link;
        }

        private static HiddenField CreateHiddenField(string id)
        {
            HiddenField field = new HiddenField();
            field.ID = id;
            return field;
        }

        /// <summary>
        /// The stylesheet theme skin is applied before the ID and other properties are set, so
        /// anything set after it here takes precedence over skin values.
        /// </summary>
        private Label CreateLabel(string id)
        {
            Label label = new Label();
            label.ApplyStyleSheetSkin(this);
            label.ID = id;
            return label;
        }

        /// <summary>
        /// Used for all five role name boxes; MaxLength becomes the maxlength attribute, so
        /// browsers stop entry at 250 characters.
        /// </summary>
        private TextBox CreateNameTextBox(string id)
        {
            TextBox textBox = new TextBox();
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = id;
            textBox.MaxLength = 250;
            return textBox;
        }

        /// <summary>
        /// No ControlToValidate is set, so the ServerValidate handler runs on every server
        /// validation pass, even when the box is empty, and must read the text box itself.
        /// </summary>
        private CustomValidator CreateNameValidator(string id, ServerValidateEventHandler handler)
        {
            CustomValidator validator = new CustomValidator();
            validator.ApplyStyleSheetSkin(this);
            validator.ID = id;
            validator.CssClass = "redtext boldtext";
            // Dynamic display takes no layout space until the validator reports an error.
            validator.Display = ValidatorDisplay.Dynamic;
            validator.ServerValidate += handler;
            return validator;
        }

        /// <summary>
        /// A null cssClass keeps the skin or default class; passing false for causesValidation lets
        /// the button post back without running the page's validators.
        /// </summary>
        private Button CreateButton(string id, string cssClass, bool causesValidation, System.EventHandler click)
        {
            Button button = new Button();
            button.ApplyStyleSheetSkin(this);
            button.ID = id;
            if (cssClass != null)
            {
                button.CssClass = cssClass;
            }
            if (!causesValidation)
            {
                button.CausesValidation = false;
            }
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Adds an empty title, four stylesheets and a literal cut from the string resource, in
        /// that order.
        /// </summary>
        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");
            IParserAccessor parser = head;
            parser.AddParsedSubObject(new HtmlTitle());
            parser.AddParsedSubObject(CreateStyleSheetLink("../CSS/common.css"));
            parser.AddParsedSubObject(CreateStyleSheetLink("../CSS/gridview.css"));
            parser.AddParsedSubObject(CreateStyleSheetLink("../CSS/h2.css"));
            parser.AddParsedSubObject(CreateStyleSheetLink("../CSS/jquery.confirm.css"));
            // Markup taken from the shared string resource at a fixed offset and length; it must
            // follow the links to keep the head's order.
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(11521, 4114, false));
            return head;
        }

        /// <summary>
        /// The panel and its children are stored in fields before being added, so the base class
        /// can show, hide or fill them.
        /// </summary>
        private HtmlGenericControl BuildRoleMemberPanel()
        {
            HtmlGenericControl panel = new HtmlGenericControl("div");
            divRoleMember = panel;
            panel.ID = "divRoleMember";
            IParserAccessor parser = panel;

            AddLiteral(parser, "\r\n                <fieldset class=\"fieldsetstyle\">\r\n                    <legend>");
            lblRoleMember = CreateLabel("lblRoleMember");
            parser.AddParsedSubObject(lblRoleMember);
            AddLiteral(parser, "</legend>                                \r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                ");
            hidRoleMember = CreateHiddenField("hidRoleMember");
            parser.AddParsedSubObject(hidRoleMember);
            AddLiteral(parser, "\r\n                                ");

            ListBox memberList = new ListBox();
            lstRoleMember = memberList;
            memberList.ApplyStyleSheetSkin(this);
            memberList.ID = "lstRoleMember";
            memberList.Width = Unit.Pixel(400);
            memberList.Height = Unit.Pixel(300);
            parser.AddParsedSubObject(memberList);
            AddLiteral(parser, "                                \r\n                                ");

            // The "divhidden" class keeps this list in the form but out of view, so its items
            // still post back with the page.
            ListBox departmentList = new ListBox();
            lstUserDepartment = departmentList;
            departmentList.ApplyStyleSheetSkin(this);
            departmentList.ID = "lstUserDepartment";
            departmentList.CssClass = "divhidden";
            parser.AddParsedSubObject(departmentList);
            AddLiteral(parser, "\r\n                            </td>\r\n                            <td valign=\"bottom\">\r\n                                <div class=\"buttons\">\r\n                                    ");

            // A plain HTML button with type "button": it runs EV_modeAlert('envon') in the browser
            // and never posts back by itself.
            HtmlInputButton selectStaffButton = new HtmlInputButton();
            btnSelectStaff = selectStaffButton;
            SetAttribute(selectStaffButton, "type", "button");
            selectStaffButton.ID = "btnSelectStaff";
            SetAttribute(selectStaffButton, "class", "regular");
            SetAttribute(selectStaffButton, "onclick", "EV_modeAlert('envon')");
            parser.AddParsedSubObject(selectStaffButton);
            AddLiteral(parser, "<br /><br />\r\n                                    ");

            // Also client-only; it calls removenode() and does not raise a server event.
            HtmlInputButton removeStaffButton = new HtmlInputButton();
            btnRemoveStaff = removeStaffButton;
            SetAttribute(removeStaffButton, "type", "button");
            removeStaffButton.ID = "btnRemoveStaff";
            SetAttribute(removeStaffButton, "class", "regular");
            SetAttribute(removeStaffButton, "onclick", "removenode()");
            parser.AddParsedSubObject(removeStaffButton);
            AddLiteral(parser, "<br /><br />\r\n                                    ");

            // Unlike the two buttons above, this one posts back, runs validation and raises
            // btnSave2_Click.
            btnSave2 = CreateButton("btnSave2", "regular", true, btnSave2_Click);
            parser.AddParsedSubObject(btnSave2);
            AddLiteral(parser, "\r\n                                </div>\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                </fieldset>\r\n            ");
            return panel;
        }

        /// <summary>
        /// Arrows image set with no check boxes; hover and selected nodes share the same underline
        /// and RGB(85, 85, 221) color, while other nodes are black with 5 px horizontal padding.
        /// </summary>
        private TreeView BuildDepartmentTree()
        {
            TreeView tree = new TreeView();
            tvwDepartment = tree;
            tree.ApplyStyleSheetSkin(this);
            tree.ID = "tvwDepartment";
            tree.CssClass = "usertree";
            tree.ImageSet = TreeViewImageSet.Arrows;
            tree.ShowCheckBoxes = TreeNodeTypes.None;

            tree.ParentNodeStyle.Font.Bold = false;

            tree.HoverNodeStyle.Font.Underline = true;
            tree.HoverNodeStyle.ForeColor = Color.FromArgb(85, 85, 221);

            tree.SelectedNodeStyle.Font.Underline = true;
            tree.SelectedNodeStyle.ForeColor = Color.FromArgb(85, 85, 221);
            tree.SelectedNodeStyle.HorizontalPadding = Unit.Pixel(0);
            tree.SelectedNodeStyle.VerticalPadding = Unit.Pixel(0);

            tree.NodeStyle.ForeColor = Color.Black;
            tree.NodeStyle.HorizontalPadding = Unit.Pixel(5);
            tree.NodeStyle.NodeSpacing = Unit.Pixel(0);
            tree.NodeStyle.VerticalPadding = Unit.Pixel(0);
            return tree;
        }

        /// <summary>
        /// Children are added in render order; every server control is assigned to its field right
        /// after creation so the base class's handlers can reach it.
        /// </summary>
        private HtmlForm BuildForm()
        {
            HtmlForm form = new HtmlForm();
            form1 = form;
            form.ID = "form1";
            IParserAccessor parser = form;

            AddLiteral(parser, "\r\n        <div id=\"container\">\r\n            <br />\r\n            <h2>");
            lblTitle = CreateLabel("lblTitle");
            parser.AddParsedSubObject(lblTitle);
            AddLiteral(parser, "</h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            ");
            // Five hidden fields in a row; their values post back with the form and can be set by
            // server code or by script.
            hidRoleID = CreateHiddenField("hidRoleID");
            parser.AddParsedSubObject(hidRoleID);
            AddLiteral(parser, "\r\n            ");
            hidTitle = CreateHiddenField("hidTitle");
            parser.AddParsedSubObject(hidTitle);
            AddLiteral(parser, "\r\n            ");
            hidMessage = CreateHiddenField("hidMessage");
            parser.AddParsedSubObject(hidMessage);
            AddLiteral(parser, "\r\n            ");
            hidYes = CreateHiddenField("hidYes");
            parser.AddParsedSubObject(hidYes);
            AddLiteral(parser, "\r\n            ");
            hidNo = CreateHiddenField("hidNo");
            parser.AddParsedSubObject(hidNo);
            AddLiteral(parser, "\r\n            <fieldset class=\"fieldsetstyle\" >\r\n                <legend>");
            lblRoleName = CreateLabel("lblRoleName");
            parser.AddParsedSubObject(lblRoleName);
            AddLiteral(parser, "</legend>\r\n                <table>\r\n                    <tr>\r\n                        <td>");
            lblSequece = CreateLabel("lblSequece");
            parser.AddParsedSubObject(lblSequece);
            AddLiteral(parser, "</td>\r\n                        <td>");

            // MaxLength 3 caps the sequence at three characters, for example "999"; nothing here
            // restricts it to digits.
            TextBox sequenceBox = new TextBox();
            txtSequence = sequenceBox;
            sequenceBox.ApplyStyleSheetSkin(this);
            sequenceBox.ID = "txtSequence";
            sequenceBox.MaxLength = 3;
            sequenceBox.Width = Unit.Pixel(80);
            parser.AddParsedSubObject(sequenceBox);

            AddLiteral(parser, "</td>\r\n                        <td>&nbsp;&nbsp;</td>\r\n                        <td>");
            lblRoleName1 = CreateLabel("lblRoleName1");
            parser.AddParsedSubObject(lblRoleName1);
            AddLiteral(parser, "</td>\r\n                        <td>");
            // Each name box has a CustomValidator below it, and the third also has a
            // RequiredFieldValidator.
            txtRoleName1 = CreateNameTextBox("txtRoleName1");
            parser.AddParsedSubObject(txtRoleName1);
            AddLiteral(parser, "</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td colspan=\"4\" />\r\n                        <td>");
            valxName1 = CreateNameValidator("valxName1", checkNameFormat1);
            parser.AddParsedSubObject(valxName1);
            AddLiteral(parser, "</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td>");
            lblRoleName2 = CreateLabel("lblRoleName2");
            parser.AddParsedSubObject(lblRoleName2);
            AddLiteral(parser, "</td>\r\n                        <td>");
            txtRoleName2 = CreateNameTextBox("txtRoleName2");
            parser.AddParsedSubObject(txtRoleName2);
            AddLiteral(parser, "</td>\r\n                        <td />\r\n                        <td>");
            lblRoleName3 = CreateLabel("lblRoleName3");
            parser.AddParsedSubObject(lblRoleName3);
            AddLiteral(parser, "</td>\r\n                        <td>");
            txtRoleName3 = CreateNameTextBox("txtRoleName3");
            parser.AddParsedSubObject(txtRoleName3);
            // The red asterisk marks the third name as the only required one, matching the
            // RequiredFieldValidator added below.
            AddLiteral(parser, "<span class=\"redtext\">*</span></td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td/>\r\n                        <td>");
            valxName2 = CreateNameValidator("valxName2", checkNameFormat2);
            parser.AddParsedSubObject(valxName2);
            AddLiteral(parser, "</td>\r\n                        <td/>\r\n                        <td />\r\n                        <td>\r\n                            ");

            // Bound to txtRoleName3 by ID, so that text box must already be in the same naming
            // container with exactly that ID.
            RequiredFieldValidator requiredValidator = new RequiredFieldValidator();
            valrRoleName3 = requiredValidator;
            requiredValidator.ApplyStyleSheetSkin(this);
            requiredValidator.ID = "valrRoleName3";
            requiredValidator.Display = ValidatorDisplay.Dynamic;
            requiredValidator.CssClass = "boldtext redtext";
            requiredValidator.ControlToValidate = "txtRoleName3";
            parser.AddParsedSubObject(requiredValidator);

            AddLiteral(parser, "\r\n                            ");
            valxName3 = CreateNameValidator("valxName3", checkNameFormat3);
            parser.AddParsedSubObject(valxName3);
            AddLiteral(parser, "\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td>");
            lblRoleName4 = CreateLabel("lblRoleName4");
            parser.AddParsedSubObject(lblRoleName4);
            AddLiteral(parser, "</td>\r\n                        <td>");
            txtRoleName4 = CreateNameTextBox("txtRoleName4");
            parser.AddParsedSubObject(txtRoleName4);
            AddLiteral(parser, "</td>\r\n                        <td></td>\r\n                        <td>");
            lblRoleName5 = CreateLabel("lblRoleName5");
            parser.AddParsedSubObject(lblRoleName5);
            AddLiteral(parser, "</td>\r\n                        <td>");
            txtRoleName5 = CreateNameTextBox("txtRoleName5");
            parser.AddParsedSubObject(txtRoleName5);
            AddLiteral(parser, "</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td/>\r\n                        <td>");
            valxName4 = CreateNameValidator("valxName4", checkNameFormat4);
            parser.AddParsedSubObject(valxName4);
            AddLiteral(parser, "</td>\r\n                        <td/>\r\n                        <td />\r\n                        <td>");
            valxName5 = CreateNameValidator("valxName5", checkNameFormat5);
            parser.AddParsedSubObject(valxName5);
            AddLiteral(parser, "</td>\r\n                    </tr>\r\n                </table>\r\n                <br />\r\n                <div class=\"buttons\">\r\n                    ");
            // btnSave validates, so an empty third name or a failing name check stops
            // btnSave_Click.
            btnSave = CreateButton("btnSave", "regular", true, btnSave_Click);
            parser.AddParsedSubObject(btnSave);
            AddLiteral(parser, "\r\n                    ");
            // Skips validation so the permission editor opens even when the name fields are
            // invalid.
            btnEditRolePermission = CreateButton("btnEditRolePermission", "regular", false, btnEditRolePermission_Click);
            parser.AddParsedSubObject(btnEditRolePermission);
            AddLiteral(parser, "\r\n                    ");

            // Client-side input labelled "delete" with no server handler; the server-side delete
            // runs only through btnDeleteTrue.
            HtmlInputButton deleteButton = new HtmlInputButton();
            btnDelete = deleteButton;
            SetAttribute(deleteButton, "type", "button");
            deleteButton.Value = "delete";
            deleteButton.ID = "btnDelete";
            SetAttribute(deleteButton, "class", "delete regular");
            parser.AddParsedSubObject(deleteButton);

            AddLiteral(parser, "\r\n                    ");
            // No CSS class and no validation; a postback from this button runs btnDelete_Click
            // whatever the name fields contain.
            btnDeleteTrue = CreateButton("btnDeleteTrue", null, false, btnDelete_Click);
            parser.AddParsedSubObject(btnDeleteTrue);
            AddLiteral(parser, "\r\n                </div>\r\n            </fieldset>\r\n            <br />\r\n            ");
            // The member panel goes after the role fieldset, and its own save button raises
            // btnSave2_Click.
            parser.AddParsedSubObject(BuildRoleMemberPanel());
            // Resource literals before and between the two labels supply the markup around them;
            // the literal after lblSelectByDepartment closes the anchor and h2 that this markup
            // opens.
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(15635, 305, true));
            lblSelectStaff = CreateLabel("lblSelectStaff");
            parser.AddParsedSubObject(lblSelectStaff);
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(15940, 259, true));
            lblSelectByDepartment = CreateLabel("lblSelectByDepartment");
            parser.AddParsedSubObject(lblSelectByDepartment);
            AddLiteral(parser, "</a><img src=\"../Images/Main/shapeDown.gif\" alt=\"\" /></h2>\r\n                            <div style=\"height:212px; overflow:auto;\">\r\n                                ");
            // The tree sits in a 212 px high scrolling div, so long department lists scroll
            // instead of stretching the page.
            parser.AddParsedSubObject(BuildDepartmentTree());
            AddLiteral(parser, "\r\n                            </div>\r\n                        </div>\r\n                        <div style=\"padding:5px;\">\r\n                            ");

            // Client-only button that calls EV_closeAlert(); it does not post back.
            HtmlInputButton okButton = new HtmlInputButton();
            btnOK = okButton;
            okButton.ID = "btnOK";
            SetAttribute(okButton, "type", "button");
            SetAttribute(okButton, "onclick", "javascript:EV_closeAlert()");
            parser.AddParsedSubObject(okButton);

            // Final resource literal that closes the markup opened around the department tree.
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(16199, 446, true));
            return form;
        }

        /// <summary>
        /// InitializeCulture runs first so the thread culture is set before any control is created.
        /// </summary>
        private void BuildControlTree(administration_roleedit_aspx page)
        {
            InitializeCulture();
            IParserAccessor parser = page;
            // Literal prologue with the XHTML 1.0 Transitional doctype and the html element; the
            // body and closing tags are added after the head and form.
            AddLiteral(parser, "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            parser.AddParsedSubObject(BuildHead());
            AddLiteral(parser, "\r\n<body>\r\n    ");
            parser.AddParsedSubObject(BuildForm());
            AddLiteral(parser, "\r\n</body>\r\n</html>\r\n");
        }

        /// <summary>
        /// Order matters: the string resource pointer must be set before BuildControlTree, because
        /// the resource-based literals in the head and form read from it.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree(this);
            AddWrappedFileDependencies(fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked for
            // potentially dangerous markup when they are read.
            Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed value, so it is the same for every instance and request of this page
        /// type.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return 1897051920;
        }

        /// <summary>
        /// Adds no behaviour of its own; the base Page runs the full life cycle, which calls
        /// FrameworkInitialize and the handlers wired above.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
