// Fields of the controls that CustomerManagement.aspx declares.
public partial class CRM_CustomerManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblCustomerInfo;
    protected global::System.Web.UI.WebControls.Label lblSupplierInfo;
    protected global::System.Web.UI.WebControls.Label lblNewCustomersSuppliers;
    protected global::System.Web.UI.WebControls.Label lblCustomerType;
    protected global::System.Web.UI.WebControls.TreeView tvwCustomerType;
}
