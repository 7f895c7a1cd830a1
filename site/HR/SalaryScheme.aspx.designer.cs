// The compiled page class ASP.hr_salaryscheme_aspx builds the controls and assigns the fields that
// HR_SalaryScheme declares. Its markup text (with its script) is a blank placeholder, so the page's
// client script (the rows' SalarySchemeEdit, the body's frmTabContainer_Load_Init) comes from Scripts/hr.js.
public partial class HR_SalaryScheme
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(HR_SalaryScheme), "hr", ResolveUrl("~/Scripts/hr.js"));
    }
}
