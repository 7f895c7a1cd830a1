// Fields of the controls that Lock.aspx declares.
public partial class Lock
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField hidPassword;
    protected global::System.Web.UI.WebControls.HiddenField hidWrongPassword;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblLockMessage;
    protected global::System.Web.UI.WebControls.Label lblCurrentUser;
    protected global::System.Web.UI.WebControls.Label lblPassword;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOK;
    protected global::System.Web.UI.WebControls.Label lblCopyright;
}
