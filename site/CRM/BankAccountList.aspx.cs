/*
 * Shows the bank accounts of the parent record named by the pid query string in a grid, or a
 * no-data panel when the lookup finds none. On first load Page_Load reads the session language and
 * sets the localized texts. It then runs ProcessBankAccountsFind with a filter built from pid, and
 * only when rows come back calls GridViewInit to add columns before binding. The pid is kept in
 * hidParentID so the new-account button can pass it on after a postback, and RowDataBound makes
 * each bound row clickable using its BankAccountID data key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class CRM_BankAccountList : System.Web.UI.Page
{
    /// <summary>
    /// Holds the pid from the first request so btnNewBankAccount_Click can still read it on a
    /// postback, since Page_Load copies it from the query string only on the first load.
    /// </summary>
    protected HiddenField hidParentID;
    protected GridView gridviewBankAccount;
    protected Label lblDataNotFound;
    protected HtmlGenericControl divNodata;
    protected Button btnNewBankAccount;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //支持多语言
            int Language;
            // Any failure reading the language falls back to language 3, such as a missing session
            // entry or a value that does not parse as an Int16.
            try
            {
                Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = 3;
            };
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            lblDataNotFound.Text = UIMsg.get(Language, "common.message.NoDataFound");
            btnNewBankAccount.Text = UIMsg.get(Language, "common.CRM.NewBankAccount");

            //定义数据并绑定
            if (!string.IsNullOrEmpty(Request.QueryString["pid"]))
            {
                hidParentID.Value = Request.QueryString["pid"];

                BankAccount IBankAccount = new BankAccount();
                // The search filter is AccountStatus 0 under the given parent, with
                // EnablePrivateAccount switched on for the find.
                IBankAccount.AccountStatus = 0;
                IBankAccount.ParentID = hidParentID.Value;

                ProcessBankAccountsFind PPF = new ProcessBankAccountsFind();
                PPF.BankAccount = IBankAccount;
                PPF.EnablePrivateAccount = true;

                PPF.Invoke();

                if (PPF.IsFound)
                {
                    divNodata.Visible = false;
                    

                    // Columns are added only on this path, so a request with no results defines no
                    // grid columns.
                    GridViewInit(UIMsg, Language);

                    gridviewBankAccount.DataSource = PPF.ResultSet;
                    // DataKeyNames must be set before DataBind, because RowDataBound reads
                    // DataKeys for each row as it is bound.
                    gridviewBankAccount.DataKeyNames = new string[] { "BankAccountID" };
                    gridviewBankAccount.DataBind();
                }
                else
                {
                    // Binding with no data source leaves the grid empty, so RowDataBound meets no
                    // data rows on this path.
                    gridviewBankAccount.DataBind();
                    divNodata.Visible = true;
                }
            }
            else
            {
                // Without a pid there is nothing for the new-account redirect to pass on, so the
                // button is hidden and no grid is bound.
                btnNewBankAccount.Visible = false;
            }
        }
    }


    /// <summary>
    /// Builds the five grid columns in display order: account number, deposit bank, customer name,
    /// currency and status. Each header text comes from UIMessageManager in the given language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
       //银行账号
        BoundField bfAccountNumber = new BoundField();
        bfAccountNumber.HeaderText =uiMsg.get(lang, "common.CRM.CardAccountNo");
        bfAccountNumber.DataField = "AccountNumber";

        //银行名称
        BoundField bfDepositBank = new BoundField();
        bfDepositBank.HeaderText =uiMsg.get(lang, "common.administration.DepositBank");
        bfDepositBank.DataField = "DepositBank";

        //户主姓名
        BoundField bfCustomerName = new BoundField();
        bfCustomerName.HeaderText =uiMsg.get(lang, "common.CRM.CustomerName");
        bfCustomerName.DataField = "CustomerName";

        //账户币种
        BoundField bfCurrency = new BoundField();
        bfCurrency.HeaderText = uiMsg.get(lang, "common.CRM.Currency");
        // The currency text is bound from the field matching the language number, e.g. lang 3
        // binds DataValue3; a language outside 1 to 5 leaves DataField unset.
        switch (lang)
        {
            case 1:
                bfCurrency.DataField = "DataValue1";
                break;
            case 2:
                bfCurrency.DataField = "DataValue2";
                break;
            case 3:
                bfCurrency.DataField = "DataValue3";
                break;
            case 4:
                bfCurrency.DataField = "DataValue4";
                break;
            case 5:
                bfCurrency.DataField = "DataValue5";
                break;
        }

        //账号状态
        TemplateField tfStatus = new TemplateField();
        tfStatus.HeaderText = uiMsg.get(lang, "common.CRM.AccountStatus");
        // Status is rendered through GridViewItemTemplate, given the AccountStatus field name and
        // the language, rather than bound as raw text.
        tfStatus.ItemTemplate = new GridViewItemTemplate("AccountStatus", lang);

       

        gridviewBankAccount.Columns.Add(bfAccountNumber);
        gridviewBankAccount.Columns.Add(bfDepositBank);
        gridviewBankAccount.Columns.Add(bfCustomerName);
        gridviewBankAccount.Columns.Add(bfCurrency);
        gridviewBankAccount.Columns.Add(tfStatus);
    }

    protected void gridviewBankAccount_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On hover the row's current background color is saved in the script variable c, and
            // mouseout restores it from there.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls the client-side BankAccountEdit with that row's BankAccountID,
            // looked up in DataKeys by row index.
            e.Row.Attributes.Add("onclick","javascript:BankAccountEdit('" + gridviewBankAccount.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    protected void btnNewBankAccount_Click(object sender, EventArgs e)
    {
        // Opens BankAccountEdit2.aspx for a new account under the same parent, using the pid kept
        // in hidParentID.
        Response.Redirect("BankAccountEdit2.aspx?pid=" + hidParentID.Value);
    }
}
