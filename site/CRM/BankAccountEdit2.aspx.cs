/*
 * Creates or edits one bank account record that belongs to a parent id, then returns to
 * BankAccountList.aspx for that parent. On the first request Page_Load localizes every label from
 * the session language. It then either prepares an empty form or loads the stored account and
 * fills the fields. hidBankAccountID and hidParentID keep the record and parent ids across
 * postbacks, and the save, return and delete handlers all read them. Saving builds a complete
 * BankAccount and hands it to ProcessBankAccountModify, both for new records and for existing
 * ones.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;

public partial class CRM_BankAccountEdit2 : System.Web.UI.Page
{
    /// <summary>
    /// All setup happens only on the first request; on postbacks the controls keep their values and
    /// text through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 获取UI语言信息
            Int16 intCurLang;
            // A missing session value throws on ToString and a non-numeric one throws on Parse; in
            // both cases the catch falls back to language 3.
            try
            {
                intCurLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intCurLang = 3;
            }
            UIMessageManager uiMisc = UIMessageManager.getInstance();
            // These hidden fields carry the localized delete-confirmation title, message and
            // button texts to the client.
            hidTitle.Value = uiMisc.get(intCurLang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMisc.get(intCurLang, "common.message.DeleteWarning");
            hidYes.Value = uiMisc.get(intCurLang, "common.button.OK");
            hidNo.Value = uiMisc.get(intCurLang, "common.button.Cancel");
            lblAccountNumber.Text = uiMisc.get(intCurLang, "common.CRM.CardAccountNo") + uiMisc.get(intCurLang, "common.label.Colon");
            lblDepositBank.Text = uiMisc.get(intCurLang, "common.administration.DepositBank") + uiMisc.get(intCurLang, "common.label.Colon");
            valrAccountNumber.ErrorMessage = uiMisc.get(intCurLang, "common.message.CardAccountNumNeed");
            valrDepositBank.ErrorMessage = uiMisc.get(intCurLang, "common.message.DepositBankNeed");
            lblCustomerName.Text = uiMisc.get(intCurLang, "common.CRM.CustomerName") + uiMisc.get(intCurLang, "common.label.Colon");
            lblCurrency.Text = uiMisc.get(intCurLang, "common.CRM.Currency") + uiMisc.get(intCurLang, "common.label.Colon");
            valrCustomerName.ErrorMessage = uiMisc.get(intCurLang, "common.message.CustomerNameNeed");
            valxCurrency.ErrorMessage = uiMisc.get(intCurLang, "common.message.CurrencyNeed");
            lblRemark.Text = uiMisc.get(intCurLang, "common.administration.Remark") + uiMisc.get(intCurLang, "common.label.Colon");
            btnSave.Text = uiMisc.get(intCurLang, "common.button.Save");
            btnDelete.Value = uiMisc.get(intCurLang, "common.button.Delete");
            btnDeleteTrue.Attributes.Add("style", "display:none");
            btnReturn.Text = uiMisc.get(intCurLang, "common.button.Return");
            chkCorporateAccount.Text = uiMisc.get(intCurLang, "common.CRM.CorporateAccount");
            valeRemark.ErrorMessage = uiMisc.get(intCurLang, "common.message.MaxLength500");
            #endregion

            // 币种
            Functions.DropControlInitWithID(dropCurrency,15, intCurLang);
            ListItem defaultItem = new ListItem(uiMisc.get(intCurLang, "common.label.Normal"), 1.ToString());
            defaultItem.Selected = true;

            // No id in the query string means a new account is being created.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // 新增银行账号
                lblBankAccountEditTitle.Text = uiMisc.get(intCurLang, "common.CRM.NewBankAccount");
                // A new record has nothing to delete yet, so the delete button is hidden.
                btnDelete.Attributes.Add("style", "display:none");
                // Without a pid the new account would have no parent, so the page shows the
                // not-present message and no save button.
                if (string.IsNullOrEmpty(Request.QueryString["pid"]))
                {
                    DataNotPresent(uiMisc, intCurLang);
                }
                else
                {
                    hidParentID.Value = Request.QueryString["pid"];
                    // The pid is looked up as a staff id. If it matches a staff member, the
                    // account defaults to personal (unchecked); otherwise the parent is taken to
                    // be a non-staff owner and the box starts checked.
                    FenlaNor.Common.Staff staff = new FenlaNor.Common.Staff();
                    staff.StaffID = hidParentID.Value;
                    ProcessStaffFind findStaffProcess = new ProcessStaffFind();
                    findStaffProcess.Staff = staff;
                    findStaffProcess.Invoke();
                    if (findStaffProcess.IsFound)
                    {
                        chkCorporateAccount.Checked = false;
                    }
                    else
                    {
                        chkCorporateAccount.Checked = true;
                    }
                }
            } //if (string.IsNullOrEmpty(Request.QueryString["id"]))
            else
            {
                // Stored in a hidden field so that Save updates this record and Delete removes it
                // on later postbacks.
                hidBankAccountID.Value = Request.QueryString["id"];
                // 编辑银行账户信息
                lblBankAccountEditTitle.Text = uiMisc.get(intCurLang, "common.CRM.BankAccountInfo");
                // 查找银行账号
                FenlaNor.Common.BankAccount ba = new FenlaNor.Common.BankAccount();
                ba.BankAccountID = hidBankAccountID.Value;

                ProcessBankAccountFind findBAProcess = new ProcessBankAccountFind();
                findBAProcess.BankAccount = ba;
                findBAProcess.Invoke();
                if (findBAProcess.IsFound)
                {
                    // The parent id comes from the stored record, not the query string, so Save
                    // and Return go back to the owner's list.
                    hidParentID.Value = findBAProcess.BankAccount.ParentID;
                    txtAccountNumber.Text = findBAProcess.BankAccount.AccountNumber;
                    txtDepositBank.Text = findBAProcess.BankAccount.DepositBank;
                    txtCustomerName.Text = findBAProcess.BankAccount.CustomerName;
                    // If the stored currency is not one of the options, FindByValue returns null
                    // and the dropdown keeps the selection made by its initialization.
                    defaultItem = dropCurrency.Items.FindByValue(findBAProcess.BankAccount.Currency);
                    if (defaultItem != null)
                    {
                        dropCurrency.ClearSelection();
                        defaultItem.Selected = true;
                    }
                    txtRemark.Text = findBAProcess.BankAccount.Remark;

                    lblCreator.Text = uiMisc.get(intCurLang, "common.workflow.Creator") + uiMisc.get(intCurLang, "common.label.Colon");
                    lblCreatorValue.Text = findBAProcess.BankAccount.Creator + " " + findBAProcess.BankAccount.CreateTime.ToString();
                    // The last-modifier line is filled only when the two timestamps differ.
                    if (findBAProcess.BankAccount.CreateTime != findBAProcess.BankAccount.ModifyTime)
                    {
                        lblModifier.Text = uiMisc.get(intCurLang, "common.label.LastModifier") + uiMisc.get(intCurLang, "common.label.Colon");
                        lblModifierValue.Text = findBAProcess.BankAccount.Modifier + " " + findBAProcess.BankAccount.ModifyTime.ToString();
                    }

                    chkCorporateAccount.Checked = findBAProcess.BankAccount.CorporateAccount;
                }
                else
                {
                    DataNotPresent(uiMisc, intCurLang);
                }
            }//else
        } //if (!IsPostBack)

    }//protected void Page_Load(object sender, EventArgs e)

    #region 验证控件

    // 判断 币种是不是发现  20071019
    protected void IsCurrencyFound(Object sender, ServerValidateEventArgs e)
    {
        // Fails when the currency dropdown has no selection or its selected value is empty.
        e.IsValid = !string.IsNullOrEmpty(dropCurrency.SelectedValue);
    }

    #endregion

    #region 保存数据

    /// <summary>
    /// Replaces the title with a red not-present message and hides Save and Return, so nothing can
    /// be saved for a missing record or parent.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblBankAccountEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblBankAccountEditTitle.ForeColor = System.Drawing.Color.Red;
        btnSave.Visible = false;
        btnReturn.Visible = false;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers all validators on the page, including the IsCurrencyFound check.
        if (IsValid)
        {
            FenlaNor.Common.BankAccount ba = new FenlaNor.Common.BankAccount();
            // An empty hidden id means a new record, so a fresh GUID string becomes its key. The
            // same modify process is then used for both insert and update.
            if (string.IsNullOrEmpty(hidBankAccountID.Value))
            {
                ba.BankAccountID = System.Guid.NewGuid().ToString();
            }
            else
            {
                ba.BankAccountID = hidBankAccountID.Value;
            }
            ba.ParentID = hidParentID.Value;
            ba.AccountNumber = txtAccountNumber.Text.Trim();
            ba.DepositBank = txtDepositBank.Text.Trim();
            ba.CustomerName = txtCustomerName.Text.Trim();
            ba.Currency = dropCurrency.SelectedValue;
            // Balance 0 and status 1 are written on every save, including edits of existing
            // accounts.
            ba.AccountBalance = 0;
            ba.AccountStatus = 1;
            ba.Remark = txtRemark.Text;

            // Requires oaUserID in the session; if it is missing, ToString throws before anything
            // is saved.
            ba.Creator = Session["oaUserID"].ToString();
            ba.CreateTime = DateTime.Now;
            ba.Modifier = Session["oaUserID"].ToString();
            // Both times get the same value, so the page later shows no modifier line for this
            // record.
            ba.ModifyTime = ba.CreateTime;

            ba.CorporateAccount = chkCorporateAccount.Checked;

            ProcessBankAccountModify bankAccountModifyProcess = new ProcessBankAccountModify();
            bankAccountModifyProcess.BankAccount = ba;
            bankAccountModifyProcess.Invoke();

            // The redirect ends the request and goes to the list for the same parent.
            Response.Redirect("BankAccountList.aspx?pid=" + hidParentID.Value);
        }
    }
    #endregion

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("BankAccountList.aspx?pid=" + hidParentID.Value);
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
         // Any exception from the removal is swallowed. The user is sent to the list either way,
         // and a failed delete is not reported.
         try
        {
            FenlaNor.Common.BankAccount bankAccount = new FenlaNor.Common.BankAccount();
            bankAccount.BankAccountID = hidBankAccountID.Value;
            ProcessBankAccountRemove removeBankAccountProcess = new ProcessBankAccountRemove();
            removeBankAccountProcess.BankAccount = bankAccount;
            removeBankAccountProcess.Invoke();
        }
        catch
        { }
       // When no account was loaded, hidParentID may be empty, and the list is then requested with
       // an empty pid.
       Response.Redirect("BankAccountList.aspx?pid=" + hidParentID.Value);
    }
}
