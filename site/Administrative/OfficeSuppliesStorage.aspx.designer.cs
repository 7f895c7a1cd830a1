// Fields of the controls declared in OfficeSuppliesStorage.aspx.
public partial class Administrative_OfficeSuppliesStorage
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesInfoManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesStorage;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesRegistration;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpStorageRecords;
    protected global::System.Web.UI.WebControls.Label lblOfficeSupplies;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSupplies;
    protected global::System.Web.UI.WebControls.Label lblVendor;
    protected global::System.Web.UI.WebControls.DropDownList dropVendor;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewOfficeSuppliesStorage;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpStorageInfo;
    protected global::AjaxControlToolkit.TabPanel tpOfficeSuppliesStorage;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
