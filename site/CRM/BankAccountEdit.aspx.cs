/*
 * Shows and saves one bank account record in an edit form, localized from the session language,
 * and enforces access from bit flags stored in the session. On first load Page_Load labels the
 * controls, fills the currency and status lists and then checks rights; a query-string id loads an
 * existing account through ProcessBankAccountFind, otherwise the form stays empty for a new one.
 * Hidden fields carry the record id, parent id and loaded account number across postbacks, where
 * btnSave_Click and btnDelete_Click read them. Both handlers re-check the revise right, write a
 * system log entry, and send the parent window back to BankAccountManagement.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;


public partial class CRM_BankAccountEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on postbacks the controls keep their values
        // from view state, and the hidden fields still hold the record identity.
        if (!IsPostBack)
        {
            #region get language from session
            int lang = 0;
            // If the session has no language or its value does not parse as a short, the page
            // falls back to Chinese rather than failing.
            try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (int)LanguageType.CHINESE; }
            #endregion

            #region UIMessageManager
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            #region out message
            // The localized delete-confirmation title, message and button texts are written into
            // hidden fields so they reach the client side with the page.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
            #endregion

            #region client side
            lblAccountNumber.Text = uiMsg.get(lang, "common.CRM.CardAccountNo") + uiMsg.get(lang, "common.label.Colon");
            lblDepositBank.Text = uiMsg.get(lang, "common.administration.DepositBank") + uiMsg.get(lang, "common.label.Colon");
            valrAccountNumber.ErrorMessage = uiMsg.get(lang, "common.message.CardAccountNumNeed");
            valrDepositBank.ErrorMessage = uiMsg.get(lang, "common.message.DepositBankNeed");
            lblCustomerName.Text = uiMsg.get(lang, "common.CRM.CustomerName") + uiMsg.get(lang, "common.label.Colon");
            lblCurrency.Text = uiMsg.get(lang, "common.CRM.Currency") + uiMsg.get(lang, "common.label.Colon");
            valrCustomerName.ErrorMessage = uiMsg.get(lang, "common.message.CustomerNameNeed");
            valxCurrency.ErrorMessage = uiMsg.get(lang, "common.message.CurrencyNeed");
            lblAccountStatus.Text = uiMsg.get(lang, "common.CRM.AccountStatus");
            valrAccountBalance.ErrorMessage = uiMsg.get(lang, "common.message.BeginningBalanceNeed");
            valxAccountBalance.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");
            // btnDeleteTrue starts hidden by an inline style, so it is never shown as a visible
            // button.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            // New accounts start with a balance of "0.0"; loading an existing account overwrites
            // this text further down.
            txtAccountBalance.Text = "0.0";
            chkCorporateAccount.Text = uiMsg.get(lang, "common.CRM.CorporateAccount");
            valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");
            #endregion

            #endregion

            #region function
            Functions.DropControlInitWithID(dropCurrency, (int)ListTextType.SYS_CURRENCY, lang);  //币种

            ListItem li;
            // Each status item's value is the integer of its AccountStatus member, which lets
            // btnSave_Click read it back with int.Parse. Normal is preselected for new accounts.
            li = new ListItem(uiMsg.get(lang, "common.label.Normal"), ((int)(AccountStatus.NORMAL)).ToString());
            li.Selected = true;
            dropAccountStatus.Items.Add(li);                        //账户状态，正常
            li = new ListItem(uiMsg.get(lang, "common.CRM.Sleep"), ((int)(AccountStatus.SLEEP)).ToString());
            dropAccountStatus.Items.Add(li);                        //账户状态，睡眠
            li = new ListItem(uiMsg.get(lang, "common.CRM.Freeze"), ((int)(AccountStatus.FREEZE)).ToString());
            dropAccountStatus.Items.Add(li);                        //账户状态，冻结
            li = new ListItem(uiMsg.get(lang, "common.CRM.LossReport"), ((int)(AccountStatus.LOSS_REPORT)).ToString());
            dropAccountStatus.Items.Add(li);                        
            li = new ListItem(uiMsg.get(lang, "common.CRM.Lock"), ((int)(AccountStatus.LOCK)).ToString());
            dropAccountStatus.Items.Add(li);
            li = new ListItem(uiMsg.get(lang, "common.CRM.CancelAccount"), ((int)(AccountStatus.CANACEL_ACCOUNT)).ToString());
            dropAccountStatus.Items.Add(li);
            li = new ListItem(uiMsg.get(lang, "common.CRM.FalseCancelAccount"), ((int)(AccountStatus.FALSECANCEL_ACCOUNT)).ToString());
            dropAccountStatus.Items.Add(li);
            li = new ListItem(uiMsg.get(lang, "common.CRM.Pledged"), ((int)(AccountStatus.PLEDGED)).ToString());
            dropAccountStatus.Items.Add(li);
            li = new ListItem(uiMsg.get(lang, "common.CRM.Sequestration"), ((int)(AccountStatus.SEQUESTRATION)).ToString());
            dropAccountStatus.Items.Add(li);
            li = new ListItem(uiMsg.get(lang, "common.CRM.LongSuspension"), ((int)(AccountStatus.LONG_SUSPENSION)).ToString());
            dropAccountStatus.Items.Add(li);
            #endregion

            #region button and label
            //検索権限(Search authority)
            if ((Session["CRRight"]!=null)&&(Session["CRRight2"]!=null))
            {
                // Access is denied only when neither right is present: the bit in CRRight and the
                // bit in CRRight2 must both be clear. Holding either one is enough to view the
                // form.
                if (((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) == 0) && ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0))
                {

                    lblBankAccountEditTitle.Text = uiMsg.get(lang, "common.message.AccessDeny");
                    lblBankAccountEditTitle.ForeColor = Color.Red;
                    btnSave.Visible = false;
                    btnDelete.Attributes.Add("style", "display:none");
                    dropAccountStatus.Enabled = false;
                    dropCurrency.Enabled = false;
                    chkCorporateAccount.Enabled = false;
                }
                else
                {
  

                    // No id in the query string means a new account, so hidBankAccountID stays
                    // empty and btnSave_Click later generates a fresh GUID.
                    if (string.IsNullOrEmpty(Request.QueryString["id"]))    //new
                    {
                        lblBankAccountEditTitle.Text = uiMsg.get(lang, "common.CRM.NewBankAccount");
                        lblAccountBalance.Text = uiMsg.get(lang, "common.CRM.BeginningBalance") + uiMsg.get(lang, "common.label.Colon");
                        btnDelete.Attributes.Add("style", "display:none");
                    }
                    else
                    {
                        // Keeping the id in a hidden field makes save and delete act on this
                        // record on postback.
                        hidBankAccountID.Value = Request.QueryString["id"];
                        lblBankAccountEditTitle.Text = uiMsg.get(lang, "common.CRM.BankAccountInfo");
                        lblAccountBalance.Text = uiMsg.get(lang, "common.CRM.AccountBalance") + uiMsg.get(lang, "common.label.Colon");

                        #region search backaccount info base on ID
                        BankAccount _sqlParameter = new BankAccount();
                        _sqlParameter.BankAccountID = hidBankAccountID.Value;
                        ProcessBankAccountFind _process = new ProcessBankAccountFind();
                        _process.BankAccount = _sqlParameter;
                        _process.Invoke();
                        #endregion

                        #region show
                        // When no record matches the id, DataNotPresent replaces the title with an
                        // error and hides Save. The edit fields stay blank.
                        if (_process.IsFound)
                        {
                            hidParentID.Value = _process.BankAccount.ParentID;
                            txtAccountNumber.Text = _process.BankAccount.AccountNumber;
                            // The loaded account number is kept apart from the editable text box,
                            // so the modify and delete log entries name the stored number even if
                            // the user changes the field.
                            hidAccountNumber.Value = _process.BankAccount.AccountNumber;
                            txtDepositBank.Text = _process.BankAccount.DepositBank;
                            txtCustomerName.Text = _process.BankAccount.CustomerName;
                            // FindByValue returns null for a value missing from the list; the
                            // default selection is then left untouched instead of being cleared.
                            li = dropCurrency.Items.FindByValue(_process.BankAccount.Currency);
                            if (li != null) { dropCurrency.ClearSelection(); li.Selected = true; }
                            txtAccountBalance.Text = _process.BankAccount.AccountBalance.ToString();
                            txtAccountBalance.BackColor = Color.LightGray;
                            // Existing balances are shown grey and marked readonly; this attribute
                            // only affects the browser, and the posted text is still parsed on
                            // save.
                            txtAccountBalance.Attributes.Add("readonly", "true");
                            li = dropAccountStatus.Items.FindByValue(_process.BankAccount.AccountStatus.ToString());
                            if (li != null) { dropAccountStatus.ClearSelection(); li.Selected = true; }
                            txtRemark.Text = _process.BankAccount.Remark;
                            lblCreator.Text = uiMsg.get(lang, "common.workflow.Creator") + uiMsg.get(lang, "common.label.Colon");
                            lblCreatorValue.Text = _process.BankAccount.Creator + " " + _process.BankAccount.CreateTime.ToString();
                            // The last-modifier line appears only when the two timestamps differ.
                            // btnSave_Click gives both the same value, so this line needs
                            // timestamps that differ in the stored record.
                            if (_process.BankAccount.CreateTime != _process.BankAccount.ModifyTime)
                            {
                                lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier") + uiMsg.get(lang, "common.label.Colon");
                                lblModifierValue.Text = _process.BankAccount.Modifier + " " + _process.BankAccount.ModifyTime.ToString();
                            }
                            chkCorporateAccount.Checked = _process.BankAccount.CorporateAccount;
                        }
                        else
                        {
                            DataNotPresent(uiMsg, lang);
                        }
                        #endregion
                    }
                    //修改权限(Revise authority)
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) == 0)
                    {
                        // Users who may view but lack the revise bit in CRRight get a read-only
                        // page: Save is hidden, Delete is hidden by style, and the lists and
                        // checkbox are disabled. This applies to new and existing records alike.
                        btnSave.Visible = false;
                        btnDelete.Attributes.Add("style", "display:none");
                        dropAccountStatus.Enabled = false;
                        dropCurrency.Enabled = false;
                        chkCorporateAccount.Enabled = false;
                    }
                }
            }
            else
            {
                // Without both right values in the session, only the buttons are hidden; the title
                // and fields keep their defaults.
                btnSave.Visible = false;
                btnDelete.Attributes.Add("style", "display:none");
            }
            #endregion
        }
    }

    #region read fail
    /// <summary>
    /// label for message and hide button save
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblBankAccountEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblBankAccountEditTitle.ForeColor = Color.Red;
        btnSave.Visible = false;
    }

    /// <summary>
    /// whether the current user holds the revise authority
    /// </summary>
    private bool HasReviseRight()
    {
        // A missing CRRight gives false before any parse is tried. Save and delete call this on
        // every postback, so the server does not rely on buttons hidden during Page_Load.
        return Session["CRRight"] != null && (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) != 0;
    }
    #endregion

    #region page valid
    protected void IsCurrencyFound(object sender, ServerValidateEventArgs e)
    {
        // An empty selected value, for example when the currency list has no selection, fails
        // validation.
        e.IsValid = string.IsNullOrEmpty(dropCurrency.SelectedValue) ? false : true;
    }

    protected void CheckAccountBalance(object sender, ServerValidateEventArgs e)
    {
        // Empty text passes this check; only non-empty text that decimal.Parse rejects fails it,
        // so "12.5" passes and "abc" fails.
        if (!string.IsNullOrEmpty(txtAccountBalance.Text))
        {
            try
            {
                decimal.Parse(txtAccountBalance.Text);
                e.IsValid = true;
            }
            catch
            {
                e.IsValid = false;
            }
        }
        else { e.IsValid = true; }
    }
    #endregion

    #region click save
    /// <summary>
    /// save
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Page.IsValid reflects the validators, including IsCurrencyFound and CheckAccountBalance,
        // and the revise right is required as well, so nothing is saved or logged unless both
        // pass.
        if (Page.IsValid && HasReviseRight())
        {
            #region log
            SystemLogManager _systemLog = SystemLogManager.getInstance();
            #endregion

            #region sql parameter
            BankAccount _sqlParameter = new BankAccount();
            if (string.IsNullOrEmpty(hidBankAccountID.Value))
            {
                // An empty hidden id means the record is new: a new GUID becomes its key and the
                // log cites the typed account number.
                _sqlParameter.BankAccountID = Guid.NewGuid().ToString();
                _systemLog.AddLog("BANKACCOUNT_ACTION", "User " + Session["oaUserCode"].ToString() + " create bank account " + txtAccountNumber.Text + ".", Session["oaUserID"].ToString());
            }
            else
            {
                _sqlParameter.BankAccountID = hidBankAccountID.Value;
                _systemLog.AddLog("BANKACCOUNT_ACTION", "User " + Session["oaUserCode"].ToString() + " modify bank account " + hidAccountNumber.Value + ".", Session["oaUserID"].ToString());
            }
            // Without a loaded parent id, a fixed GUID string is stored as ParentID.
            if (string.IsNullOrEmpty(hidParentID.Value)) { _sqlParameter.ParentID = "00000000-0000-0000-0000-000000000000"; }
            else { _sqlParameter.ParentID = hidParentID.Value; }
            _sqlParameter.AccountNumber = txtAccountNumber.Text.Trim();
            _sqlParameter.DepositBank = txtDepositBank.Text.Trim();
            _sqlParameter.CustomerName = txtCustomerName.Text.Trim();
            _sqlParameter.Currency = dropCurrency.SelectedValue;
            // Trimmed text is parsed here, so the balance text has to be a valid decimal at this
            // point.
            _sqlParameter.AccountBalance = decimal.Parse(txtAccountBalance.Text.Trim());
            _sqlParameter.AccountStatus = int.Parse(dropAccountStatus.SelectedValue);
            _sqlParameter.Remark = txtRemark.Text;
            // Creator, Modifier and both timestamps are filled from the current user and one
            // DateTime.Now reading, for new and edited records alike.
            _sqlParameter.Creator = Session["oaUserID"].ToString();
            _sqlParameter.CreateTime = DateTime.Now;
            _sqlParameter.Modifier = Session["oaUserID"].ToString();
            _sqlParameter.ModifyTime = _sqlParameter.CreateTime;
            _sqlParameter.CorporateAccount = chkCorporateAccount.Checked;
            #endregion

            #region process
            // The same modify process receives both new and existing records; only the id chosen
            // above tells them apart.
            ProcessBankAccountModify _process = new ProcessBankAccountModify();
            _process.BankAccount = _sqlParameter;
            _process.Invoke();
            #endregion

            // A script is written into the response that sends the parent window to the management
            // list, leaving this page.
            Response.Write("<script language='javascript'>parent.location.href='BankAccountManagement.aspx'</script>");
        }
    }
    #endregion

    #region click delete
    /// <summary>
    /// btnDelete_Click
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Delete needs a loaded record id and the revise right; otherwise the click does nothing
        // and no redirect is written.
        if (!string.IsNullOrEmpty(hidBankAccountID.Value) && HasReviseRight())
        {
            // Any exception from the removal is swallowed. Because the log call follows Invoke
            // inside the try, a failed removal writes no log entry, yet the redirect below still
            // runs.
            try
            {
                #region sql parameter
                BankAccount _sqlParameter = new BankAccount();
                _sqlParameter.BankAccountID = hidBankAccountID.Value;
                #endregion

                #region process
                ProcessBankAccountRemove _process = new ProcessBankAccountRemove();
                _process.BankAccount = _sqlParameter;
                _process.Invoke();
                SystemLogManager _systemLog = SystemLogManager.getInstance();
                _systemLog.AddLog("BANKACCOUNT_ACTION", "User " + Session["oaUserCode"].ToString() + " delete bank account " + hidAccountNumber.Value + ".", Session["oaUserID"].ToString());
                #endregion
            }
            catch { }
            Response.Write("<script language='javascript'>parent.location.href='BankAccountManagement.aspx'</script>");
        }
    }
    #endregion
}
