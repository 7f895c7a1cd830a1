// The compiled page class ASP.administration_personalsettings_aspx builds the page; its markup text (with its
// script) is a blank placeholder, so the body's frmCommon_Load_Init comes from Scripts/administration.js.
public partial class Administration_PersonalSettings
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(Administration_PersonalSettings), "administration", ResolveUrl("~/Scripts/administration.js"));
    }
}
