// Fields of the controls declared in the page's markup.
public partial class WorkFlow_WorkFlowList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblWorkFlowList;
    protected global::System.Web.UI.WebControls.GridView gridviewWorkFlow;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
