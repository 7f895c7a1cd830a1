// Fields of the controls that PaymentList.aspx declares.
public partial class CRM_PaymentList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag6;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag7;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag8;
    protected global::System.Web.UI.WebControls.Label lblBankAccount;
    protected global::System.Web.UI.WebControls.Label lblBankStatements;
    protected global::System.Web.UI.WebControls.Label lblReceiptCreate;
    protected global::System.Web.UI.WebControls.Label lblReceipList;
    protected global::System.Web.UI.WebControls.Label lblPaymentCreate;
    protected global::System.Web.UI.WebControls.Label lblPaymentList;
    protected global::System.Web.UI.WebControls.Label lblMonthlySettlement;
    protected global::System.Web.UI.WebControls.Label lblReport;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblExpenditureCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropExpenditureCategory;
    protected global::System.Web.UI.WebControls.Label lblOrderStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropOrderStatus;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtStartTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected global::System.Web.UI.WebControls.TextBox txtEndTime;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
