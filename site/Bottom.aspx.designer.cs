// Fields of the controls that Bottom.aspx declares.
public partial class Bottom
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblFenteNex;
}
