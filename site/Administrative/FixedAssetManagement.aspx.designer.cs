// Fields of the controls declared in FixedAssetManagement.aspx.
public partial class Administrative_FixedAssetManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblVehicleMaintenance;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblVehicleManagement;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpFixedAssetList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblKeyword;
    protected global::System.Web.UI.WebControls.TextBox txtKeyword;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetClassification;
    protected global::System.Web.UI.WebControls.DropDownList dropFixedAssetClassification;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetType;
    protected global::System.Web.UI.WebControls.DropDownList dropFixedAssetType;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewFixedAsset;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpFixedAssetInfo;
    protected global::AjaxControlToolkit.TabPanel tpNewFixedAsset;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
