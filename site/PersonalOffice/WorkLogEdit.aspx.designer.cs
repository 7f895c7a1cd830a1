// The WorkLogEdit page (WorkLogInfo links WorkLogEdit.aspx?id=): its code is site/PersonalOffice/WorkLogEdit.aspx.cs.
// The controls are the ones the copy WorkLogEdit.2.aspx.cs builds for the same page.
public partial class PersonalOffice_WorkLogEdit
{
    protected global::System.Web.UI.WebControls.Label lblEditWorkLog;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtDate;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidWorkLogID;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrTitle;
    protected global::System.Web.UI.WebControls.Label lblContent;
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::AjaxControlToolkit.HtmlEditorExtender HtmlEditorExtender1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrContent;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
