// Fields of the controls that SalesOrderList.aspx declares.
public partial class CRM_SalesOrderList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.WebControls.Label lblBusinessEvents;
    protected global::System.Web.UI.WebControls.Label lblBusinessEventList;
    protected global::System.Web.UI.WebControls.Label lblCreatingSalesOrder;
    protected global::System.Web.UI.WebControls.Label lblSalesOrderList;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblOrderStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropOrderStatus;
    protected global::System.Web.UI.WebControls.Label lblShow;
    protected global::System.Web.UI.WebControls.DropDownList dropShow;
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
