// Fields of the controls that FileTypeManagement.aspx declares.
public partial class Administration_FileTypeManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblBasicInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected global::System.Web.UI.WebControls.Label lblCustomAttribute;
    protected global::System.Web.UI.WebControls.Label lblFileType;
    protected global::System.Web.UI.WebControls.Label lblPersonalSettings;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.WebControls.Label lblPublicSettings;
    protected global::AjaxControlToolkit.TabContainer TabContainer1;
    protected global::AjaxControlToolkit.TabPanel tpFileTypeList;
    protected global::System.Web.UI.WebControls.GridView gridviewFileType;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
    protected global::AjaxControlToolkit.TabPanel tpFileTypeInfo;
    protected global::AjaxControlToolkit.TabPanel tpNewFileType;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
