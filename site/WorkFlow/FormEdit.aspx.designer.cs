// Fields of the controls declared in the page's markup.
public partial class WorkFlow_FormEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblEditFormInfo;
    protected global::System.Web.UI.WebControls.Label lblFormName;
    protected global::System.Web.UI.WebControls.HiddenField hidFormID;
    protected global::System.Web.UI.WebControls.HiddenField hidFormGroupID;
    protected global::System.Web.UI.WebControls.HiddenField hidCurrentVersion;
    protected global::System.Web.UI.WebControls.HiddenField hidContentFinal;
    protected global::System.Web.UI.WebControls.HiddenField hidFormName;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.TextBox txtFormName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFormName;
    protected global::System.Web.UI.WebControls.Label lblFormGroup;
    protected global::System.Web.UI.WebControls.DropDownList dropFormGroup;
    protected global::System.Web.UI.WebControls.Label lblFormStatus;
    protected global::System.Web.UI.WebControls.Label lblFormStatusValue;
    protected global::System.Web.UI.WebControls.Label lblFormVersion;
    protected global::System.Web.UI.WebControls.Label lblFormVersionValue;
    protected global::System.Web.UI.WebControls.Label lblUsageCount;
    protected global::System.Web.UI.WebControls.Label lblUsageCountValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnRestoreToFinal;
    protected global::System.Web.UI.WebControls.Button btnSaveAsFinal;
    protected global::System.Web.UI.WebControls.Button btnRestoreToDraft;
    protected global::System.Web.UI.WebControls.Button btnFormDesigner;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
}
