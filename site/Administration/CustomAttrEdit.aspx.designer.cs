// Fields of the controls that CustomAttrEdit.aspx declares.
public partial class Administration_CustomAttrEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblSequece;
    protected global::System.Web.UI.WebControls.Label lblSequeceValue;
    protected global::System.Web.UI.WebControls.CheckBox chkEnable;
    protected global::System.Web.UI.WebControls.HiddenField hidID;
    protected global::System.Web.UI.WebControls.HiddenField hidModuleID;
    protected global::System.Web.UI.WebControls.Label lblDataValue1;
    protected global::System.Web.UI.WebControls.TextBox txtDataValue1;
    protected global::System.Web.UI.WebControls.Label lblDataValue2;
    protected global::System.Web.UI.WebControls.TextBox txtDataValue2;
    protected global::System.Web.UI.WebControls.Label lblDataValue3;
    protected global::System.Web.UI.WebControls.TextBox txtDataValue3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span3;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrDataValue3;
    protected global::System.Web.UI.WebControls.Label lblDataValue4;
    protected global::System.Web.UI.WebControls.TextBox txtDataValue4;
    protected global::System.Web.UI.WebControls.Label lblDataValue5;
    protected global::System.Web.UI.WebControls.TextBox txtDataValue5;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReturn;
}
