// Fields of the controls that FinancialStatement.aspx declares.
public partial class CRM_FinancialStatement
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
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpIncomeExpenditureReport;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.TextBox txtDate;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderDate;
    protected global::System.Web.UI.WebControls.Label lblStatisticsCycle;
    protected global::System.Web.UI.WebControls.DropDownList dropStatisticsCycle;
    protected global::System.Web.UI.WebControls.Label lblOurBankAccount;
    protected global::System.Web.UI.WebControls.DropDownList dropOurBankAccount;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnExport;
    protected global::System.Web.UI.WebControls.Label lblCompany;
    protected global::System.Web.UI.WebControls.Label lblCompanyValue;
    protected global::System.Web.UI.WebControls.Label lblStatisticsCycle1;
    protected global::System.Web.UI.WebControls.Label lblStatisticsCycle1Value;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControls;
    protected global::AjaxControlToolkit.TabPanel tpIncomeExpenditureDetails;
    protected global::AjaxControlToolkit.TabPanel tpProfit;
    protected global::System.Web.UI.DataVisualization.Charting.Chart ChartProfit;
    protected global::AjaxControlToolkit.TabPanel tpProfit2;
    protected global::System.Web.UI.DataVisualization.Charting.Chart ChartProfit2;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
