// Fields of the controls that the compiled page class ASP.administrative_fixedassetedit_aspx builds and assigns; the page uses
// session state, as its generated class would declare. Its markup text (with its script) is a blank
// placeholder, so the page's client script comes from Scripts/administrative.js.
public partial class Administrative_FixedAssetEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblFixedAssetEditTitle;
    protected global::System.Web.UI.WebControls.Label lblAuditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidFixedAssetID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetCode;
    protected global::System.Web.UI.WebControls.TextBox txtFixedAssetCode;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetName;
    protected global::System.Web.UI.WebControls.TextBox txtFixedAssetName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFixedAssetCode;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFixedAssetName;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetClassification;
    protected global::System.Web.UI.WebControls.DropDownList dropFixedAssetClassification;
    protected global::System.Web.UI.WebControls.Label lblFixedAssetType;
    protected global::System.Web.UI.WebControls.DropDownList dropFixedAssetType;
    protected global::System.Web.UI.WebControls.CustomValidator valxFixedAssetClassification;
    protected global::System.Web.UI.WebControls.CustomValidator valxFixedAssetType;
    protected global::System.Web.UI.WebControls.Label lblSpecificationModel;
    protected global::System.Web.UI.WebControls.TextBox txtSpecificationModel;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment;
    protected global::System.Web.UI.WebControls.Label lblIncreasingMode;
    protected global::System.Web.UI.WebControls.DropDownList dropIncreasingMode;
    protected global::System.Web.UI.WebControls.Label lblStorageLocation;
    protected global::System.Web.UI.WebControls.TextBox txtStorageLocation;
    protected global::System.Web.UI.WebControls.Label lblUseSituation;
    protected global::System.Web.UI.WebControls.DropDownList dropUseSituation;
    protected global::System.Web.UI.WebControls.Label lblStartUsingDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartUsingDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarStartUsingDate;
    protected global::System.Web.UI.WebControls.Label lblCurrency;
    protected global::System.Web.UI.WebControls.DropDownList dropCurrency;
    protected global::System.Web.UI.WebControls.Label lblOriginalValue;
    protected global::System.Web.UI.WebControls.TextBox txtOriginalValue;
    protected global::System.Web.UI.WebControls.CustomValidator valxOriginalValue;
    protected global::System.Web.UI.WebControls.Label lblCustom1;
    protected global::System.Web.UI.WebControls.TextBox txtCustom1;
    protected global::System.Web.UI.WebControls.Label lblCustom2;
    protected global::System.Web.UI.WebControls.TextBox txtCustom2;
    protected global::System.Web.UI.WebControls.Label lblCustom3;
    protected global::System.Web.UI.WebControls.TextBox txtCustom3;
    protected global::System.Web.UI.WebControls.Label lblCustom4;
    protected global::System.Web.UI.WebControls.TextBox txtCustom4;
    protected global::System.Web.UI.WebControls.Label lblCustom5;
    protected global::System.Web.UI.WebControls.TextBox txtCustom5;
    protected global::System.Web.UI.WebControls.Label lblCustom6;
    protected global::System.Web.UI.WebControls.TextBox txtCustom6;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblAudit;
    protected global::System.Web.UI.WebControls.Label lblAuditValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnAudit;
    protected global::System.Web.UI.WebControls.Button btnAntiaudit;
    protected global::System.Web.UI.WebControls.Button btnAddAncillaryEquipment;
    protected global::System.Web.UI.WebControls.Button btnAddOverhaulRecord;
    protected global::System.Web.UI.WebControls.Button btnAddAssetTransferRecord;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Label lblAncillaryEquipment;
    protected global::System.Web.UI.WebControls.GridView gridviewAncillaryEquipment;
    protected global::System.Web.UI.WebControls.Label lblOverhaul;
    protected global::System.Web.UI.WebControls.GridView gridviewOverhaul;
    protected global::System.Web.UI.WebControls.Label lblAssetTransfer;
    protected global::System.Web.UI.WebControls.GridView gridviewAssetTransfer;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administrative_FixedAssetEdit), "administrative", ResolveUrl("~/Scripts/administrative.js"));
    }
}
