using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;

public partial class HR_EducationalExperienceEdit
{
    protected HtmlForm form1;
    protected Label lblEducationalExperienceEditTitle;
    protected HiddenField hidEducationalExperienceID;
    protected HiddenField hidResumeID;
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblFullName;
    protected Label lblFullNameValue;
    protected Label lblForeignName;
    protected Label lblForeignNameValue;
    protected Label lblSchoolName;
    protected TextBox txtSchoolName;
    protected Label lblSpecialty;
    protected TextBox txtSpecialty;
    protected RequiredFieldValidator valrSchoolName;
    protected RequiredFieldValidator valrSpecialty;
    protected Label lblEducationalbackground;
    protected DropDownList dropEducationalbackground;
    protected Label lblStartStopDate;
    protected TextBox txtStartTime;
    protected TextBox txtEndTime;
    protected CalendarExtender CalendarExtender1;
    protected CalendarExtender CalendarExtender2;
    protected RequiredFieldValidator valrStartTime;
    protected RequiredFieldValidator valrEndTime;
    protected Label lblRemark;
    protected TextBox txtRemark;
    protected Button btnSave;
    protected Button btnReturn;
    protected HtmlInputButton btnDelete;
    protected ScriptManager ScriptManager1;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        this.BuildControlTree();
        Request.ValidateInput();
    }

    private void BuildControlTree()
    {
        InitializeCulture();
        Append(this,
            "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n",
            this.BuildHead(),
            "\r\n<body>\r\n    ",
            this.BuildForm(),
            "\r\n</body>\r\n</html>\r\n");
    }

    private HtmlHead BuildHead()
    {
        HtmlHead head = new HtmlHead("head");
        head.Controls.Add(new HtmlTitle());
        foreach (string sheet in new string[] { "desktop", "jquery.confirm", "common", "h2", "control" })
            head.Controls.Add(StyleSheet("../CSS/" + sheet + ".css"));
        return head;
    }

    private HtmlForm BuildForm()
    {
        this.form1 = new HtmlForm();
        this.form1.ID = "form1";

        this.lblEducationalExperienceEditTitle = this.NewLabel("lblEducationalExperienceEditTitle");
        this.hidEducationalExperienceID = NewHiddenField("hidEducationalExperienceID");
        this.hidResumeID = NewHiddenField("hidResumeID");
        this.hidTitle = NewHiddenField("hidTitle");
        this.hidMessage = NewHiddenField("hidMessage");
        this.hidYes = NewHiddenField("hidYes");
        this.hidNo = NewHiddenField("hidNo");
        this.lblFullName = this.NewLabel("lblFullName");
        this.lblFullNameValue = this.NewLabel("lblFullNameValue");
        this.lblForeignName = this.NewLabel("lblForeignName");
        this.lblForeignNameValue = this.NewLabel("lblForeignNameValue");
        this.lblSchoolName = this.NewLabel("lblSchoolName");
        this.txtSchoolName = this.NewTextBox("txtSchoolName", "txtwm");
        this.txtSchoolName.MaxLength = 250;
        this.lblSpecialty = this.NewLabel("lblSpecialty");
        this.txtSpecialty = this.NewTextBox("txtSpecialty", "txtwm");
        this.txtSpecialty.MaxLength = 250;
        this.valrSchoolName = this.NewRequiredValidator("valrSchoolName", "txtSchoolName");
        this.valrSpecialty = this.NewRequiredValidator("valrSpecialty", "txtSpecialty");
        this.lblEducationalbackground = this.NewLabel("lblEducationalbackground");

        this.dropEducationalbackground = new DropDownList();
        this.dropEducationalbackground.ApplyStyleSheetSkin(this);
        this.dropEducationalbackground.ID = "dropEducationalbackground";
        this.dropEducationalbackground.CssClass = "dropdownstyle";

        this.lblStartStopDate = this.NewLabel("lblStartStopDate");
        this.txtStartTime = this.NewTextBox("txtStartTime", "txtws");
        this.txtEndTime = this.NewTextBox("txtEndTime", "txtws");
        this.CalendarExtender1 = this.NewCalendarExtender("CalendarExtender1", "txtStartTime");
        this.CalendarExtender2 = this.NewCalendarExtender("CalendarExtender2", "txtEndTime");
        this.valrStartTime = this.NewRequiredValidator("valrStartTime", "txtStartTime");
        this.valrEndTime = this.NewRequiredValidator("valrEndTime", "txtEndTime");
        this.lblRemark = this.NewLabel("lblRemark");

        this.txtRemark = new TextBox();
        this.txtRemark.ApplyStyleSheetSkin(this);
        this.txtRemark.ID = "txtRemark";
        this.txtRemark.TextMode = TextBoxMode.MultiLine;
        this.txtRemark.Rows = 5;
        this.txtRemark.Columns = 55;

        this.btnSave = this.NewButton("btnSave", this.btnSave_Click);
        this.btnReturn = this.NewButton("btnReturn", this.btnReturn_Click);
        this.btnReturn.CausesValidation = false;

        this.btnDelete = new HtmlInputButton("button");
        this.btnDelete.Value = "delete";
        this.btnDelete.ID = "btnDelete";
        this.btnDelete.Attributes["class"] = "delete regular";

        this.ScriptManager1 = new ScriptManager();
        this.ScriptManager1.ID = "ScriptManager1";

        Append(this.form1,
            "\r\n        <div class=\"p10\">\r\n            <br />\r\n            <h2>\r\n                ",
            this.lblEducationalExperienceEditTitle,
            "\r\n                ",
            this.hidEducationalExperienceID,
            "\r\n                ",
            this.hidResumeID,
            "\r\n                ",
            this.hidTitle,
            "\r\n                ",
            this.hidMessage,
            "\r\n                ",
            this.hidYes,
            "\r\n                ",
            this.hidNo,
            "\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>",
            this.lblFullName,
            "</td>\r\n                    <td>",
            this.lblFullNameValue,
            "</td>\r\n                    <td>&nbsp;&nbsp;&nbsp;&nbsp;</td>\r\n                    <td>",
            this.lblForeignName,
            "</td>\r\n                    <td>",
            this.lblForeignNameValue,
            "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>",
            this.lblSchoolName,
            "</td>\r\n                    <td>",
            this.txtSchoolName,
            "<span class=\"redtext\">*</span></td>\r\n                    <td />\r\n                    <td>",
            this.lblSpecialty,
            "</td>\r\n                    <td>",
            this.txtSpecialty,
            "<span class=\"redtext\">*</span></td>\r\n                </tr>\r\n                <tr>\r\n                    <td></td>\r\n                    <td>",
            this.valrSchoolName,
            "</td>\r\n                    <td /><td />\r\n                    <td>",
            this.valrSpecialty,
            "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>",
            this.lblEducationalbackground,
            "</td>\r\n                    <td colspan=\"4\">\r\n                        ",
            this.dropEducationalbackground,
            "\r\n                        &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;\r\n                        ",
            this.lblStartStopDate,
            "\r\n                        ",
            this.txtStartTime,
            " &nbsp;-&nbsp;\r\n                        ",
            this.txtEndTime,
            "\r\n                        ",
            this.CalendarExtender1,
            "\r\n                        ",
            this.CalendarExtender2,
            "\r\n                        <span class=\"redtext\">*</span>\r\n                        ",
            this.valrStartTime,
            "\r\n                        ",
            this.valrEndTime,
            "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">",
            this.lblRemark,
            "</td>\r\n                    <td colspan=\"4\">",
            this.txtRemark,
            "</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                ",
            this.btnSave,
            "\r\n                ",
            this.btnReturn,
            "\r\n                ",
            this.btnDelete,
            "                \r\n            </div>\r\n        </div>\r\n        ",
            this.ScriptManager1,
            "\r\n    ");

        return this.form1;
    }

    private static void Append(Control parent, params object[] parts)
    {
        foreach (object part in parts)
        {
            Control control = part as Control;
            parent.Controls.Add(control ?? new LiteralControl((string)part));
        }
    }

    private static HtmlLink StyleSheet(string href)
    {
        HtmlLink link = new HtmlLink();
        link.Href = href;
        link.Attributes["type"] = "text/css";
        link.Attributes["rel"] = "Stylesheet";
        return link;
    }

    private static HiddenField NewHiddenField(string id)
    {
        HiddenField field = new HiddenField();
        field.ID = id;
        return field;
    }

    private Label NewLabel(string id)
    {
        Label label = new Label();
        label.ApplyStyleSheetSkin(this);
        label.ID = id;
        return label;
    }

    private TextBox NewTextBox(string id, string cssClass)
    {
        TextBox textBox = new TextBox();
        textBox.ApplyStyleSheetSkin(this);
        textBox.ID = id;
        textBox.CssClass = cssClass;
        return textBox;
    }

    private RequiredFieldValidator NewRequiredValidator(string id, string controlToValidate)
    {
        RequiredFieldValidator validator = new RequiredFieldValidator();
        validator.ApplyStyleSheetSkin(this);
        validator.ID = id;
        validator.ControlToValidate = controlToValidate;
        validator.Display = ValidatorDisplay.Dynamic;
        validator.CssClass = "redtext";
        return validator;
    }

    private CalendarExtender NewCalendarExtender(string id, string targetControlID)
    {
        CalendarExtender extender = new CalendarExtender();
        extender.ApplyStyleSheetSkin(this);
        extender.ID = id;
        extender.TargetControlID = targetControlID;
        return extender;
    }

    private Button NewButton(string id, EventHandler click)
    {
        Button button = new Button();
        button.ApplyStyleSheetSkin(this);
        button.ID = id;
        button.CssClass = "regular";
        button.Click += click;
        return button;
    }
}
