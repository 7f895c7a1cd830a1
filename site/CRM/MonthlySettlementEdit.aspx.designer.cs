// Fields of the controls that MonthlySettlementEdit.aspx declares.
public partial class CRM_MonthlySettlementEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblMonthlySettlementEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMonthlySettlementID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    protected global::System.Web.UI.WebControls.Label lblMonth;
    protected global::System.Web.UI.WebControls.TextBox txtMonth;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblCheckResult;
    protected global::System.Web.UI.WebControls.Label lblCheckResultValue;
    protected global::System.Web.UI.WebControls.Button btnMonthlySettlement;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAntimonthlySettlement;
    protected global::System.Web.UI.WebControls.Button btnAntimonthlySettlementTrue;
}
