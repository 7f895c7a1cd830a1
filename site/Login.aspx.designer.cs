// Fields of the controls that the compiled page class ASP.login_aspx builds and assigns; the page uses
// session state, as its generated class would declare.
public partial class Login : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblUserAccount;
    protected global::System.Web.UI.WebControls.TextBox txtUserCode;
    protected global::System.Web.UI.WebControls.Label lblPassword;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    protected global::System.Web.UI.WebControls.Label lblLanguage;
    protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.Button btnSignin;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Label lblMessage2;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
