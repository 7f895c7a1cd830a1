// The compiled page class ASP.personaloffice_departmentschedule_aspx serves DepartmentSchedule.aspx (its
// fields are in the first commit's designer); the page uses session state, and its markup, which
// included the module's script, is a blank resource, so the script is registered here.
public partial class PersonalOffice_DepartmentSchedule : System.Web.SessionState.IRequiresSessionState
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(PersonalOffice_DepartmentSchedule), "personaloffice", ResolveUrl("~/Scripts/personaloffice.js"));
    }
}
