// Fields of the controls declared in the page's markup.
public partial class FormDesignerPage
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField xmlstr;
    protected global::System.Web.UI.WebControls.HiddenField hidstatus;
    protected global::System.Web.UI.WebControls.Button btnUpload;
    protected global::System.Web.UI.WebControls.Button btnClose;
}
