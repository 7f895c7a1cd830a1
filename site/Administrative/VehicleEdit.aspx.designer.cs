using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

public partial class VehicleEdit
{
    private const string cellBreak = "</td>\r\n                    <td>";
    private const string spacerCell = "</td>\r\n                    <td />\r\n                    <td>";
    private const string rowBreak = "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>";
    private const string inCell = "\r\n                        ";

    protected HtmlForm form1;
    protected Label lblVehicleEditTitle;
    protected HiddenField hidVehicleID;
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblVehicleCode;
    protected TextBox txtVehicleCode;
    protected Label lblPlateNumber;
    protected TextBox txtPlateNumber;
    protected RequiredFieldValidator valrVehicleCode;
    protected RequiredFieldValidator valrPlateNumber;
    protected Label lblVehicleType;
    protected DropDownList dropVehicleType;
    protected Label lblResponsiblePerson;
    protected TextBox txtResponsiblePerson;
    protected Label lblPurchaseDate;
    protected TextBox txtPurchaseDate;
    protected CalendarExtender CalendarExtenderPurchaseDate;
    protected Label lblPurchasePrice;
    protected TextBox txtPurchasePrice;
    protected Label lblFactoryDate;
    protected TextBox txtFactoryDate;
    protected CalendarExtender CalendarExtenderFactoryDate;
    protected Label lblInitialMileage;
    protected TextBox txtInitialMileage;
    protected Label lblVehicleChassisNo;
    protected TextBox txtVehicleChassisNo;
    protected Label lblEngineNo;
    protected TextBox txtEngineNo;
    protected Label lblVehicleModel;
    protected DropDownList dropVehicleModel;
    protected Label lblVehicleColor;
    protected DropDownList dropVehicleColor;
    protected Label lblEngineDisplacement;
    protected TextBox txtEngineDisplacement;
    protected Label lblFuelConsumption;
    protected TextBox txtFuelConsumption;
    protected Label lblPayload;
    protected TextBox txtPayload;
    protected Label lblSeatingCapacity;
    protected TextBox txtSeatingCapacity;
    protected Label lblVehicleStatus;
    protected Label lblVehicleStatusValue;
    protected Label lblMaintenanceMileage;
    protected TextBox txtMaintenanceMileage;
    protected Label lblScrappedStatus;
    protected RadioButton rdoYes;
    protected RadioButton rdoNo;
    protected Label lblScrappedDate;
    protected TextBox txtScrappedDate;
    protected CalendarExtender CalendarExtenderScrappedDate;
    protected Label lblRemark;
    protected TextBox txtRemark;
    protected Label lblCreator;
    protected Label lblCreatorValue;
    protected Label lblModifier;
    protected Label lblModifierValue;
    protected Label lblUsageCount;
    protected Label lblUsageCountValue;
    protected Label lblMaintenanceCount;
    protected Label lblMaintenanceCountValue;
    protected Button btnSave;
    protected HtmlInputButton btnDelete;
    protected Button btnDeleteTrue;
    protected ScriptManager ScriptManager1;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        buildControlTree();
    }

    private void buildControlTree()
    {
        IParserAccessor page = this;
        text(page, "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
        page.AddParsedSubObject(buildHead());
        text(page, "\r\n<body>\r\n    ");
        page.AddParsedSubObject(buildForm());
        text(page, "\r\n</body>\r\n</html>\r\n");
    }

    private HtmlHead buildHead()
    {
        HtmlHead head = new HtmlHead("head");
        IParserAccessor parts = head;
        parts.AddParsedSubObject(new HtmlTitle());
        parts.AddParsedSubObject(newStyleLink("../CSS/jquery.confirm.css"));
        parts.AddParsedSubObject(newStyleLink("../CSS/common.css"));
        parts.AddParsedSubObject(newStyleLink("../CSS/h2.css"));
        return head;
    }

    private HtmlForm buildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";
        IParserAccessor form = form1;

        text(form, "\r\n        <div>\r\n            <br />\r\n            <h2>\r\n                ");
        lblVehicleEditTitle = place(form, newLabel("lblVehicleEditTitle"));
        text(form, "\r\n                ");
        hidVehicleID = place(form, newHidden("hidVehicleID"));
        text(form, "\r\n                ");
        hidTitle = place(form, newHidden("hidTitle"));
        text(form, "\r\n                ");
        hidMessage = place(form, newHidden("hidMessage"));
        text(form, "\r\n                ");
        hidYes = place(form, newHidden("hidYes"));
        text(form, "\r\n                ");
        hidNo = place(form, newHidden("hidNo"));
        text(form, "\r\n            </h2>\r\n            <br />\r\n            <hr />\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>");

        lblVehicleCode = place(form, newLabel("lblVehicleCode"));
        text(form, cellBreak);
        txtVehicleCode = place(form, newTextBox("txtVehicleCode", 100));
        text(form, "<span class=\"redtext\">*</span></td>\r\n                    <td>&nbsp;&nbsp;</td>\r\n                    <td>");
        lblPlateNumber = place(form, newLabel("lblPlateNumber"));
        text(form, cellBreak);
        txtPlateNumber = place(form, newTextBox("txtPlateNumber", 100));
        text(form, "<span class=\"redtext\">*</span></td>\r\n                </tr>\r\n                <tr>\r\n                    <td></td>\r\n                    <td>");

        valrVehicleCode = place(form, newRequiredValidator("valrVehicleCode", "txtVehicleCode"));
        text(form, "</td>\r\n                    <td />\r\n                    <td/>\r\n                    <td>");
        valrPlateNumber = place(form, newRequiredValidator("valrPlateNumber", "txtPlateNumber"));
        text(form, rowBreak);

        lblVehicleType = place(form, newLabel("lblVehicleType"));
        text(form, cellBreak);
        dropVehicleType = place(form, newDropDown("dropVehicleType"));
        text(form, spacerCell);
        lblResponsiblePerson = place(form, newLabel("lblResponsiblePerson"));
        text(form, cellBreak);
        txtResponsiblePerson = place(form, newTextBox("txtResponsiblePerson", 50));
        text(form, rowBreak);

        lblPurchaseDate = place(form, newLabel("lblPurchaseDate"));
        text(form, "</td>\r\n                    <td>" + inCell);
        txtPurchaseDate = place(form, newTextBox("txtPurchaseDate", 0));
        text(form, inCell);
        CalendarExtenderPurchaseDate = place(form, newCalendar("CalendarExtenderPurchaseDate", "txtPurchaseDate"));
        text(form, "\r\n                    </td>\r\n                    <td />\r\n                    <td>");
        lblPurchasePrice = place(form, newLabel("lblPurchasePrice"));
        text(form, cellBreak);
        txtPurchasePrice = place(form, newTextBox("txtPurchasePrice", 50));
        text(form, rowBreak);

        lblFactoryDate = place(form, newLabel("lblFactoryDate"));
        text(form, "</td>\r\n                    <td>" + inCell);
        txtFactoryDate = place(form, newTextBox("txtFactoryDate", 0));
        text(form, inCell);
        CalendarExtenderFactoryDate = place(form, newCalendar("CalendarExtenderFactoryDate", "txtFactoryDate"));
        text(form, "\r\n                    </td>\r\n                    <td />\r\n                    <td>");
        lblInitialMileage = place(form, newLabel("lblInitialMileage"));
        text(form, cellBreak);
        txtInitialMileage = place(form, newTextBox("txtInitialMileage", 50));
        text(form, rowBreak);

        lblVehicleChassisNo = place(form, newLabel("lblVehicleChassisNo"));
        text(form, cellBreak);
        txtVehicleChassisNo = place(form, newTextBox("txtVehicleChassisNo", 100));
        text(form, spacerCell);
        lblEngineNo = place(form, newLabel("lblEngineNo"));
        text(form, cellBreak);
        txtEngineNo = place(form, newTextBox("txtEngineNo", 100));
        text(form, rowBreak);

        lblVehicleModel = place(form, newLabel("lblVehicleModel"));
        text(form, cellBreak);
        dropVehicleModel = place(form, newDropDown("dropVehicleModel"));
        text(form, spacerCell);
        lblVehicleColor = place(form, newLabel("lblVehicleColor"));
        text(form, cellBreak);
        dropVehicleColor = place(form, newDropDown("dropVehicleColor"));
        text(form, rowBreak);

        lblEngineDisplacement = place(form, newLabel("lblEngineDisplacement"));
        text(form, cellBreak);
        txtEngineDisplacement = place(form, newTextBox("txtEngineDisplacement", 50));
        text(form, spacerCell);
        lblFuelConsumption = place(form, newLabel("lblFuelConsumption"));
        text(form, cellBreak);
        txtFuelConsumption = place(form, newTextBox("txtFuelConsumption", 50));
        text(form, rowBreak);

        lblPayload = place(form, newLabel("lblPayload"));
        text(form, cellBreak);
        txtPayload = place(form, newTextBox("txtPayload", 50));
        text(form, spacerCell);
        lblSeatingCapacity = place(form, newLabel("lblSeatingCapacity"));
        text(form, cellBreak);
        txtSeatingCapacity = place(form, newTextBox("txtSeatingCapacity", 50));
        text(form, rowBreak);

        lblVehicleStatus = place(form, newLabel("lblVehicleStatus"));
        text(form, cellBreak);
        lblVehicleStatusValue = place(form, newLabel("lblVehicleStatusValue"));
        text(form, spacerCell);
        lblMaintenanceMileage = place(form, newLabel("lblMaintenanceMileage"));
        text(form, cellBreak);
        txtMaintenanceMileage = place(form, newTextBox("txtMaintenanceMileage", 50));
        text(form, rowBreak);

        lblScrappedStatus = place(form, newLabel("lblScrappedStatus"));
        text(form, "</td>\r\n                    <td>" + inCell);
        rdoYes = place(form, newRadio("rdoYes", "Yes", false));
        text(form, inCell);
        rdoNo = place(form, newRadio("rdoNo", "No", true));
        text(form, "\r\n                    </td>\r\n                    <td />\r\n                    <td>");
        lblScrappedDate = place(form, newLabel("lblScrappedDate"));
        text(form, "</td>\r\n                    <td>" + inCell);
        txtScrappedDate = place(form, newTextBox("txtScrappedDate", 0));
        text(form, inCell);
        CalendarExtenderScrappedDate = place(form, newCalendar("CalendarExtenderScrappedDate", "txtScrappedDate"));
        text(form, "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">");

        lblRemark = place(form, newLabel("lblRemark"));
        text(form, "</td>\r\n                    <td colspan=\"4\">" + inCell);
        txtRemark = place(form, newTextBox("txtRemark", 0));
        txtRemark.TextMode = TextBoxMode.MultiLine;
        txtRemark.Rows = 3;
        txtRemark.Columns = 45;
        text(form, "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>");

        lblCreator = place(form, newLabel("lblCreator"));
        text(form, "</td>\r\n                    <td colspan=\"4\">");
        lblCreatorValue = place(form, newLabel("lblCreatorValue"));
        text(form, rowBreak);

        lblModifier = place(form, newLabel("lblModifier"));
        text(form, "</td>\r\n                    <td colspan=\"4\">");
        lblModifierValue = place(form, newLabel("lblModifierValue"));
        text(form, rowBreak);

        lblUsageCount = place(form, newLabel("lblUsageCount"));
        text(form, cellBreak);
        lblUsageCountValue = place(form, newLabel("lblUsageCountValue"));
        text(form, spacerCell);
        lblMaintenanceCount = place(form, newLabel("lblMaintenanceCount"));
        text(form, cellBreak);
        lblMaintenanceCountValue = place(form, newLabel("lblMaintenanceCountValue"));
        text(form, "</td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            <div class=\"buttons\">\r\n                ");

        btnSave = new Button();
        btnSave.ApplyStyleSheetSkin(this);
        btnSave.ID = "btnSave";
        btnSave.CssClass = "regular";
        btnSave.Click += new EventHandler(btnSave_Click);
        place(form, btnSave);
        text(form, "\r\n                ");

        btnDelete = new HtmlInputButton("button");
        btnDelete.Value = "delete";
        btnDelete.ID = "btnDelete";
        btnDelete.Attributes["class"] = "delete regular";
        place(form, btnDelete);
        text(form, "\r\n                ");

        btnDeleteTrue = new Button();
        btnDeleteTrue.ApplyStyleSheetSkin(this);
        btnDeleteTrue.ID = "btnDeleteTrue";
        btnDeleteTrue.CausesValidation = false;
        btnDeleteTrue.Click += new EventHandler(btnDeleteTrue_Click);
        place(form, btnDeleteTrue);
        text(form, "\r\n            </div>\r\n        </div>\r\n        ");

        ScriptManager1 = new ScriptManager();
        ScriptManager1.ID = "ScriptManager1";
        place(form, ScriptManager1);
        text(form, "\r\n    ");

        return form1;
    }

    private static void text(IParserAccessor parent, string html)
    {
        parent.AddParsedSubObject(new LiteralControl(html));
    }

    private static T place<T>(IParserAccessor parent, T control) where T : Control
    {
        parent.AddParsedSubObject(control);
        return control;
    }

    private static HtmlLink newStyleLink(string href)
    {
        HtmlLink link = new HtmlLink();
        link.Href = href;
        link.Attributes["type"] = "text/css";
        link.Attributes["rel"] = "Stylesheet";
        return link;
    }

    private Label newLabel(string id)
    {
        Label label = new Label();
        label.ApplyStyleSheetSkin(this);
        label.ID = id;
        return label;
    }

    private static HiddenField newHidden(string id)
    {
        HiddenField field = new HiddenField();
        field.ID = id;
        return field;
    }

    private TextBox newTextBox(string id, int maxLength)
    {
        TextBox box = new TextBox();
        box.ApplyStyleSheetSkin(this);
        box.ID = id;
        if (maxLength > 0)
        {
            box.MaxLength = maxLength;
        }
        return box;
    }

    private DropDownList newDropDown(string id)
    {
        DropDownList list = new DropDownList();
        list.ApplyStyleSheetSkin(this);
        list.ID = id;
        return list;
    }

    private RequiredFieldValidator newRequiredValidator(string id, string controlToValidate)
    {
        RequiredFieldValidator validator = new RequiredFieldValidator();
        validator.ApplyStyleSheetSkin(this);
        validator.ID = id;
        validator.ControlToValidate = controlToValidate;
        validator.Display = ValidatorDisplay.Dynamic;
        validator.CssClass = "redtext";
        return validator;
    }

    private CalendarExtender newCalendar(string id, string targetControlId)
    {
        CalendarExtender calendar = new CalendarExtender();
        calendar.ApplyStyleSheetSkin(this);
        calendar.ID = id;
        calendar.TargetControlID = targetControlId;
        return calendar;
    }

    private RadioButton newRadio(string id, string caption, bool isChecked)
    {
        RadioButton radio = new RadioButton();
        radio.ApplyStyleSheetSkin(this);
        radio.ID = id;
        radio.Text = caption;
        if (isChecked)
        {
            radio.Checked = true;
        }
        radio.GroupName = "g1";
        return radio;
    }
}
