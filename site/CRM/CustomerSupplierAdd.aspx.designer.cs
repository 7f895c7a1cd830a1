// The page is served by its compiled class ASP.crm_customersupplieradd_aspx (site/ASP), whose control
// fields the page's code declares; the page uses session state, as its generated class would declare.
public partial class CRM_CustomerSupplierAdd : System.Web.SessionState.IRequiresSessionState
{

    // The compiled class's markup is a blank placeholder, so the script it calls after its form
    // (frmCommon_Load_Init, which opens the blank customer or supplier form under the tabs) is registered here.
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(CRM_CustomerSupplierAdd), "crm", ResolveUrl("~/Scripts/crm.js"));
    }
}
