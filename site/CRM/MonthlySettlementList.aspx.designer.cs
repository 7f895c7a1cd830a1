// Fields of the controls that MonthlySettlementList.aspx declares and its code uses.
public partial class CRM_MonthlySettlementList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblMonthlySettlementListTitle;
    protected global::System.Web.UI.WebControls.Label lblQueryConditions;
    protected global::System.Web.UI.WebControls.Label lblMonth;
    protected global::System.Web.UI.WebControls.TextBox txtMonthFrom;
    protected global::System.Web.UI.WebControls.TextBox txtMonthTo;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.TextBox txtMonthlySettlementCreator;
    protected global::System.Web.UI.WebControls.Label lblCheckResult;
    protected global::System.Web.UI.WebControls.DropDownList cmbCheckResult;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnNew;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDateNotFound;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::System.Web.UI.WebControls.GridView sgvMonthlySettlementList;
}
