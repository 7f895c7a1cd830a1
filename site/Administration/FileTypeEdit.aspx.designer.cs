// Fields of the controls that FileTypeEdit.aspx declares.
public partial class Administration_FileTypeEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Label lblFileExtension;
    protected global::System.Web.UI.WebControls.TextBox txtFileExtension;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFileExtension;
    protected global::System.Web.UI.WebControls.CustomValidator valxFileExtension;
    protected global::System.Web.UI.WebControls.CustomValidator valxFileExtensionRepeat;
    protected global::System.Web.UI.WebControls.HiddenField hidID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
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
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
}
