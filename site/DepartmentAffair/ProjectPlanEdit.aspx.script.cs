// The page is served by its compiled class, whose markup text (with its script) is a blank placeholder; the
// page's client script (its delete button, its plan rows) comes from Scripts/departmentaffair.js.
public partial class DepartmentAffair_ProjectPlanEdit
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(DepartmentAffair_ProjectPlanEdit), "departmentaffair", ResolveUrl("~/Scripts/departmentaffair.js"));
    }
}
