// Fields of the controls declared in VehicleMaintenanceForm.aspx.
public partial class Administrative_VehicleMaintenanceForm
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblVehicleMaintenanceFormTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidVehicleMaintenanceID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblVehicle;
    protected global::System.Web.UI.WebControls.DropDownList dropVehicle;
    protected global::System.Web.UI.WebControls.CustomValidator valxVehicle;
    protected global::System.Web.UI.WebControls.Label lblStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.DropDownList dropHour;
    protected global::System.Web.UI.WebControls.Label lblHour;
    protected global::System.Web.UI.WebControls.DropDownList dropMinute;
    protected global::System.Web.UI.WebControls.Label lblMinute;
    protected global::System.Web.UI.WebControls.Label lblEndTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.DropDownList dropHour2;
    protected global::System.Web.UI.WebControls.Label lblHour2;
    protected global::System.Web.UI.WebControls.DropDownList dropMinute2;
    protected global::System.Web.UI.WebControls.Label lblMinute2;
    protected global::System.Web.UI.WebControls.Label lblMaintenanceType;
    protected global::System.Web.UI.WebControls.DropDownList dropMaintenanceType;
    protected global::System.Web.UI.WebControls.Label lblReason;
    protected global::System.Web.UI.WebControls.TextBox txtReason;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeReason;
    protected global::System.Web.UI.WebControls.Label lblResponsiblePerson;
    protected global::System.Web.UI.WebControls.TextBox txtResponsiblePerson;
    protected global::System.Web.UI.WebControls.Label lblCost;
    protected global::System.Web.UI.WebControls.TextBox txtCost;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
