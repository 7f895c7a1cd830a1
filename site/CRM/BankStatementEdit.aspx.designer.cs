// Fields of the controls that BankStatementEdit.aspx declares.
public partial class CRM_BankStatementEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblBankStatementEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidBankStatementID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblBankAccount;
    protected global::System.Web.UI.WebControls.Label lblBankAccountValue;
    protected global::System.Web.UI.WebControls.Label lblOtherSide;
    protected global::System.Web.UI.WebControls.Label lblOtherSideValue;
    protected global::System.Web.UI.WebControls.Label lblBusinessTime;
    protected global::System.Web.UI.WebControls.Label lblBusinessTimeValue;
    protected global::System.Web.UI.WebControls.Label lblBusinessType;
    protected global::System.Web.UI.WebControls.Label lblBusinessTypeValue;
    protected global::System.Web.UI.WebControls.Label lblDocumentNo;
    protected global::System.Web.UI.WebControls.HyperLink aDocumentNo;
    protected global::System.Web.UI.WebControls.Label lblAccountAmount;
    protected global::System.Web.UI.WebControls.Label lblAccountAmountValue;
    protected global::System.Web.UI.WebControls.Label lblRevenueAmount;
    protected global::System.Web.UI.WebControls.Label lblRevenueAmountValue;
    protected global::System.Web.UI.WebControls.Label lblExpenditureAmount;
    protected global::System.Web.UI.WebControls.Label lblExpenditureAmountValue;
    protected global::System.Web.UI.WebControls.Label lblCurrency;
    protected global::System.Web.UI.WebControls.Label lblCurrencyValue;
    protected global::System.Web.UI.WebControls.Label lblBankStatementStatus;
    protected global::System.Web.UI.WebControls.Label lblBankStatementStatusValue;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblRevoker;
    protected global::System.Web.UI.WebControls.Label lblRevokerValue;
}
