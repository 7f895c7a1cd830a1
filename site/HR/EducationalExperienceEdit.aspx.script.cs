// The page's control tree is built in code (EducationalExperienceEdit.aspx.designer.cs) without a
// script include; the page's client script (its delete button) comes from Scripts/hr.js.
public partial class HR_EducationalExperienceEdit
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(HR_EducationalExperienceEdit), "hr", ResolveUrl("~/Scripts/hr.js"));
    }
}
