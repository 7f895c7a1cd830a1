// Fields of the controls declared in MailList.aspx.
public partial class PersonalOffice_MailList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.GridView gridviewMail;
    protected global::System.Web.UI.WebControls.Label lblNoData;
}
