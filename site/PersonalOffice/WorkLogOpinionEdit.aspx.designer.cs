// Fields of the controls in WorkLogOpinionEdit.aspx.
public partial class PersonalOffice_WorkLogOpinionEdit
{
    protected global::System.Web.UI.WebControls.Label lblEditComment;
    protected global::System.Web.UI.WebControls.Label lblComment;
    protected global::System.Web.UI.WebControls.TextBox txtComment;
    protected global::AjaxControlToolkit.HtmlEditorExtender HtmlEditorExtender1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrComment;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkLogID;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
