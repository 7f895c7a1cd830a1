// Fields of the controls declared in NoticeView.aspx.
public partial class Administrative_NoticeView
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblNoticeViewTitle;
    protected global::System.Web.UI.WebControls.Label lblPostedBy;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblNoticeContent;
}
