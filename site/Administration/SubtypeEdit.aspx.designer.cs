using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Administration_SubtypeEdit
{
    protected HtmlForm form1;
    protected Label lblTitle;
    protected Label lblItemName;
    protected Label lblItemNameValue;
    protected HiddenField hidSubtypeID;
    protected HiddenField hidDataDictionaryID;
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblSequece;
    protected TextBox txtSequence;
    protected CheckBox chkDefault;
    protected RequiredFieldValidator valrSequece;
    protected RegularExpressionValidator valeSequece;
    protected Label lblDataValue1;
    protected TextBox txtDataValue1;
    protected Label lblDataValue2;
    protected TextBox txtDataValue2;
    protected Label lblDataValue3;
    protected TextBox txtDataValue3;
    protected HtmlGenericControl span3;
    protected RequiredFieldValidator valrDataValue3;
    protected Label lblDataValue4;
    protected TextBox txtDataValue4;
    protected Label lblDataValue5;
    protected TextBox txtDataValue5;
    protected Button btnSave;
    protected Button btnReturn;
    protected HtmlInputButton btnDelete;

    /// <summary>
    /// Builds the page layout.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        BuildControlTree();
    }

    private void BuildControlTree()
    {
        InitializeCulture();

        AddLiteral(this, "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
        Controls.Add(BuildHead());
        AddLiteral(this, "\r\n<body>\r\n    ");
        Controls.Add(BuildForm());
        AddLiteral(this, "\r\n</body>\r\n</html>\r\n");
    }

    private HtmlHead BuildHead()
    {
        HtmlHead head = new HtmlHead("head");
        head.Controls.Add(new HtmlTitle());
        head.Controls.Add(CreateStyleSheetLink("../CSS/desktop.css"));
        head.Controls.Add(CreateStyleSheetLink("../CSS/common.css"));
        head.Controls.Add(CreateStyleSheetLink("../CSS/h2.css"));
        head.Controls.Add(CreateStyleSheetLink("../CSS/jquery.confirm.css"));
        return head;
    }

    private HtmlForm BuildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";

        lblTitle = CreateLabel("lblTitle", null);
        lblItemName = CreateLabel("lblItemName", "boldtext");
        lblItemNameValue = CreateLabel("lblItemNameValue", null);

        hidSubtypeID = CreateHiddenField("hidSubtypeID");
        hidDataDictionaryID = CreateHiddenField("hidDataDictionaryID");
        hidTitle = CreateHiddenField("hidTitle");
        hidTitle.Value = "";
        hidMessage = CreateHiddenField("hidMessage");
        hidMessage.Value = "";
        hidYes = CreateHiddenField("hidYes");
        hidNo = CreateHiddenField("hidNo");

        lblSequece = CreateLabel("lblSequece", "boldtext");

        txtSequence = new TextBox();
        txtSequence.ApplyStyleSheetSkin(this);
        txtSequence.ID = "txtSequence";
        txtSequence.MaxLength = 3;
        txtSequence.Width = Unit.Pixel(80);

        chkDefault = new CheckBox();
        chkDefault.ApplyStyleSheetSkin(this);
        chkDefault.ID = "chkDefault";

        valrSequece = CreateRequiredValidator("valrSequece", "txtSequence");

        valeSequece = new RegularExpressionValidator();
        valeSequece.ApplyStyleSheetSkin(this);
        valeSequece.ID = "valeSequece";
        valeSequece.ControlToValidate = "txtSequence";
        valeSequece.CssClass = "redtext";
        valeSequece.Display = ValidatorDisplay.Dynamic;
        valeSequece.ValidationExpression = "^[1-9]\\d*$";

        lblDataValue1 = CreateLabel("lblDataValue1", "boldtext");
        txtDataValue1 = CreateDataTextBox("txtDataValue1");
        lblDataValue2 = CreateLabel("lblDataValue2", "boldtext");
        txtDataValue2 = CreateDataTextBox("txtDataValue2");
        lblDataValue3 = CreateLabel("lblDataValue3", "boldtext");
        txtDataValue3 = CreateDataTextBox("txtDataValue3");

        span3 = new HtmlGenericControl("span");
        span3.ID = "span3";
        span3.Attributes["class"] = "redtext";
        span3.Controls.Add(new LiteralControl("*"));

        valrDataValue3 = CreateRequiredValidator("valrDataValue3", "txtDataValue3");

        lblDataValue4 = CreateLabel("lblDataValue4", "boldtext");
        txtDataValue4 = CreateDataTextBox("txtDataValue4");
        lblDataValue5 = CreateLabel("lblDataValue5", "boldtext");
        txtDataValue5 = CreateDataTextBox("txtDataValue5");

        btnSave = new Button();
        btnSave.ApplyStyleSheetSkin(this);
        btnSave.ID = "btnSave";
        btnSave.Text = "";
        btnSave.CssClass = "regular";
        btnSave.Click += new EventHandler(btnSave_Click);

        btnReturn = new Button();
        btnReturn.ApplyStyleSheetSkin(this);
        btnReturn.ID = "btnReturn";
        btnReturn.CssClass = "regular";
        btnReturn.CausesValidation = false;
        btnReturn.Click += new EventHandler(btnReturn_Click);

        btnDelete = new HtmlInputButton("button");
        btnDelete.Value = "delete";
        btnDelete.ID = "btnDelete";
        btnDelete.Attributes["class"] = "delete regular";

        AddLiteral(form1, "\r\n        <div id=\"container\">\r\n            <h2>");
        form1.Controls.Add(lblTitle);
        AddLiteral(form1, "</h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblItemName);
        AddLiteral(form1, "</td>\r\n                    <td>\r\n                        ");
        form1.Controls.Add(lblItemNameValue);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidSubtypeID);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidDataDictionaryID);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidTitle);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidMessage);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidYes);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(hidNo);
        AddLiteral(form1, "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblSequece);
        AddLiteral(form1, "</td>\r\n                    <td>\r\n                        ");
        form1.Controls.Add(txtSequence);
        AddLiteral(form1, "<span class=\"redtext\">*</span>&nbsp;&nbsp;&nbsp;\r\n                        ");
        form1.Controls.Add(chkDefault);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(valrSequece);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(valeSequece);
        AddLiteral(form1, "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblDataValue1);
        AddLiteral(form1, "</td>\r\n                    <td>");
        form1.Controls.Add(txtDataValue1);
        AddLiteral(form1, "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblDataValue2);
        AddLiteral(form1, "</td>\r\n                    <td>");
        form1.Controls.Add(txtDataValue2);
        AddLiteral(form1, "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblDataValue3);
        AddLiteral(form1, "</td>\r\n                    <td>\r\n                        ");
        form1.Controls.Add(txtDataValue3);
        form1.Controls.Add(span3);
        AddLiteral(form1, "\r\n                        ");
        form1.Controls.Add(valrDataValue3);
        AddLiteral(form1, "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblDataValue4);
        AddLiteral(form1, "</td>\r\n                    <td>");
        form1.Controls.Add(txtDataValue4);
        AddLiteral(form1, "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");
        form1.Controls.Add(lblDataValue5);
        AddLiteral(form1, "</td>\r\n                    <td>");
        form1.Controls.Add(txtDataValue5);
        AddLiteral(form1, "</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                ");
        form1.Controls.Add(btnSave);
        AddLiteral(form1, "\r\n                ");
        form1.Controls.Add(btnReturn);
        AddLiteral(form1, "\r\n                ");
        form1.Controls.Add(btnDelete);
        AddLiteral(form1, "\r\n            </div>\r\n        </div>\r\n    ");

        return form1;
    }

    private static HtmlLink CreateStyleSheetLink(string href)
    {
        HtmlLink link = new HtmlLink();
        link.Href = href;
        link.Attributes["type"] = "text/css";
        link.Attributes["rel"] = "Stylesheet";
        return link;
    }

    private Label CreateLabel(string id, string cssClass)
    {
        Label label = new Label();
        label.ApplyStyleSheetSkin(this);
        label.ID = id;
        if (cssClass != null)
        {
            label.CssClass = cssClass;
        }
        return label;
    }

    private static HiddenField CreateHiddenField(string id)
    {
        HiddenField field = new HiddenField();
        field.ID = id;
        return field;
    }

    private TextBox CreateDataTextBox(string id)
    {
        TextBox textBox = new TextBox();
        textBox.ApplyStyleSheetSkin(this);
        textBox.ID = id;
        textBox.MaxLength = 250;
        textBox.CssClass = "txtstyle1";
        return textBox;
    }

    private RequiredFieldValidator CreateRequiredValidator(string id, string controlToValidate)
    {
        RequiredFieldValidator validator = new RequiredFieldValidator();
        validator.ApplyStyleSheetSkin(this);
        validator.ID = id;
        validator.ControlToValidate = controlToValidate;
        validator.CssClass = "redtext";
        validator.Display = ValidatorDisplay.Dynamic;
        return validator;
    }

    private static void AddLiteral(Control parent, string text)
    {
        parent.Controls.Add(new LiteralControl(text));
    }
}
