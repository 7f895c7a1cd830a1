/*
 * Code-behind for a bank account page that does all its work on the first, non-postback request.
 * It localizes the menu labels and tab headers, then loads the user's settings. The
 * private-account flag from those settings goes into the bank account search, and the results fill
 * a grid whose columns are built in code. Bit masks held in three session rights values then
 * decide which tabs and link tags stay visible. The same rights check shows the balance column and
 * makes rows clickable for editing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_BankAccountManagement : System.Web.UI.Page
{
    /// <summary>
    /// Declared by hand to match the control IDs in the markup; the numbered tag controls wrap the
    /// menu links that the permission block hides.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblBankAccount;
    protected System.Web.UI.WebControls.Label lblBankStatements;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag2;
    protected System.Web.UI.WebControls.Label lblReceiptCreate;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected System.Web.UI.WebControls.Label lblReceipList;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag4;
    protected System.Web.UI.WebControls.Label lblPaymentCreate;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected System.Web.UI.WebControls.Label lblPaymentList;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag6;
    protected System.Web.UI.WebControls.Label lblMonthlySettlement;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag7;
    protected System.Web.UI.WebControls.Label lblReport;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tag8;
    protected System.Web.UI.WebControls.GridView gridviewBankAccount;
    protected System.Web.UI.WebControls.Label lblDataNotFound;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected AjaxControlToolkit.TabPanel tpBankAccountList;
    protected AjaxControlToolkit.TabPanel tpBankAccountInfo;
    protected AjaxControlToolkit.TabPanel tpNewBankAccount;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request; postbacks leave labels, grid and
        // visibility as they were rendered.
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // A missing session value throws on ToString and non-numeric text throws in
                // short.Parse; the catch turns either case into language 3.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblBankAccount.Text = uiMsg.get(lang, "common.menu.BankAccount");
            tpBankAccountList.HeaderText = uiMsg.get(lang, "common.CRM.BankAccountList");
            tpBankAccountInfo.HeaderText = uiMsg.get(lang, "common.CRM.BankAccountInfo");
            tpNewBankAccount.HeaderText = uiMsg.get(lang, "common.CRM.NewBankAccount");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            lblBankStatements.Text = uiMsg.get(lang, "common.CRM.BankStatements");
            lblReceiptCreate.Text = uiMsg.get(lang, "common.CRM.ReceiptCreate");
            lblReceipList.Text = uiMsg.get(lang, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = uiMsg.get(lang, "common.CRM.CreatePayment");
            lblPaymentList.Text = uiMsg.get(lang, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = uiMsg.get(lang, "common.CRM.MonthlySettlement");
            lblReport.Text = uiMsg.get(lang, "common.label.Report");

            #region Get Setting

            Setting clsSetting = new Setting();
            clsSetting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind psfSerting = new ProcessSettingFind();
            psfSerting.Setting = clsSetting;
            psfSerting.GetValidSetting();

            #endregion Get Setting

            #region Check account list

            BankAccount clsBankAccount = new BankAccount();
            clsBankAccount.AccountStatus = 0;
            clsBankAccount.ParentID = "00000000-0000-0000-0000-000000000000";

            ProcessBankAccountsFind bankAccountFind = new ProcessBankAccountsFind();
            bankAccountFind.BankAccount = clsBankAccount;
            bankAccountFind.EnablePrivateAccount = psfSerting.Setting.EnablePrivateBankAccount;
            bankAccountFind.Invoke();
            // IsFound and ResultSet are only meaningful after Invoke has run.
            if (bankAccountFind.IsFound)
            {
                divNodata.Visible = false;

                // Columns are added before DataBind so the bind renders them; DataKeyNames must be
                // set too, since RowDataBound reads DataKeys for each row.
                GridViewInit(uiMsg, lang);
                gridviewBankAccount.DataSource = bankAccountFind.ResultSet;
                gridviewBankAccount.DataKeyNames = new string[] { "BankAccountID" };
                gridviewBankAccount.DataBind();
            }
            else
            {
                // No columns are added on this path, so the bind yields an empty grid and the
                // no-data block is shown instead.
                gridviewBankAccount.DataBind();
                divNodata.Visible = true;
            }

            #endregion Check account list

            #region permission

            // If any of the three rights values is missing from the session, every link tag is
            // hidden. The new-account tab is hidden in that case as well.
            if (Session["CRRight"] == null || Session["CRRight2"] == null || Session["RPRight"] == null)
            {
                tpNewBankAccount.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag5.Visible = false;
                tag6.Visible = false;
                tag7.Visible = false;
                tag8.Visible = false;
            }
            else
            {
                // Each mask is a base-2 string parsed with Convert.ToInt32; "…010" is 2, so the
                // new-account tab needs bit 1 of CRRight. For example, with CRRight = 2 this tab
                // stays visible, but tag2 (bit 0) and tag5 (bit 8, value 256) are hidden.
                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) == 0)
                    tpNewBankAccount.Visible = false;

                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
                    tag2.Visible = false;

                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                    tag3.Visible = false;

                // The 30-digit masks give bits 29, 28 and 27 of CRRight2. tag4 is hidden only when
                // all three are clear, so any one of them keeps it visible.
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    tag4.Visible = false;

                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
                    tag5.Visible = false;

                // Works the same way as tag4, using bits 8, 7 and 6 of CRRight (256, 128, 64).
                if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0
                    && (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0
                    && (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                    tag6.Visible = false;

                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                    tag7.Visible = false;

                // tag8 depends on RPRight and stays visible if bit 29 or bit 28 is set.
                if ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    tag8.Visible = false;
            }

            #endregion permission
        }
    }

    #region function

    /// <summary>
    /// Builds the grid columns in display order. The balance column is inserted before the status
    /// column only when the rights check passes, so the column count differs between users.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bankAccountNo = new BoundField();
        bankAccountNo.HeaderText = uiMsg.get(lang, "common.CRM.CardAccountNo");
        bankAccountNo.DataField = "AccountNumber";

        BoundField depositBank = new BoundField();
        depositBank.HeaderText = uiMsg.get(lang, "common.administration.DepositBank");
        depositBank.DataField = "DepositBank";

        BoundField customerName = new BoundField();
        customerName.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        customerName.DataField = "CustomerName";

        BoundField Currency = new BoundField();
        Currency.HeaderText = uiMsg.get(lang, "common.CRM.Currency");

        // Picks the currency text column that matches the language code. For any code other than 1
        // to 5, DataField keeps its default value.
        switch (lang)
        {
            case 1:
                Currency.DataField = "DataValue1";
                break;

            case 2:
                Currency.DataField = "DataValue2";
                break;

            case 3:
                Currency.DataField = "DataValue3";
                break;

            case 4:
                Currency.DataField = "DataValue4";
                break;

            case 5:
                Currency.DataField = "DataValue5";
                break;
        }

        BoundField accountBalance = new BoundField();
        accountBalance.HeaderText = uiMsg.get(lang, "common.CRM.AccountBalance");
        accountBalance.DataField = "AccountBalance";

        TemplateField accountStatus = new TemplateField();
        accountStatus.HeaderText = uiMsg.get(lang, "common.CRM.AccountStatus");
        // Status text comes from a custom template that receives the column name and the language,
        // not from a plain bound field.
        accountStatus.ItemTemplate = new GridViewItemTemplate("AccountStatus", lang);

        gridviewBankAccount.Columns.Add(bankAccountNo);
        gridviewBankAccount.Columns.Add(depositBank);
        gridviewBankAccount.Columns.Add(customerName);
        gridviewBankAccount.Columns.Add(Currency);

        if (Session["CRRight"] != null && Session["CRRight2"] != null)
            if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) != 0
                || (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) != 0)
                gridviewBankAccount.Columns.Add(accountBalance);

        gridviewBankAccount.Columns.Add(accountStatus);
    }

    /// <summary>
    /// Runs for each row during DataBind; header and footer rows are skipped by the row type check.
    /// </summary>
    protected void gridviewBankAccount_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background colour is kept in the page-level script variable c and
            // restored on mouseout, so only one hovered row is tracked at a time.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

            if (Session["CRRight"] != null && Session["CRRight2"] != null)
                if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) != 0
                    || (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) != 0)
                    e.Row.Attributes.Add(@"onclick", "javascript:BankAccountEdit('" + gridviewBankAccount.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    #endregion
}
