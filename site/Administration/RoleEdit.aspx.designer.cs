// Fields of the controls that the compiled page class builds and assigns; the page uses session state,
// as its generated class would declare.
public partial class Administration_RoleEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblRoleMember;
    protected global::System.Web.UI.WebControls.HiddenField hidRoleMember;
    protected global::System.Web.UI.WebControls.Button btnSave2;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidRoleID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblRoleName;
    protected global::System.Web.UI.WebControls.Label lblSequece;
    protected global::System.Web.UI.WebControls.Label lblRoleName1;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName1;
    protected global::System.Web.UI.WebControls.CustomValidator valxName1;
    protected global::System.Web.UI.WebControls.Label lblRoleName2;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName2;
    protected global::System.Web.UI.WebControls.Label lblRoleName3;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName3;
    protected global::System.Web.UI.WebControls.CustomValidator valxName2;
    protected global::System.Web.UI.WebControls.CustomValidator valxName3;
    protected global::System.Web.UI.WebControls.Label lblRoleName4;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName4;
    protected global::System.Web.UI.WebControls.Label lblRoleName5;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName5;
    protected global::System.Web.UI.WebControls.CustomValidator valxName4;
    protected global::System.Web.UI.WebControls.CustomValidator valxName5;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnEditRolePermission;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.WebControls.Label lblSelectStaff;
    protected global::System.Web.UI.WebControls.Label lblSelectByDepartment;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRoleMember;
    protected global::System.Web.UI.WebControls.ListBox lstRoleMember;
    protected global::System.Web.UI.WebControls.ListBox lstUserDepartment;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSelectStaff;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnRemoveStaff;
    protected global::System.Web.UI.WebControls.TreeView tvwDepartment;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox txtSequence;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrRoleName3;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOK;

    // The page's markup (a blank placeholder) held its script: the Delete confirm comes from the module's
    // Scripts/administration.js, the staff picker, the tree's user click and "Remove" from the project
    // users' page's Scripts/departmentaffair.js, which lists members in the same lstRoleMember/hidRoleMember
    // (the clicked user found by Scripts/usertree.js).
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        btnDelete.Attributes["onclick"] = "presentConfirm('btnDeleteTrue')";
        ClientScript.RegisterClientScriptInclude(typeof(Administration_RoleEdit), "administration", ResolveUrl("~/Scripts/administration.js"));
        ClientScript.RegisterClientScriptInclude(typeof(Administration_RoleEdit), "departmentaffair", ResolveUrl("~/Scripts/departmentaffair.js"));
        ClientScript.RegisterClientScriptInclude(typeof(Administration_RoleEdit), "usertree", ResolveUrl("~/Scripts/usertree.js"));
    }
}
