// Fields of the controls declared in NoticeEdit.aspx.
public partial class Administrative_NoticeEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblNoticeEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidNoticeID;
    protected global::System.Web.UI.WebControls.HiddenField hidAuditStatus;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblNoticeTitle;
    protected global::System.Web.UI.WebControls.TextBox txtNoticeTitle;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrNoticeTitle;
    protected global::System.Web.UI.WebControls.Label lblNoticeType;
    protected global::System.Web.UI.WebControls.DropDownList dropNoticeType;
    protected global::System.Web.UI.WebControls.CustomValidator valcNoticeType;
    protected global::System.Web.UI.WebControls.Label lblNoticeContents;
    protected global::System.Web.UI.WebControls.TextBox txtNoticeContents;
    protected global::AjaxControlToolkit.HtmlEditorExtender HtmlEditorExtender1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrNoticeContents;
    protected global::System.Web.UI.WebControls.CheckBox chkIsImportant;
    protected global::System.Web.UI.WebControls.CheckBox chkIsSticky;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnAudit;
    protected global::System.Web.UI.WebControls.Button btnWithdraw;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
