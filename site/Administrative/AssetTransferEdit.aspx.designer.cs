// Fields of the controls declared in AssetTransferEdit.aspx.
public partial class Administrative_AssetTransferEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblAssetTransferEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidAssetTransferID;
    protected global::System.Web.UI.WebControls.HiddenField hidFixedAssetID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblDepartment1;
    protected global::System.Web.UI.WebControls.TextBox txtDepartment1;
    protected global::System.Web.UI.WebControls.Label lblDepartment2;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment2;
    protected global::System.Web.UI.WebControls.Label lblStorageLocation1;
    protected global::System.Web.UI.WebControls.TextBox txtStorageLocation1;
    protected global::System.Web.UI.WebControls.Label lblStorageLocation2;
    protected global::System.Web.UI.WebControls.TextBox txtStorageLocation2;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrStorageLocation;
    protected global::System.Web.UI.WebControls.Label lblTransferDate;
    protected global::System.Web.UI.WebControls.TextBox txtTransferDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarTransferDate;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
