// Fields of the controls that WCF.aspx declares.
public partial class Administration_WCF
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblWCFTitle;
    protected global::System.Web.UI.WebControls.Label lblCurrentEndpoint;
    protected global::System.Web.UI.WebControls.Label lblCurrentEndpointValue;
    protected global::System.Web.UI.WebControls.Label lblRevisedTo;
    protected global::System.Web.UI.WebControls.TextBox txtRevisedTo;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
