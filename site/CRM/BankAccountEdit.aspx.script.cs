// The page is served by its compiled class ASP.crm_bankaccountedit_aspx (site/ASP), whose
// control fields the first commit's designer declares; the page uses session state, as its generated
// class would declare.
public partial class CRM_BankAccountEdit : System.Web.SessionState.IRequiresSessionState
{

    // The compiled class's markup is a blank placeholder, so the finance script its controls call
    // (the picker's onOK, the delete confirmation) is registered here.
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(CRM_BankAccountEdit), "finance", ResolveUrl("~/Scripts/finance.js"));
    }
}
