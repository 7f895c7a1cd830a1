// Fields of the controls that MonthlySettlement.aspx declares.
public partial class CRM_MonthlySettlement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag6;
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
    protected global::AjaxControlToolkit.TabPanel tpMonthlySettlementRecord;
    protected global::AjaxControlToolkit.TabPanel tpMonthlySettlementInfo;
    protected global::AjaxControlToolkit.TabPanel tpConductMonthlySettlement;
    protected global::AjaxControlToolkit.TabPanel tpMonthlySettlementList;
    protected global::System.Web.UI.WebControls.GridView gridviewCommon;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
