// Fields of the controls declared in the page's markup.
public partial class WorkFlow_FormGroupAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblAddFormGroup;
    protected global::System.Web.UI.WebControls.Label lblFormGroupName;
    protected global::System.Web.UI.WebControls.TextBox txtFormGroupName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFormGroupName;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
