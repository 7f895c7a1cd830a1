using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_BankStatementEdit : System.Web.UI.Page
{
    protected void Page_PreInit(Object sender, EventArgs e)
    {
        loginCtrl.CSPID = loginUser.CSPID;
        loginCtrl.UserID = loginUser.UserID;
    }
    private void Page_Load(object sender, EventArgs e)
    {
        lblBankStatementEditTitle.Text = PageTitleDic.GetTitle("CRM", "BankStatementEdit");
        jscontrol.TitleContrl = hidTitle;
        jscontrol.MessageContrl = hidMessage;
        jscontrol.YesContrl = hidYes;
        jscontrol.NoContrl = hidNo;
        // Fill the labels only on the first request. On postbacks they keep their text through
        // view state.
        if (!Page.IsPostBack)
        {
            LoadObjInfo();
        }
        
    }
    /// <summary>
    /// 载入对象信息
    /// </summary>
    private void LoadObjInfo()
    {
        FenlaNor.BusinessLogic.CRM.BankStatementCll bankstatementobj = new FenlaNor.BusinessLogic.CRM.BankStatementCll();
        // The ID from the query string is kept in a hidden field on the page.
        if (Request.QueryString["BankStatementID"] == null) return;
        hidBankStatementID.Value = Request.QueryString["BankStatementID"];
        FenlaNor.Model.BankStatementEntity entity = bankstatementobj.LoadbankstatementByID(loginUser.CSPID, hidBankStatementID.Value);

        if (entity != null)
        {
            // Label renders Text as raw HTML, so stored values are HtmlEncoded. An empty value
            // becomes "&nbsp;" so the table cell does not collapse.
            lblBankAccountValue.Text = entity.BankAccount == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.BankAccount);
            lblOtherSideValue.Text= entity.OtherSide == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.OtherSide);
            lblBusinessTimeValue.Text = entity.BusinessTime == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.BusinessTime);
            lblBusinessTypeValue.Text = entity.BusinessType == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.BusinessType);
            aDocumentNo.Text = entity.DocumentNo == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.DocumentNo);
            // UrlEncode is applied twice, so quotes are still %22 after the browser decodes the
            // javascript: URL and the number stays inside the JavaScript string
            // literal. The link is set even when the number is empty.
            aDocumentNo.NavigateUrl = "javascript:OpenWindow(\"../Common/PageFile/Document.aspx?DocumentNo=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(entity.DocumentNo)) + "\", \"Document\", 1000, 618)";
            // Creator and revoker get no "&nbsp;" placeholder, so an empty name leaves the cell
            // blank.
            lblCreatorValue.Text = HttpUtility.HtmlEncode(EmployeeCll.GetEmplNameByEmplID(entity.Creator));
            lblRevokerValue.Text = HttpUtility.HtmlEncode(EmployeeCll.GetEmplNameByEmplID(entity.Revoker));

            lblAccountAmountValue.Text = entity.AccountAmount == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.AccountAmount);
            lblRevenueAmountValue.Text = entity.RevenueAmount == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.RevenueAmount);
            lblExpenditureAmountValue.Text = entity.ExpenditureAmount == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.ExpenditureAmount);
            lblCurrencyValue.Text = entity.Currency == "" ? "&nbsp;" : HttpUtility.HtmlEncode(entity.Currency);
            // Only "1" reads as unclaimed. Any other value, including empty or null, shows as
            // claimed.
            if (entity.BankStatementStatus == "1")
            {
                lblBankStatementStatusValue.Text = "未认领";
            }
            else
            {
                lblBankStatementStatusValue.Text = "已认领";
            }
        }

    }

}
