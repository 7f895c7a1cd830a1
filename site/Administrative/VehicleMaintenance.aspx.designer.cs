// Fields of the controls declared in VehicleMaintenance.aspx.
public partial class Administrative_VehicleMaintenance
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblVehicleManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblVehicleApplication;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblVehicleMaintenance;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpMaintenanceRecordList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblVehicleStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropVehicleStatus;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewVehicleMaintenance;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpMaintenanceRecordInfo;
    protected global::AjaxControlToolkit.TabPanel tpNewMaintenanceRecord;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
