// Fields of the controls declared in NoticeList.aspx.
public partial class Administrative_NoticeList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox txtNoticeID;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblNewNotice;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpNoticeList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblNoticeType;
    protected global::System.Web.UI.WebControls.DropDownList dropNoticeType;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewNotice;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpNoticeInfo;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
