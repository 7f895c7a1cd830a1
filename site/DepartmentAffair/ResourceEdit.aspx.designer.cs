// Fields of the controls declared in ResourceEdit.aspx.
public partial class DepartmentAffair_ResourceEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblResourceEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidResourceID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblResourceCode;
    protected global::System.Web.UI.WebControls.TextBox txtResourceCode;
    protected global::System.Web.UI.WebControls.Label lblResourceName;
    protected global::System.Web.UI.WebControls.TextBox txtResourceName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrResourceCode;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrResourceName;
    protected global::System.Web.UI.WebControls.Label lblDepartment;
    protected global::System.Web.UI.WebControls.DropDownList dropDepartment;
    protected global::System.Web.UI.WebControls.Label lblResourceCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropResourceCategory;
    protected global::System.Web.UI.WebControls.CustomValidator valxResourceCategory;
    protected global::System.Web.UI.WebControls.Label lblUseSituation;
    protected global::System.Web.UI.WebControls.DropDownList dropUseSituation;
    protected global::System.Web.UI.WebControls.Label lblBeLent;
    protected global::System.Web.UI.WebControls.Label lblBeLentValue;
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
    protected global::System.Web.UI.WebControls.Button btnBorrow;
    protected global::System.Web.UI.WebControls.Label lblRegistrationRecords;
    protected global::System.Web.UI.WebControls.GridView gridviewResourceRegistration;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
