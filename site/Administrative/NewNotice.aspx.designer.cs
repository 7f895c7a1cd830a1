// Fields of the controls declared in NewNotice.aspx.
public partial class Administrative_NewNotice
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblNewNotice;
    protected global::System.Web.UI.WebControls.Label lblNoticeManagement;
}
