// Fields of the controls that BasicInfoList.aspx declares.
public partial class Administration_BasicInfoList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblBasicInfo;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.GridView gridviewBasicInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
