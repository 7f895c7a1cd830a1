// The page is served by its compiled class ASP.crm_bankaccountedit_aspx (006_ASP/src/ASP), whose
// control fields the first commit's designer declares; the page uses session state, as its generated
// class would declare.
public partial class CRM_BankAccountEdit : System.Web.SessionState.IRequiresSessionState
{
}
