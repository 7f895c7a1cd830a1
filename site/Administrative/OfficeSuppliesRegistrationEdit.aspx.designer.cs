// Fields of the controls that the compiled page class ASP.administrative_officesuppliesregistrationedit_aspx builds and
// assigns; the page uses session state, as its generated class would declare. Its markup text (with its script) is a
// blank placeholder, so the page's client script comes from Scripts/administrative.js.
public partial class Administrative_OfficeSuppliesRegistrationEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblRegistrationEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidOfficeSuppliesRegistrationID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.Label lblSubclass;
    protected global::System.Web.UI.WebControls.DropDownList dropSubclass;
    protected global::System.Web.UI.WebControls.Label lblOfficeSupplies;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSupplies;
    protected global::System.Web.UI.WebControls.CustomValidator valxOfficeSupplies;
    protected global::System.Web.UI.WebControls.Label lblInventory;
    protected global::System.Web.UI.WebControls.Label lblInventoryValue;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment;
    protected global::System.Web.UI.WebControls.Label lblApplicant;
    protected global::System.Web.UI.WebControls.DropDownList dropApplicant;
    protected global::System.Web.UI.WebControls.CustomValidator valxApplicant;
    protected global::System.Web.UI.WebControls.Label lblRegistrationType;
    protected global::System.Web.UI.WebControls.DropDownList dropRegistrationType;
    protected global::System.Web.UI.WebControls.Label lblQuantity;
    protected global::System.Web.UI.WebControls.TextBox txtQuantity;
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
    protected global::System.Web.UI.WebControls.Label lblRecentRegistrationRecords;
    protected global::System.Web.UI.WebControls.GridView gridviewOfficeSuppliesRegistration;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administrative_OfficeSuppliesRegistrationEdit), "administrative", ResolveUrl("~/Scripts/administrative.js"));
    }
}
