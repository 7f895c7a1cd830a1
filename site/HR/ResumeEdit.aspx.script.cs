// The compiled page class ASP.hr_resumeedit_aspx builds the controls and assigns the fields that the
// first commit's ResumeEdit.aspx.designer.cs declares; the page uses session state, as its generated
// class would declare. Its markup text (with its script) is a blank placeholder, so the page's
// client script comes from Scripts/hr.js.
public partial class HR_ResumeEdit : System.Web.SessionState.IRequiresSessionState
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(HR_ResumeEdit), "hr", ResolveUrl("~/Scripts/hr.js"));
    }
}
