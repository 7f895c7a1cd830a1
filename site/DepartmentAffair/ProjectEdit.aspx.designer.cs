// Fields of the controls that the compiled page class ASP.departmentaffair_projectedit_aspx builds and
// assigns; the page uses session state, as its generated class would declare. Its markup text (with its script)
// is a blank placeholder, so the page's client script comes from Scripts/departmentaffair.js (the tree's user click from usertree.js).
public partial class DepartmentAffair_ProjectEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblProjectEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidProjectID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblCompletionDegree;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tspan;
    protected global::System.Web.UI.WebControls.Label lblPercent;
    protected global::System.Web.UI.WebControls.Label lblTotal;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPercent;
    protected global::System.Web.UI.WebControls.Label lblProjectTitle;
    protected global::System.Web.UI.WebControls.TextBox txtProjectTitle;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrProjectTitle;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment;
    protected global::System.Web.UI.WebControls.Label lblProjectLeader;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkRecipient;
    protected global::System.Web.UI.WebControls.TextBox txtProjectLeader;
    protected global::System.Web.UI.WebControls.TextBox txtProjectLeaderHid;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrProjectLeader;
    protected global::System.Web.UI.WebControls.Label lblCoDepartments;
    protected global::System.Web.UI.WebControls.TextBox txtCoDepartments;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeCoDepartments;
    protected global::System.Web.UI.WebControls.Label lblProjectTeamMembers;
    protected global::System.Web.UI.WebControls.TextBox txtProjectTeamMembers;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeProjectTeamMembers;
    protected global::System.Web.UI.WebControls.Label lblProjectCycle;
    protected global::System.Web.UI.WebControls.TextBox txtStartDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Label lblCustomer;
    protected global::System.Web.UI.WebControls.ListBox lstCustomer;
    protected global::System.Web.UI.WebControls.HiddenField hidCustomer;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSelectCustomer;
    protected global::System.Web.UI.WebControls.Button btnRemoveCustomer;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    protected global::System.Web.UI.WebControls.Label lblProjectContent;
    protected global::System.Web.UI.WebControls.TextBox txtProjectContent;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label LblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnAddProjectPlan;
    protected global::System.Web.UI.WebControls.Button btnAdjustDegree;
    protected global::System.Web.UI.WebControls.Button btnNewProjectLog;
    protected global::System.Web.UI.WebControls.Button btnAuthorizedUser;
    protected global::System.Web.UI.WebControls.Button btnProjectProgress;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.WebControls.Label lblProjectPlan;
    protected global::System.Web.UI.WebControls.GridView gridviewProjectPlan;
    protected global::System.Web.UI.WebControls.Label lblProjectLog;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.WebControls.Label lblSearch;
    protected global::System.Web.UI.WebControls.Label lblCustomerList;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrKeywords;
    protected global::System.Web.UI.WebControls.GridView gridviewCustomer;
    protected global::System.Web.UI.WebControls.Label lblCustomerNotFound;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Panel pnlCustomerList;
    protected global::System.Web.UI.WebControls.Label lblSelectStaff;
    protected global::System.Web.UI.WebControls.Label lblSelectByDepartment;
    protected global::System.Web.UI.WebControls.TreeView tvwDepartment;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOK2;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(DepartmentAffair_ProjectEdit), "departmentaffair", ResolveUrl("~/Scripts/departmentaffair.js"));
        ClientScript.RegisterClientScriptInclude(typeof(DepartmentAffair_ProjectEdit), "usertree", ResolveUrl("~/Scripts/usertree.js"));
    }
}
