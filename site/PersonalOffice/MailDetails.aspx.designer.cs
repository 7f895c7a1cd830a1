// Fields of the controls that the compiled page class ASP.personaloffice_maildetails_aspx builds and
// assigns; the page uses session state, as its generated class would declare. Its markup, which held
// the page's script (the body's onload calls findattachment()), is a blank resource, so the module's
// script is registered here.
public partial class PersonalOffice_MailDetails : System.Web.SessionState.IRequiresSessionState
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(PersonalOffice_MailDetails), "personaloffice", ResolveUrl("~/Scripts/personaloffice.js"));
    }

    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnRestore;
    protected global::System.Web.UI.WebControls.Button btnCompletelyDelete;
    protected global::System.Web.UI.WebControls.Button btnCompletelyDeleteTrue;
    protected global::System.Web.UI.WebControls.Button btnReply;
    protected global::System.Web.UI.WebControls.Button btnForwarding;
    protected global::System.Web.UI.WebControls.TextBox hidMailID;
    protected global::System.Web.UI.WebControls.TextBox hidYearMonth;
    protected global::System.Web.UI.WebControls.Image imgEndUser;
    protected global::System.Web.UI.WebControls.Label lblEndUserName;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblFrom;
    protected global::System.Web.UI.WebControls.Label lblFromValue;
    protected global::System.Web.UI.WebControls.Label lblTo;
    protected global::System.Web.UI.WebControls.Label lblToValue;
    protected global::System.Web.UI.WebControls.Label lblCc;
    protected global::System.Web.UI.WebControls.Label lblCcValue;
    protected global::System.Web.UI.WebControls.Label lblTime;
    protected global::System.Web.UI.WebControls.Label lblTimeValue;
    protected global::System.Web.UI.WebControls.Label lblContent;
    protected global::System.Web.UI.WebControls.Label lblAttachment;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAttachment;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    protected global::System.Web.UI.WebControls.Label lblMessageBoxHeader;
    protected global::System.Web.UI.WebControls.Label lblMesssageBoxContent;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl message_box;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
