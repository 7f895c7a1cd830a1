// Fields of the controls that DepartmentDetails.aspx declares.
public partial class Administration_DepartmentDetails
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblDepartmentInfo;
    protected global::System.Web.UI.WebControls.Label lblSortNumber;
    protected global::System.Web.UI.WebControls.TextBox txtSortNumber;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrSortNumber;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeSortNumber;
    protected global::System.Web.UI.WebControls.RangeValidator valgSortNumber;
    protected global::System.Web.UI.WebControls.Label lblDepartmentName;
    protected global::System.Web.UI.WebControls.TextBox txtDepartmentName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrDepartmentName;
    protected global::System.Web.UI.WebControls.CustomValidator valxDepartmentName;
    protected global::System.Web.UI.WebControls.TextBox txtDepartmentID;
    protected global::System.Web.UI.WebControls.Label lblParentDepartment;
    protected global::System.Web.UI.WebControls.DropDownList DropParentDepartment;
    protected global::System.Web.UI.WebControls.CustomValidator valxParentDepartment;
    protected global::System.Web.UI.WebControls.Label lblRemarks;
    protected global::System.Web.UI.WebControls.TextBox txtRemarks;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator valeRemark;
    protected global::System.Web.UI.WebControls.CustomValidator valxChildDepartment;
    protected global::System.Web.UI.WebControls.Button btnSaveModify;
    protected global::System.Web.UI.WebControls.Button btnNewSubordinateDepartment;
    protected global::System.Web.UI.WebControls.Button btnDeleteDepartment;
}
