// Fields of the controls declared in OfficeSuppliesStorageEdit.aspx.
public partial class Administrative_OfficeSuppliesStorageEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblStorageEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidOfficeSuppliesStorageID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblOfficeSupplies;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSupplies;
    protected global::System.Web.UI.WebControls.Label lblVendor;
    protected global::System.Web.UI.WebControls.DropDownList dropVendor;
    protected global::System.Web.UI.WebControls.CustomValidator valxOfficeSupplies;
    protected global::System.Web.UI.WebControls.CustomValidator valxVendor;
    protected global::System.Web.UI.WebControls.Label lblPrice;
    protected global::System.Web.UI.WebControls.TextBox txtPrice;
    protected global::System.Web.UI.WebControls.Label lblQuantity;
    protected global::System.Web.UI.WebControls.TextBox txtQuantity;
    protected global::System.Web.UI.WebControls.CustomValidator valxPrice;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrQuantity;
    protected global::System.Web.UI.WebControls.CustomValidator valxQuantity;
    protected global::System.Web.UI.WebControls.CustomValidator valxQuantityRange;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
