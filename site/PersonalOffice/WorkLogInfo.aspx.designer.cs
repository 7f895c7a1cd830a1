// The compiled page class ASP.personaloffice_workloginfo_aspx serves WorkLogInfo.aspx (its fields are in
// 014's App_Web_worklogfind.aspx.cdcab7d2.cs); the page uses session state, and its markup, which included
// the page's script, is a blank resource, so the module's script is registered here.
public partial class PersonalOffice_WorkLogInfo : System.Web.SessionState.IRequiresSessionState
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(PersonalOffice_WorkLogInfo), "personaloffice", ResolveUrl("~/Scripts/personaloffice.js"));
        ClientScript.RegisterStartupScript(typeof(PersonalOffice_WorkLogInfo), "worklog", "WorkLogInfo_Init();", true);
    }
}
