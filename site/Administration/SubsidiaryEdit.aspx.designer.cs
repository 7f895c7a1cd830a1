// Fields of the controls that SubsidiaryEdit.aspx declares.
public partial class Administration_SubsidiaryEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblCompanyTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidCompanyID;
    protected global::System.Web.UI.WebControls.HiddenField hidAddressID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblCompanyName;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
    protected global::System.Web.UI.WebControls.Label lblCompanyForeignName;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyForeignName;
    protected global::System.Web.UI.WebControls.Label lblAddressLine;
    protected global::System.Web.UI.WebControls.TextBox txtAddressLine;
    protected global::System.Web.UI.WebControls.Label lblForeignAddressLine;
    protected global::System.Web.UI.WebControls.TextBox txtForeignAddressLine;
    protected global::System.Web.UI.WebControls.Label lblCity;
    protected global::System.Web.UI.WebControls.TextBox txtCity;
    protected global::System.Web.UI.WebControls.Label lblState;
    protected global::System.Web.UI.WebControls.TextBox txtState;
    protected global::System.Web.UI.WebControls.Label lblCountry;
    protected global::System.Web.UI.WebControls.TextBox txtCountry;
    protected global::System.Web.UI.WebControls.Label lblPostalCode;
    protected global::System.Web.UI.WebControls.TextBox txtPostalCode;
    protected global::System.Web.UI.WebControls.Label lblPhone;
    protected global::System.Web.UI.WebControls.TextBox txtPhone;
    protected global::System.Web.UI.WebControls.Label lblFax;
    protected global::System.Web.UI.WebControls.TextBox txtFax;
    protected global::System.Web.UI.WebControls.Label lblTaxpayerID;
    protected global::System.Web.UI.WebControls.TextBox txtTaxpayerID;
    protected global::System.Web.UI.WebControls.Label lblDepositBank;
    protected global::System.Web.UI.WebControls.TextBox txtDepositBank;
    protected global::System.Web.UI.WebControls.Label lblAccountNumber;
    protected global::System.Web.UI.WebControls.TextBox txtAccountNumber;
    protected global::System.Web.UI.WebControls.Label lblWebsite;
    protected global::System.Web.UI.WebControls.TextBox txtWebsite;
    protected global::System.Web.UI.WebControls.Label lblEMail;
    protected global::System.Web.UI.WebControls.TextBox txtEMail;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrCompanyName;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeEMail;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
