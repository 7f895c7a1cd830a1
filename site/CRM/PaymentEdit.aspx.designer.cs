// The page is served by its compiled class ASP.crm_paymentedit_aspx (site/ASP/PaymentEdit.aspx.cs);
// these are the control fields that class assigns, and the page uses session state.
public partial class CRM_PaymentEdit : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label lblPaymentEditTitle;
    protected global::System.Web.UI.WebControls.Label lblPaymentStatus;
    protected global::System.Web.UI.WebControls.HiddenField hidPaymentID;
    protected global::System.Web.UI.WebControls.HiddenField hidBankStatementID;
    protected global::System.Web.UI.WebControls.HiddenField hidCustomerID;
    protected global::System.Web.UI.WebControls.HiddenField hidStaffID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblPaymentNo;
    protected global::System.Web.UI.WebControls.TextBox txtPaymentNo;
    protected global::System.Web.UI.WebControls.Label lblPaymentDate;
    protected global::System.Web.UI.WebControls.TextBox txtPaymentDate;
    protected global::System.Web.UI.WebControls.CustomValidator valxPaymentDate;
    protected global::System.Web.UI.WebControls.Label lblAbstract;
    protected global::AjaxControlToolkit.ComboBox comboAbstract;
    protected global::System.Web.UI.WebControls.Label lblCustomerClassification;
    protected global::System.Web.UI.WebControls.DropDownList dropCustomerClassification;
    protected global::System.Web.UI.WebControls.Label lblAmount;
    protected global::System.Web.UI.WebControls.TextBox txtAmount;
    protected global::System.Web.UI.WebControls.Label lblOtherSide;
    protected global::System.Web.UI.WebControls.TextBox txtOtherSide;
    protected global::System.Web.UI.WebControls.Label lblSelect1;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkSelect1;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrAmount;
    protected global::System.Web.UI.WebControls.CustomValidator valxAmount;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrOtherSide;
    protected global::System.Web.UI.WebControls.Label lblExpenditureCategory;
    protected global::System.Web.UI.WebControls.DropDownList dropExpenditureCategory;
    protected global::System.Web.UI.WebControls.Label lblExpenditureSubcategory;
    protected global::System.Web.UI.WebControls.DropDownList dropExpenditureSubcategory;
    protected global::System.Web.UI.WebControls.Label lblOtherBankAccount;
    protected global::System.Web.UI.WebControls.DropDownList dropOtherBankAccount;
    protected global::System.Web.UI.WebControls.CustomValidator valxOtherBankAccount;
    protected global::System.Web.UI.WebControls.Label lblPaymentAccount;
    protected global::System.Web.UI.WebControls.DropDownList dropPaymentAccount;
    protected global::System.Web.UI.WebControls.CustomValidator valxPaymentAccount;
    protected global::System.Web.UI.WebControls.Label lblOriginalDocument;
    protected global::System.Web.UI.WebControls.DropDownList dropOriginalDocument;
    protected global::System.Web.UI.WebControls.Label lblRemarks;
    protected global::System.Web.UI.WebControls.TextBox txtRemarks;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblAudit;
    protected global::System.Web.UI.WebControls.Label lblAuditValue;
    protected global::System.Web.UI.WebControls.Label lblCashier;
    protected global::System.Web.UI.WebControls.Label lblCashierValue;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnSaveAsFinal;
    protected global::System.Web.UI.WebControls.Button btnRestoreToDraft;
    protected global::System.Web.UI.WebControls.Button btnAudit;
    protected global::System.Web.UI.WebControls.Button btnAntiaudit;
    protected global::System.Web.UI.WebControls.Button btnPayment;
    protected global::System.Web.UI.WebControls.Button btnRevocationPayment;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.WebControls.Button btnClose;
    protected global::System.Web.UI.WebControls.Label lblSearch;
    protected global::System.Web.UI.WebControls.Label lblCustomerList;
    protected global::System.Web.UI.WebControls.Label lblKeywords;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrKeywords;
    protected global::System.Web.UI.WebControls.GridView gridviewCustomer;
    protected global::System.Web.UI.WebControls.Label lblCustomerNotFound;
    protected global::System.Web.UI.WebControls.Label lblStaffList;
    protected global::System.Web.UI.WebControls.GridView gridviewStaff;
    protected global::System.Web.UI.WebControls.Label lblStaffNotFound;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Panel pnlCustomerList;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    // The compiled class's markup is a blank placeholder, so the finance script its controls call
    // (the picker's onOK, the delete confirmation) is registered here.
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(CRM_PaymentEdit), "finance", ResolveUrl("~/Scripts/finance.js"));
    }
}
