// The compiled page class ASP.personaloffice_workgroup_aspx serves Workgroup.aspx (its fields are in the
// first commit's designer); the page uses session state, as its generated class would declare.
public partial class PersonalOffice_Workgroup : System.Web.SessionState.IRequiresSessionState
{
}
