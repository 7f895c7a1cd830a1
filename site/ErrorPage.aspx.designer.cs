// Fields of the controls that ErrorPage.aspx declares.
public partial class Error
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    protected global::System.Web.UI.WebControls.Label lblErrorMessageValue;
    protected global::System.Web.UI.WebControls.Button btnExit;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aReturn;
    protected global::System.Web.UI.WebControls.Label lblReturn;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aRelogin;
    protected global::System.Web.UI.WebControls.Label lblRelogin;
    protected global::System.Web.UI.WebControls.Label lblCopyright;
}
