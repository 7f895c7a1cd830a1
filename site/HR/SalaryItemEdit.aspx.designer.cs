public partial class HR_SalaryItemEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemCode;
    protected global::System.Web.UI.WebControls.HiddenField hidSalaryItemID;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemCodeValue;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemType;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemTypeValue;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName1;
    protected global::System.Web.UI.WebControls.TextBox txtSalaryItemName1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSalaryItemName1;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName2;
    protected global::System.Web.UI.WebControls.TextBox txtSalaryItemName2;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSalaryItemName2;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName3;
    protected global::System.Web.UI.WebControls.TextBox txtSalaryItemName3;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSalaryItemName3;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName4;
    protected global::System.Web.UI.WebControls.TextBox txtSalaryItemName4;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSalaryItemName4;
    protected global::System.Web.UI.WebControls.Label lblSalaryItemName5;
    protected global::System.Web.UI.WebControls.TextBox txtSalaryItemName5;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSalaryItemName5;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
