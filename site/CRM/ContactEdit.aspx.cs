/*
 * Adds, edits and deletes one CRM contact that belongs to a customer. On the first request
 * Page_Load localizes the labels and shows the custom attribute fields enabled for module 2. It
 * then loads the customer named by the customerid query value and, when an id value is present,
 * the contact itself. Last, it hides Save, Delete or the whole tab container according to bits in
 * the CRRight and CRRight2 session values. Contact, address, contact-information and customer ids
 * travel across the postback in hidden fields. The Save and Delete handlers re-check rights
 * through HasContactRight before writing, then redirect to CustomerSupplierEdit.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_ContactEdit : System.Web.UI.Page
{
    // Action when Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request; on postbacks the controls keep what was
        // set here through view state and posted values, which the click handlers rely on.
        if (!IsPostBack)
        {
            int iLanguageSerial;
            // Any failure (no session entry, or text that is not a short) falls back to language
            // serial 3.
            try { iLanguageSerial = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { iLanguageSerial = 3; }
            UIMessageManager uiMessageManager = UIMessageManager.getInstance();

            //set js value
            hidTitle.Value = uiMessageManager.get(iLanguageSerial, "common.label.DeleteConfirmation");
            // Together with hidTitle, these hidden fields hold the localized text for the
            // client-side delete confirmation; the server never reads them back.
            hidMessage.Value = uiMessageManager.get(iLanguageSerial, "common.message.DeleteWarning");
            hidYes.Value = uiMessageManager.get(iLanguageSerial, "common.button.OK");
            hidNo.Value = uiMessageManager.get(iLanguageSerial, "common.button.Cancel");

            //key names
            tpBasicInfo.HeaderText = uiMessageManager.get(iLanguageSerial, "common.administration.BasicInfo");
            lblContactName.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.ContactName");
            // Some labels get the separate colon text appended and others use the resource text
            // alone, so follow each label's pattern when adding fields.
            lblContactForeignName.Text = uiMessageManager.get(iLanguageSerial, "common.administration.ForeignName") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblBelongsTo.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.BelongsTo");
            lblGender.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Gender") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblDepartment.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Department") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblPosition.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.Position") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblOfficePhone.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.OfficePhone");
            lblFax.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Fax");
            lblMobileTelephone.Text = uiMessageManager.get(iLanguageSerial, "common.administration.MobileTelephone") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblEmail.Text = uiMessageManager.get(iLanguageSerial, "common.administration.EMail") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblIM.Text = uiMessageManager.get(iLanguageSerial, "common.administration.IM") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblRemark.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Remark") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");

            tpPersonalInfo.HeaderText = uiMessageManager.get(iLanguageSerial, "common.CRM.PersonalInfo");
            chkActive.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.Working");
            lblHomePhone.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.HomePhone");
            lblBirthday.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.Birthday") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            // readonly is set as an HTML attribute rather than TextBox.ReadOnly, so the browser
            // blocks typing but the posted value still reaches txtBirthday.Text in btnSave_Click.
            txtBirthday.Attributes.Add("readonly", "true");
            lblMicroblog.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Microblog") + uiMessageManager.get(iLanguageSerial, "common.label.Colon");
            lblAddress.Text = uiMessageManager.get(iLanguageSerial, "common.administration.Address");
            lblForeignAddress.Text = uiMessageManager.get(iLanguageSerial, "common.administration.ForeignAddress");

            tpCustomAttribute.HeaderText = uiMessageManager.get(iLanguageSerial, "common.CRM.CustomAttribute");

            //set dropdownlist
            dropGender.Items.Clear();
            // Values are blank "2", male "1" and female "0". btnSave_Click parses the selected
            // value into Contact.Gender and the edit branch selects by Gender.ToString(), so these
            // must stay integer strings.
            ListItem obListItem = new ListItem("", "2");
            dropGender.Items.Add(obListItem);
            obListItem = new ListItem(uiMessageManager.get(iLanguageSerial, "common.label.Male"), "1");
            dropGender.Items.Add(obListItem);
            obListItem = new ListItem(uiMessageManager.get(iLanguageSerial, "common.label.Female"), "0");
            dropGender.Items.Add(obListItem);

            //required fileld value
            valrContactName.ErrorMessage = uiMessageManager.get(iLanguageSerial, "common.message.ContactNameNeed");
            //text
            btnSave.Text = uiMessageManager.get(iLanguageSerial, "common.button.Save");
            btnDelete.Value = uiMessageManager.get(iLanguageSerial, "common.button.Delete");

            // Hidden with CSS instead of Visible = false, so the button is still rendered into the
            // page.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            // New contacts default to active; the edit branch overwrites this with the stored
            // value.
            chkActive.Checked = true;
            btnReturn.Text = uiMessageManager.get(iLanguageSerial, "common.button.Return");
            //Custom Att



            ProcessCustomAttributeFind obProcessCustomAttributeFind = new ProcessCustomAttributeFind();
            CustomAttribute obCustomAttribute = new CustomAttribute();
            // Module 2 selects whose custom attributes are looked up for this page.
            obCustomAttribute.ModuleID = 2;
            obProcessCustomAttributeFind.CustomAttribute = obCustomAttribute;
            obProcessCustomAttributeFind.LanguageSerial = iLanguageSerial;
            obProcessCustomAttributeFind.Invoke();

            if (obProcessCustomAttributeFind.IsFound)
            {
                for (int i = 0; i < obProcessCustomAttributeFind.DataIDList.Count; i++)
                {
                    // Entry i drives the controls numbered i + 1: index 0 uses lblCustom1 and
                    // txtCustom1. Each list index therefore needs a matching numbered pair, and
                    // only txtCustom1 to txtCustom10 are read and written by this page.
                    string strlabID = "lblCustom" + (i + 1).ToString();
                    string strtxtID = "txtCustom" + (i + 1).ToString();
                    // A TextBox is not a naming container, so FindControl searches txtCustom1's
                    // naming container, where the other numbered controls are found.
                    Label lbl = (Label)txtCustom1.FindControl(strlabID);
                    TextBox txt = (TextBox)txtCustom1.FindControl(strtxtID);
                    // The enabled flag is parsed from its string form, so each entry must read as
                    // True or False.
                    if (bool.Parse(obProcessCustomAttributeFind.EnableList[i].ToString()))
                    {
                        lbl.Visible = true;
                        txt.Visible = true;
                        lbl.Text = obProcessCustomAttributeFind.DataValueList[i].ToString();
                    }
                    else
                    {
                        lbl.Visible = false;
                        txt.Visible = false;
                    }
                }
            }

            //----------------------------
            // Get CustomerName
            // -----------------------------

            String strCreator = string.Empty;
            // strCreator stays empty when customerid is missing or the customer is not found. The
            // rules below then take the other-user branches unless the session user id is itself
            // empty.
            if (!string.IsNullOrEmpty(Request.QueryString["customerid"]))
            {
                ProcessCustomerFind pofind = new ProcessCustomerFind();
                FenlaNor.Common.Customer ct = new Customer();
                ct.CustomerID = Request.QueryString["customerid"];
                pofind.Customer = ct;
                pofind.Invoke();
                if (pofind.IsCustomerFound)
                {
                    // Encoded because a Label writes its Text into the page as is.
                    lblBelongsToValue.Text = HttpUtility.HtmlEncode(pofind.Customer.CustomerName);
                    hidCustomerID.Value = pofind.Customer.CustomerID;
                    // The creator comes from the first row of the first result table, not from a
                    // Customer property.
                    strCreator = pofind.ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                }
            }

            String strModuleRight;
            // The session value is a decimal number whose bits are tested below. The fallback of
            // thirty zeros parses to 0, so every later bit test fails.
            if (Session["CRRight"] != null && (int.Parse(Session["CRRight"].ToString()) != 0))
            {
                strModuleRight = Session["CRRight"].ToString();
            }
            else
            {
                strModuleRight = "000000000000000000000000000000";
            }
            String strModuleRights2;
            // CRRight2 is used only once, as an alternative view right in the own-customer edit
            // branch.
            if (Session["CRRight2"] != null && (int.Parse(Session["CRRight2"].ToString()) != 0))
            {
                strModuleRights2 = Session["CRRight2"].ToString();
            }
            else
            {
                strModuleRights2 = "000000000000000000000000000000";
            }



            // No id means a new contact is being added, so there is nothing to delete.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblContactInfoEdit.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.AddContacts");
                btnDelete.Attributes.Add("style", "display:none");

                if (int.Parse(strModuleRight) == 0)
                {
                    btnSave.Visible = false;
                }
                else if (!string.IsNullOrEmpty(Request.QueryString["customerid"]))
                {
                    // Adding for one's own customer needs bit 25 alone. For another user's
                    // customer, bit 29 and bit 25 are both needed, because the else-if hides Save
                    // when bit 29 is set without bit 25.
                    if (strCreator == Session["oaUserID"].ToString())
                    {
                        // Each binary string sets one bit counted from the right: one in the fifth
                        // of thirty places gives 2^25 = 33554432. With CRRight 33554432, Save
                        // shows for one's own customer only; with 570425344 (2^29 + 2^25), it
                        // shows for any customer.
                        if ((int.Parse(strModuleRight) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                        {
                            btnSave.Visible = false;
                        }
                    }
                    else
                    {
                        if ((int.Parse(strModuleRight) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                        {
                            btnSave.Visible = false;
                        }
                        else if (((int.Parse(strModuleRight) & Convert.ToInt32("100000000000000000000000000000", 2)) != 0)
                            && ((int.Parse(strModuleRight) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                        )
                        {
                            btnSave.Visible = false;
                        }
                    }
                }
                else
                {
                    // Without customerid, hidCustomerID stays empty, and HasContactRight would
                    // refuse the save anyway.
                    btnSave.Visible = false;
                }
            }
            else
            {
                lblContactInfoEdit.Text = uiMessageManager.get(iLanguageSerial, "common.CRM.EditContact");
                // The lookup is given a Contact with empty Address and ContactInformation objects
                // attached, as HasContactRight does.
                ProcessContactFind obProcessContactFind = new ProcessContactFind();
                Contact obContact = new Contact();
                FenlaNor.Common.Address obAddress = new FenlaNor.Common.Address();
                ContactInformation obContactInformation = new ContactInformation();
                obContact.Address = obAddress;
                obContact.ContactInformation = obContactInformation;
                obContact.ContactID = Request.QueryString["id"];
                obProcessContactFind.Contact = obContact;

                obProcessContactFind.Invoke();

                if (obProcessContactFind.IsFound)
                {
                    // These three ids carry over to btnSave_Click, so an update reuses the
                    // existing ids instead of generating new ones.
                    hidContactID.Value = obProcessContactFind.Contact.ContactID;
                    hidAddressID.Value = obProcessContactFind.Contact.Address.AddressID;
                    hidContactInfoID.Value = obProcessContactFind.Contact.ContactInformation.ContactInformationID;
                    txtContactName.Text = obProcessContactFind.Contact.ContactName;
                    txtContactForeignName.Text = obProcessContactFind.Contact.ContactForeignName;
                    lblBelongsToValue.Text = HttpUtility.HtmlEncode(obProcessContactFind.CustomerName);
                    // This overrides any customer id set from the customerid query, so Save
                    // attaches the contact to its stored customer.
                    hidCustomerID.Value = obProcessContactFind.Contact.CustomerID;
                    dropGender.ClearSelection();

                    // When no item matches, nothing is selected and the list shows its first,
                    // blank item.
                    ListItem obListItemSel = dropGender.Items.FindByValue(obProcessContactFind.Contact.Gender.ToString());
                    if (obListItemSel != null)
                    {
                        obListItemSel.Selected = true;
                    }

                    txtDepartment.Text = obProcessContactFind.Contact.Department;
                    txtPosition.Text = obProcessContactFind.Contact.Position;
                    txtOfficePhone.Text = obProcessContactFind.Contact.OfficePhone;
                    txtFax.Text = obProcessContactFind.Contact.ContactInformation.Fax;
                    txtMobileTelephone.Text = obProcessContactFind.Contact.ContactInformation.MobileTelephone;
                    txtEmail.Text = obProcessContactFind.Contact.ContactInformation.Email;
                    txtIM.Text = obProcessContactFind.Contact.ContactInformation.IM;
                    chkActive.Checked = obProcessContactFind.Contact.Active;
                    txtRemark.Text = obProcessContactFind.Contact.Remark;
                    txtHomePhone.Text = obProcessContactFind.Contact.ContactInformation.Phone;
                    // SqlDateTime.MinValue (1753-01-01) marks "no birthday": it is shown blank
                    // here and written back by btnSave_Click when the box is empty. The "/" in the
                    // format is the culture's date separator, and btnSave_Click reads the text
                    // back with DateTime.Parse under the current culture.
                    if (obProcessContactFind.Contact.birthday == SqlDateTime.MinValue.Value)
                        txtBirthday.Text = "";
                    else
                        txtBirthday.Text = obProcessContactFind.Contact.birthday.ToString("yyyy/MM/dd");
                    txtMicroblog.Text = obProcessContactFind.Contact.ContactInformation.Microblog;
                    txtAddressLine.Text = obProcessContactFind.Contact.Address.AddressLine;
                    txtForeignAddressLine.Text = obProcessContactFind.Contact.Address.ForeignAddressLine;

                    //Custom value

                    txtCustom1.Text = obProcessContactFind.Contact.CustomValue1;
                    txtCustom2.Text = obProcessContactFind.Contact.CustomValue2;
                    txtCustom3.Text = obProcessContactFind.Contact.CustomValue3;
                    txtCustom4.Text = obProcessContactFind.Contact.CustomValue4;
                    txtCustom5.Text = obProcessContactFind.Contact.CustomValue5;
                    txtCustom6.Text = obProcessContactFind.Contact.CustomValue6;
                    txtCustom7.Text = obProcessContactFind.Contact.CustomValue7;
                    txtCustom8.Text = obProcessContactFind.Contact.CustomValue8;
                    txtCustom9.Text = obProcessContactFind.Contact.CustomValue9;
                    txtCustom10.Text = obProcessContactFind.Contact.CustomValue10;

                }

                String strTitle = uiMessageManager.get(iLanguageSerial, "common.CRM.Contact") + " - " + uiMessageManager.get(iLanguageSerial, "common.message.AccessDeny");

                // With no rights at all, both buttons and the whole form are hidden.
                if (int.Parse(strModuleRight) == 0)
                {
                    btnSave.Visible = false;
                    // Here the button keeps its markup but is styled invisible; below, Visible =
                    // false removes it from the output entirely.
                    btnDelete.Attributes.Add("style", "display:none");
                    AccessDeny(strTitle);
                }
                else if (strCreator == Session["oaUserID"].ToString())
                {
                    // For one's own customer, Save needs bit 24 (16777216) and Delete needs bit 23
                    // (8388608). The form stays visible if bit 26 of CRRight or bit 17 (131072) of
                    // CRRight2 is set.
                    if ((int.Parse(strModuleRight) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                    if ((int.Parse(strModuleRight) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                    if ((int.Parse(strModuleRight) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                        && (int.Parse(strModuleRights2) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                    {
                        AccessDeny(strTitle);
                    }
                }
                else
                {
                    // For another user's customer, Save needs bits 28 and 24, Delete needs bits 27
                    // and 23, and the form needs bit 26. For example, CRRight 335544320 (2^28 +
                    // 2^26) shows the form but hides Save because bit 24 is missing.
                    if ((int.Parse(strModuleRight) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                    else if (((int.Parse(strModuleRight) & Convert.ToInt32("010000000000000000000000000000", 2)) != 0)
                        && ((int.Parse(strModuleRight) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                    )
                    {
                        btnSave.Visible = false;
                    }

                    if ((int.Parse(strModuleRight) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                    else if (((int.Parse(strModuleRight) & Convert.ToInt32("001000000000000000000000000000", 2)) != 0)
                        && ((int.Parse(strModuleRight) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    )
                    {
                        btnDelete.Visible = false;
                    }
                    if ((int.Parse(strModuleRight) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                    {
                        AccessDeny(strTitle);
                    }
                }
            }

            // Runs after the rights checks, so qr hides Save and Delete whatever the rights allow.
            if (!string.IsNullOrEmpty(Request.QueryString["qr"]))
            {
                btnDelete.Attributes.Add("style", "display:none");
                btnSave.Visible = false;
            }

            // tg also hides the return button.
            if (!string.IsNullOrEmpty(Request.QueryString["tg"]))
            {
                btnDelete.Attributes.Add("style", "display:none");
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }
        }
    }

    // Action when AccessDeny
    private void AccessDeny(String strTitle)
    {
        // The fields inside TabContainer1 stay loaded on the server but are no longer rendered.
        lblContactInfoEdit.Text = strTitle;
        lblContactInfoEdit.ForeColor = System.Drawing.Color.Red;
        TabContainer1.Visible = false;
    }

    // Page_Load's rule for showing btnSave / btnDelete, checked again on the server: a contact (when
    // strContactID is given) must belong to strCustomerID; the user's own customer needs strOwnBit of
    // CRRight, another user's customer strOtherBit as well; the qr and tg views show neither button.
    private bool HasContactRight(string strContactID, string strCustomerID, string strOwnBit, string strOtherBit)
    {
        // A missing session entry counts as no rights; text that is not a number makes int.Parse
        // throw.
        int iRight = Session["CRRight"] == null ? 0 : int.Parse(Session["CRRight"].ToString());
        // The own bit is required in every case, so another user's customer needs both bits, as in
        // Page_Load. Any qr or tg query value refuses outright.
        if (string.IsNullOrEmpty(strCustomerID) || (iRight & Convert.ToInt32(strOwnBit, 2)) == 0
            || !string.IsNullOrEmpty(Request.QueryString["qr"]) || !string.IsNullOrEmpty(Request.QueryString["tg"]))
            return false;
        // An empty contact id means a new contact, so only the customer is checked.
        if (!string.IsNullOrEmpty(strContactID))
        {
            ProcessContactFind obProcessContactFind = new ProcessContactFind();
            obProcessContactFind.Contact = new Contact();
            obProcessContactFind.Contact.Address = new FenlaNor.Common.Address();
            obProcessContactFind.Contact.ContactInformation = new ContactInformation();
            obProcessContactFind.Contact.ContactID = strContactID;
            obProcessContactFind.Invoke();
            // Hidden-field values come back from the browser, so the stored contact must belong to
            // the customer id that was given.
            if (!obProcessContactFind.IsFound || obProcessContactFind.Contact.CustomerID != strCustomerID)
                return false;
        }
        ProcessCustomerFind pofind = new ProcessCustomerFind();
        pofind.Customer = new Customer();
        pofind.Customer.CustomerID = strCustomerID;
        pofind.Invoke();
        // Here the creator is read from Customer.Creator. For example, CRRight 16777216 (2^24)
        // editing another user's contact passes the own bit but lacks 2^28, so the result is
        // false.
        return pofind.IsCustomerFound && (pofind.Customer.Creator == Session["oaUserID"].ToString()
            || (iRight & Convert.ToInt32(strOtherBit, 2)) != 0);
    }

    //Action when Click
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Returns to the customer page, passing the customerid and type query values through
        // unchanged.
        Response.Redirect("CustomerSupplierEdit.aspx?id=" + Request.QueryString["customerid"] + "&type=" + Request.QueryString["type"] );
    }

    //Action when Click
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty hidContactID selects the add bits (25 own, 29 other); otherwise the edit bits
        // (24 own, 28 other) apply. A refusal returns silently and the page re-renders with no
        // message.
        if (string.IsNullOrEmpty(hidContactID.Value)
            ? !HasContactRight("", hidCustomerID.Value, "000010000000000000000000000000", "100000000000000000000000000000")
            : !HasContactRight(hidContactID.Value, hidCustomerID.Value, "000001000000000000000000000000", "010000000000000000000000000000"))
            return;
        // Reflects validators such as valrContactName; it is checked only after the rights test
        // has passed.
        if (IsValid)
        {

            FenlaNor.Common.Address obAddress = new FenlaNor.Common.Address();
            obAddress.AddressLine = txtAddressLine.Text;
            obAddress.ForeignAddressLine = txtForeignAddressLine.Text;


            ContactInformation obContactInformation = new ContactInformation();
            obContactInformation.Phone = txtHomePhone.Text;
            obContactInformation.MobileTelephone = txtMobileTelephone.Text;
            obContactInformation.Fax = txtFax.Text;
            obContactInformation.Email = txtEmail.Text;
            obContactInformation.IM = txtIM.Text;
            obContactInformation.Microblog = txtMicroblog.Text;

            Contact obContact = new Contact();

            // A new contact gets three fresh GUIDs, and the same ProcessContactModify call below
            // is used for both new and existing contacts.
            if (string.IsNullOrEmpty(hidContactID.Value))
            {
                obContact.ContactID = System.Guid.NewGuid().ToString();
                obAddress.AddressID = System.Guid.NewGuid().ToString();
                obContactInformation.ContactInformationID = System.Guid.NewGuid().ToString();
            }
            else
            {
                obContact.ContactID = hidContactID.Value;
                obAddress.AddressID = hidAddressID.Value;
                obContactInformation.ContactInformationID = hidContactInfoID.Value;
            }
            obContact.ContactName = txtContactName.Text;
            obContact.ContactForeignName = txtContactForeignName.Text;
            // Selected values are "2", "1" or "0", so the parse matches the list built in
            // Page_Load.
            obContact.Gender = int.Parse(dropGender.SelectedValue);
            obContact.CustomerID = hidCustomerID.Value;
            obContact.Active = chkActive.Checked;
            obContact.Department = txtDepartment.Text;
            obContact.Position = txtPosition.Text;
            // An empty box stores the 1753-01-01 marker; otherwise DateTime.Parse reads the
            // yyyy/MM/dd text and throws if it is not a date.
            if (string.IsNullOrEmpty(txtBirthday.Text))
                obContact.birthday = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            else
                obContact.birthday = DateTime.Parse(txtBirthday.Text);
            obContact.OfficePhone = txtOfficePhone.Text;
            obContact.Remark = txtRemark.Text;

            //Custom Property
            obContact.CustomValue1 = txtCustom1.Text;
            // All ten values are written, including boxes hidden in Page_Load, which keep the text
            // loaded there.
            obContact.CustomValue2 = txtCustom2.Text;
            obContact.CustomValue3 = txtCustom3.Text;
            obContact.CustomValue4 = txtCustom4.Text;
            obContact.CustomValue5 = txtCustom5.Text;
            obContact.CustomValue6 = txtCustom6.Text;
            obContact.CustomValue7 = txtCustom7.Text;
            obContact.CustomValue8 = txtCustom8.Text;
            obContact.CustomValue9 = txtCustom9.Text;
            obContact.CustomValue10 = txtCustom10.Text;

            obContact.Address = obAddress;
            obContact.ContactInformation = obContactInformation;
            ProcessContactModify obProcessContactModify = new ProcessContactModify();
            obProcessContactModify.Contact = obContact;
            obProcessContactModify.Invoke();
            // Redirects using the customer id from the hidden field rather than the query string.
            Response.Redirect("CustomerSupplierEdit.aspx?id=" + hidCustomerID.Value + "&type=" + Request.QueryString["type"]);

        }

    }

    /// <summary>
    /// Works from the query string rather than hidden fields and checks the delete bits: 23 for
    /// one's own customer, plus 27 for another user's.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (!HasContactRight(Request.QueryString["id"], Request.QueryString["customerid"], "000000100000000000000000000000", "001000000000000000000000000000"))
            return;
        // HasContactRight skips the contact check for an empty id, so this test keeps an empty id
        // from reaching the remove.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]) && !string.IsNullOrEmpty(Request.QueryString["customerid"]))
        {
            ProcessContactRemove obProcessContactRemove = new ProcessContactRemove();
            FenlaNor.Common.Contact obContact = new Contact();
            obContact.ContactID = Request.QueryString["id"];
            obProcessContactRemove.Contact = obContact;
            obProcessContactRemove.Invoke();
            Response.Redirect("CustomerSupplierEdit.aspx?id=" + Request.QueryString["customerid"] + "&type=" + Request.QueryString["type"]);
        }

    }

}
