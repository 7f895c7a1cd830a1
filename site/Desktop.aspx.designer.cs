// Fields of the controls that Desktop.aspx declares.
public partial class Desktop
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblNotice;
    protected global::System.Web.UI.WebControls.Label lblEMail;
    protected global::System.Web.UI.WebControls.Label lblMyWork;
    protected global::System.Web.UI.WebControls.Label lblWorkflowApproval;
    protected global::System.Web.UI.WebControls.Label lblUsefulLink;
    protected global::System.Web.UI.WebControls.Label lblScratchPad;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulNotice;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulWork;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulMail;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulLink;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWorkflow;
    protected global::System.Web.UI.WebControls.TextBox txtScratchPad;
    protected global::System.Web.UI.WebControls.TextBox txtEndUserID;
}
