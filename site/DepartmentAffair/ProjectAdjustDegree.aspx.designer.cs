// Fields of the controls that the compiled page class ASP.departmentaffair_projectadjustdegree_aspx builds
// and assigns; the page uses session state, as its generated class would declare.
public partial class DepartmentAffair_ProjectAdjustDegree : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblAdjustTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidProjectID;
    protected global::System.Web.UI.WebControls.Label lblProjectTitle;
    protected global::System.Web.UI.WebControls.Label lblProjectTitleValue;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.Label lblDepartmentValue;
    protected global::System.Web.UI.WebControls.Label lblProjectLeader;
    protected global::System.Web.UI.WebControls.Label lblProjectLeaderValue;
    protected global::System.Web.UI.WebControls.Label lblCompletionDegree;
    protected global::System.Web.UI.WebControls.Label lblCompletionDegreeValue;
    protected global::System.Web.UI.WebControls.Label lblCompletionDegreeNew;
    protected global::System.Web.UI.WebControls.TextBox txtCompletionDegree;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrCompletionDegree;
    protected global::System.Web.UI.WebControls.CustomValidator valxCompletionDegree;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
