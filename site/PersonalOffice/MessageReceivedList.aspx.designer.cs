// Fields of the controls declared in MessageReceivedList.aspx.
public partial class PersonalOffice_MessageReceivedList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblMessageReceived;
    protected global::System.Web.UI.WebControls.Label lblMessageSent;
    protected global::System.Web.UI.WebControls.Label lblSendMessage;
    protected global::System.Web.UI.WebControls.Button btnSetRead;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.CheckBox chkShowAll;
    protected global::System.Web.UI.WebControls.GridView gridviewMessageList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
