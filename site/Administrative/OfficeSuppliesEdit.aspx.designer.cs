// Fields of the controls declared in OfficeSuppliesEdit.aspx.
public partial class Administrative_OfficeSuppliesEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidOfficeSuppliesID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesCode;
    protected global::System.Web.UI.WebControls.TextBox txtOfficeSuppliesCode;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesName;
    protected global::System.Web.UI.WebControls.TextBox txtOfficeSuppliesName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrOfficeSuppliesName;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.Label lblSubclass;
    protected global::System.Web.UI.WebControls.DropDownList dropSubclass;
    protected global::System.Web.UI.WebControls.CustomValidator valxOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.CustomValidator valxSubclass;
    protected global::System.Web.UI.WebControls.Label lblSpecificationModel;
    protected global::System.Web.UI.WebControls.TextBox txtSpecificationModel;
    protected global::System.Web.UI.WebControls.Label lblUnit;
    protected global::System.Web.UI.WebControls.DropDownList dropUnit;
    protected global::System.Web.UI.WebControls.Label lblUseSituation;
    protected global::System.Web.UI.WebControls.DropDownList dropUseSituation;
    protected global::System.Web.UI.WebControls.Label lblInventory;
    protected global::System.Web.UI.WebControls.Label lblInventoryValue;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.WebControls.Label lblStorageRecords;
    protected global::System.Web.UI.WebControls.GridView gridviewOfficeSuppliesStorage;
    protected global::System.Web.UI.WebControls.Label lblRegistrationRecords;
    protected global::System.Web.UI.WebControls.GridView gridviewOfficeSuppliesRegistration;
}
