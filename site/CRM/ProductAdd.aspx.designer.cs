// Fields of the controls that ProductAdd.aspx declares.
public partial class CRM_ProductAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblProductInfo;
    protected global::System.Web.UI.WebControls.Label lblNewProducts;
}
