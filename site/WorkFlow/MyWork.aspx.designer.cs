// Fields of the controls declared in the page's markup.
public partial class WorkFlow_MyWork
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.Label lblWorkInitiatedByMe;
    protected global::System.Web.UI.WebControls.Label lblApprovalWork;
    protected global::System.Web.UI.WebControls.Label lblApprovedWork;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpWorkList;
    protected global::System.Web.UI.WebControls.GridView gridviewWork;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpWorkInfo;
    protected global::System.Web.UI.WebControls.TextBox txtWorkID;
    protected global::System.Web.UI.WebControls.TextBox txtWorkFlowID;
}
