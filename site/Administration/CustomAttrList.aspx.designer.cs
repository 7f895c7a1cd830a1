// Fields of the controls that CustomAttrList.aspx declares.
public partial class Administration_CustomAttrList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.GridView gridviewCustomAttr;
}
