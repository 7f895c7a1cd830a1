// Fields of the controls that SubsidiaryList.aspx declares.
public partial class Administration_SubsidiaryList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.GridView gridviewSubsidiary;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.WebControls.Button btnAdd;
}
