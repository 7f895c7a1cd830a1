// Fields of the controls declared in ProjectProgress.aspx.
public partial class DepartmentAffair_ProjectProgress
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblProjectProgressTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidProjectID;
    protected global::System.Web.UI.WebControls.Label lblProjectTitle;
    protected global::System.Web.UI.WebControls.Label lblProjectTitleValue;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.Label lblDepartmentValue;
    protected global::System.Web.UI.WebControls.Label lblProjectLeader;
    protected global::System.Web.UI.WebControls.Label lblProjectLeaderValue;
    protected global::System.Web.UI.DataVisualization.Charting.Chart Chart1;
    protected global::System.Web.UI.WebControls.Label lblProjectProgress;
    protected global::System.Web.UI.WebControls.GridView gridviewProjectProgress;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
