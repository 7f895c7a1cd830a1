public partial class Administrative_OfficeSuppliesManagement
{
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesInfoManagement;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesStorage;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesRegistration;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblKeyword;
    protected global::System.Web.UI.WebControls.TextBox txtKeyword;
    protected global::System.Web.UI.WebControls.Label lblOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropOfficeSuppliesCategory;
    protected global::System.Web.UI.WebControls.Label lblSubclass;
    protected global::System.Web.UI.WebControls.DropDownList dropSubclass;
    protected global::System.Web.UI.WebControls.Label lblUseSituation;
    protected global::System.Web.UI.WebControls.DropDownList dropUseSituation;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewOfficeSupplies;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::AjaxControlToolkit.TabPanel tpOfficeSuppliesList;
    protected global::AjaxControlToolkit.TabPanel tpOfficeSuppliesInfo;
    protected global::AjaxControlToolkit.TabPanel tpNewOfficeSupplies;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
