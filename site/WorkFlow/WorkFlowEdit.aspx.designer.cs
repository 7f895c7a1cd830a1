// Fields of the controls declared in the page's markup.
public partial class WorkFlow_WorkFlowEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblEditWorkFlowInfo;
    protected global::System.Web.UI.WebControls.Label lblWorkFlowName;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkFlowID;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkFlowGroupID;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkFlowName;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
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
    protected global::System.Web.UI.WebControls.HiddenField hidFormID;
    protected global::System.Web.UI.WebControls.CompareValidator valcFormName;
    protected global::System.Web.UI.WebControls.Label lblFlowStatus;
    protected global::System.Web.UI.WebControls.Label lblFlowStatusValue;
    protected global::System.Web.UI.WebControls.HiddenField hidFlowStatus;
    protected global::System.Web.UI.WebControls.HiddenField hidCreator;
    protected global::System.Web.UI.WebControls.HiddenField hidCreateTime;
    protected global::System.Web.UI.WebControls.Label lblUsageCount;
    protected global::System.Web.UI.WebControls.Label lblUsageCountValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnSaveAsFinal;
    protected global::System.Web.UI.WebControls.Button btnRestoreToDraft;
    protected global::System.Web.UI.WebControls.Button btnWorkFlowDesigner;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
}
