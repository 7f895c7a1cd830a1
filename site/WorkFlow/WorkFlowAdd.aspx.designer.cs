// Fields of the controls declared in the page's markup.
public partial class WorkFlow_WorkFlowAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblAddWorkFlow;
    protected global::System.Web.UI.WebControls.Label lblWorkFlowName;
    protected global::System.Web.UI.WebControls.TextBox txtWorkFlowName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrWorkFlowName;
    protected global::System.Web.UI.WebControls.Label lblWorkFlowGroup;
    protected global::System.Web.UI.WebControls.DropDownList dropWorkFlowGroup;
    protected global::System.Web.UI.WebControls.Label lblFlowType;
    protected global::System.Web.UI.WebControls.DropDownList dropFlowType;
    protected global::System.Web.UI.WebControls.Label lblFormGroup;
    protected global::System.Web.UI.WebControls.DropDownList dropFormGroup;
    protected global::System.Web.UI.WebControls.Label lblFormName;
    protected global::System.Web.UI.WebControls.DropDownList dropFormName;
    protected global::System.Web.UI.WebControls.DropDownList dropFormNameHid;
    protected global::System.Web.UI.WebControls.HiddenField hidFormName;
    protected global::System.Web.UI.WebControls.CompareValidator valcFormName;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
