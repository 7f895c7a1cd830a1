// Fields of the controls that PublicSettings.aspx declares.
public partial class Administration_PublicSettings
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblBasicInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblCustomAttribute;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblFileType;
    protected global::System.Web.UI.WebControls.Label lblPersonalSettings;
    protected global::System.Web.UI.WebControls.Label lblPublicSettings;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl frmCommon;
}
