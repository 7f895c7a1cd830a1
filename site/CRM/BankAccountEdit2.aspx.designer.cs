// Fields of the controls that BankAccountEdit2.aspx declares.
public partial class CRM_BankAccountEdit2
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblBankAccountEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidBankAccountID;
    protected global::System.Web.UI.WebControls.HiddenField hidParentID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblAccountNumber;
    protected global::System.Web.UI.WebControls.TextBox txtAccountNumber;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrAccountNumber;
    protected global::System.Web.UI.WebControls.Label lblDepositBank;
    protected global::System.Web.UI.WebControls.TextBox txtDepositBank;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrDepositBank;
    protected global::System.Web.UI.WebControls.Label lblCustomerName;
    protected global::System.Web.UI.WebControls.TextBox txtCustomerName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrCustomerName;
    protected global::System.Web.UI.WebControls.Label lblCurrency;
    protected global::System.Web.UI.WebControls.DropDownList dropCurrency;
    protected global::System.Web.UI.WebControls.CustomValidator valxCurrency;
    protected global::System.Web.UI.WebControls.CheckBox chkCorporateAccount;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
