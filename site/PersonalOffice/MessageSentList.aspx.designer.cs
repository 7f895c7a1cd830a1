// Fields of the controls declared in MessageSentList.aspx.
public partial class PersonalOffice_MessageSentList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblMessageReceived;
    protected global::System.Web.UI.WebControls.Label lblMessageSent;
    protected global::System.Web.UI.WebControls.Label lblSendMessage;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.GridView gridviewMessageList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
