/*
 * Shows and saves one customer or supplier record in an ASP.NET Web Forms page, in create mode
 * when the query string has no id and in edit mode when it has one. On the first load, Page_Load
 * fills every caption through UIMessageManager and populates the lookup lists. It also binds a
 * grid of recently registered customers, loads the stored record into the form when editing, and
 * then hides buttons and tabs based on two session rights values and on whether the current user
 * created the record. In edit mode the record, address and contact-information IDs and the type
 * are kept in hidden fields so postback handlers can read them. btnSave_Click rebuilds Customer,
 * Address and ContactInformation objects from the form for ProcessCustomerModify, guarded by two
 * server validators, and btnDelete_Click repeats the delete-rights test before calling
 * ProcessCustomerRemove.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_CustomerSupplierEdit : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// All setup runs only on the first request, so a postback does not reset what the user typed.
    /// The order matters: captions and lookup lists come first, then the recent-customer grid and
    /// the custom attribute fields. The stored record follows, then the visibility rules, which
    /// need the creator read from that record. The qr override comes last so it can hide buttons
    /// whatever the rights allowed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Falls back to 3 when the session key is missing, holds non-numeric text or is
            // outside the short range, because any exception from ToString or short.Parse lands in
            // the catch; the short result widens into the int.
            int langid = 3; try { langid = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { langid = 3; }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //Title. New Customer or Supplier / Edit Customer or Supplier
            if (String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                this.lblNewCustomersSuppliers.Text = uiMsg.get(langid, "common.CRM.NewCustomersSuppliers");
            }
            else
            {
                this.lblNewCustomersSuppliers.Text = uiMsg.get(langid, "common.CRM.EditCustomersSuppliers");
                // btnSave_Click, isCustomerCodeExist, btnDelete_Click and the merge redirect read
                // hidCustomerID, so on postback an empty hidden value is what marks create mode.
                this.hidCustomerID.Value = Request.QueryString["id"];
                this.hidType.Value = Request.QueryString["type"];
            }

            this.hidTitle.Value = uiMsg.get(langid, "common.label.DeleteConfirmation");
            this.hidMessage.Value = uiMsg.get(langid, "common.message.DeleteWarning");
            this.hidYes.Value = uiMsg.get(langid, "common.button.OK");
            this.hidNo.Value = uiMsg.get(langid, "common.button.Cancel");
            this.tpBasicInfo.HeaderText = uiMsg.get(langid, "common.administration.BasicInfo");
            this.tpRegistrationInfo.HeaderText = uiMsg.get(langid, "common.CRM.RegistrationInformation");
            this.tpCustomAttribute.HeaderText = uiMsg.get(langid, "common.CRM.CustomAttribute");
            this.tpContact.HeaderText = uiMsg.get(langid, "common.CRM.Contact");

            this.lblCustomerCode.Text = uiMsg.get(langid, "common.CRM.CustomerNumber") + uiMsg.get(langid, "common.label.Colon");
            this.lblCustomerName.Text = uiMsg.get(langid, "common.CRM.CustomerName") + uiMsg.get(langid, "common.label.Colon");
            this.lblAccountTip.Text = uiMsg.get(langid, "common.administration.AccountTip");
            this.lblNameAbbreviation.Text = uiMsg.get(langid, "common.CRM.NameAbbreviation");
            this.lblCustomerType.Text = uiMsg.get(langid, "common.CRM.CustomerType");
            this.lblCustomerClass.Text = uiMsg.get(langid, "common.CRM.CustomerRating");
            this.lblSupplierType.Text = uiMsg.get(langid, "common.CRM.SupplierType");
            this.lblCustomerNature.Text = uiMsg.get(langid, "common.CRM.CustomerNature");
            this.lblAddressLine.Text = uiMsg.get(langid, "common.administration.Address");
            this.lblForeignAddressLine.Text = uiMsg.get(langid, "common.administration.ForeignAddress");
            this.lblCity.Text = uiMsg.get(langid, "common.administration.City");
            this.lblState.Text = uiMsg.get(langid, "common.administration.State");
            this.lblCountry.Text = uiMsg.get(langid, "common.administration.Country");
            this.lblPostalCode.Text = uiMsg.get(langid, "common.administration.PostalCode");
            this.lblPrimaryContact.Text = uiMsg.get(langid, "common.CRM.PrimaryContact");
            this.lblPhone.Text = uiMsg.get(langid, "common.administration.Phone") + uiMsg.get(langid, "common.label.Colon");
            this.lblMobileTelephone.Text = uiMsg.get(langid, "common.administration.MobileTelephone") + uiMsg.get(langid, "common.label.Colon");
            this.lblEmail.Text = uiMsg.get(langid, "common.administration.EMail") + uiMsg.get(langid, "common.label.Colon");
            this.lblFax.Text = uiMsg.get(langid, "common.administration.Fax");
            this.lblIM.Text = uiMsg.get(langid, "common.administration.IM") + uiMsg.get(langid, "common.label.Colon");
            this.lblMicroblog.Text = uiMsg.get(langid, "common.administration.Microblog") + uiMsg.get(langid, "common.label.Colon");
            this.lblTaxpayerID.Text = uiMsg.get(langid, "common.administration.TaxpayerID");
            this.lblDepositBank.Text = uiMsg.get(langid, "common.administration.DepositBank") + uiMsg.get(langid, "common.label.Colon");
            this.lblAccountNumber.Text = uiMsg.get(langid, "common.administration.AccountNumber");
            this.lblWebsite.Text = uiMsg.get(langid, "common.administration.Website");
            this.lblCustomerSource.Text = uiMsg.get(langid, "common.CRM.CustomerSource");
            this.lblRemark.Text = uiMsg.get(langid, "common.administration.Remark") + uiMsg.get(langid, "common.label.Colon");
            this.btnSave.Text = uiMsg.get(langid, "common.button.Save");
            this.chkCustomer.Text = " " + uiMsg.get(langid, "common.CRM.Customer");
            this.chkSupplier.Text = " " + uiMsg.get(langid, "common.CRM.Supplier");
            this.lblIdentity.Text = uiMsg.get(langid, "common.CRM.Identity");
            this.valrCustomerCode.ErrorMessage = uiMsg.get(langid, "common.message.CustomerCodeNeed");
            this.valrCustomerName.ErrorMessage = uiMsg.get(langid, "common.message.CustomerNameNeed");
            this.valxCustomerCode.ErrorMessage = uiMsg.get(langid, "common.message.AccountUsed");
            this.valeEMail.ErrorMessage = uiMsg.get(langid, "common.message.EMailError");
            this.valxIdentity.ErrorMessage = uiMsg.get(langid, "common.message.CustomerOrSupplierNeed");
            this.lblCustomerList.Text = uiMsg.get(langid, "common.CRM.CustomerList");
            this.lblRecentRegisteredCustomers.Text = uiMsg.get(langid, "common.CRM.RecentRegisteredCustomers");
            this.btnOK.Text = uiMsg.get(langid, "common.button.OK");
            this.lblIndustry.Text = uiMsg.get(langid, "common.CRM.Industry") + uiMsg.get(langid, "common.label.Colon");
            this.lblInvoiceType.Text = uiMsg.get(langid, "common.CRM.InvoiceType") + uiMsg.get(langid, "common.label.Colon");
            this.lblBusinesslicense.Text = uiMsg.get(langid, "common.CRM.BusinessLicense");
            this.btnDelete.Value = uiMsg.get(langid, "common.button.Delete");
            // btnDeleteTrue is rendered but hidden by an inline style, so it stays in the page
            // without being shown.
            this.btnDeleteTrue.Attributes.Add("style", "display:none");
            this.btnReturn.Text = uiMsg.get(langid, "common.button.Return");
            this.btnAddContacts.Text = uiMsg.get(langid, "common.button.AddContacts");
            this.lblPayerName.Text = uiMsg.get(langid, "common.CRM.PayerName");
            this.lblRegisteredCapital.Text = uiMsg.get(langid, "common.CRM.RegisteredCapital") + uiMsg.get(langid, "common.label.Colon");
            this.lblLegalRepresentative.Text = uiMsg.get(langid, "common.CRM.LegalRepresentative");
            this.lblTenThousand.Text = uiMsg.get(langid,"common.label.TenThousand");
            this.lblCompanyType.Text = uiMsg.get(langid, "common.CRM.CompanyType");
            this.lblBusiness.Text = uiMsg.get(langid, "common.CRM.Business");
            this.tpBankAccount.HeaderText = uiMsg.get(langid, "common.menu.BankAccount");
            this.btnRepeatCustomerMerger.Text = uiMsg.get(langid, "common.button.RepeatCustomerMerger");

            // The lookup lists must be filled here, before the stored record is loaded further
            // down, because the record's values are matched against these items with FindByValue;
            // the second argument picks which list is loaded.
            Functions.DropControlInitWithID(this.dropCustomerType, 2, langid);
            Functions.DropControlInitWithID(this.dropCustomerClass, 3, langid);
            Functions.DropControlInitWithID(this.dropSupplierType, 4, langid);
            Functions.DropControlInitWithID(this.dropIndustry, 5, langid);
            Functions.DropControlInitWithID(this.dropInvoiceType, 6, langid);
            Functions.DropControlInitWithID(this.dropCompanyType, 7, langid);

            //build primary contact list
            ListItem li = new ListItem("", "");
            // The empty first item stands for no primary contact: btnSave_Click turns an empty
            // selected value into a null PrimaryContact, and a record with an empty PrimaryContact
            // reselects this item.
            this.dropPrimaryContact.Items.Add(li);

            //build customer nature list
            li = new ListItem(uiMsg.get(langid, "common.CRM.Enterprise"), (1).ToString());
            // Enterprise, value "1", is preselected for a new record; when editing, the stored
            // CustomerNature replaces the selection through ClearSelection and FindByValue.
            li.Selected = true;
            this.dropCustomerNature.Items.Add(li);
            li = new ListItem(uiMsg.get(langid, "common.CRM.Personal"), (0).ToString());
            this.dropCustomerNature.Items.Add(li);


            //build customer list
            ProcessCustomerRecentFind pfind = new ProcessCustomerRecentFind();
            // Looks up recently registered customers with no filter set; the grid gets its columns
            // and data only when something is found, otherwise a no-data label is shown instead.
            pfind.Invoke();

            if (pfind.IsCustomerFound)
            {
                // Columns are added in code, so GridViewInit must run before DataBind for the
                // columns to exist when the rows are created.
                GridViewInit(uiMsg, langid);
                this.gridviewCustomer.DataSource = pfind.ResultSet;
                this.gridviewCustomer.DataBind();
            }
            else
            {
                this.lblCustomerNotFound.Text = uiMsg.get(langid, "common.message.NoDataFound");
            }

            //build customer attributes and values
            ProcessCustomAttributeFind pf = new ProcessCustomAttributeFind();
            CustomAttribute pc = new CustomAttribute();
            pc.ModuleID = 1;
            pf.CustomAttribute = pc;
            pf.LanguageSerial = langid;
            pf.Invoke();

            if (pf.IsFound)
            {
                // Index i maps to the controls lblCustom(i+1) and txtCustom(i+1), so the first
                // attribute drives lblCustom1/txtCustom1 and the tenth drives
                // lblCustom10/txtCustom10; a pair must exist for every returned index.
                for (int i = 0; i < pf.DataIDList.Count; i++)
                {
                    string lsname = "lblCustom" + (i + 1).ToString();
                    string txtname = "txtCustom" + (i + 1).ToString();
                    // FindControl is called on txtCustom1, and because a TextBox is not a naming
                    // container ASP.NET searches its naming container, where the sibling
                    // lblCustomN and txtCustomN controls are found.
                    Label lab = (Label)this.txtCustom1.FindControl(lsname);
                    TextBox txtbox = (TextBox)this.txtCustom1.FindControl(txtname);

                    // EnableList values must read as "True" or "False" for bool.Parse; an enabled
                    // attribute shows its label with the attribute's display text, and a disabled
                    // one hides both the label and its text box.
                    if (bool.Parse(pf.EnableList[i].ToString()))
                    {
                        lab.Visible = true;
                        txtbox.Visible = true;
                        lab.Text = pf.DataValueList[i].ToString();
                    }
                    else
                    {
                        lab.Visible = false;
                        txtbox.Visible = false;
                    }
                }
            }

            //customer info
            String strCreator="";
            // Edit mode only: loads the record, its contacts and the bank-account frame. The
            // creator and create-time captions are set only here, so a new record shows none of
            // them.
            if (!string.IsNullOrEmpty(this.hidCustomerID.Value))
            {
                lblCreator.Text = uiMsg.get(langid, "common.workflow.Creator") + uiMsg.get(langid, "common.label.Colon");
                lblCreateTime.Text = uiMsg.get(langid, "common.workflow.CreateTime") + uiMsg.get(langid, "common.label.Colon");
                ProcessCustomerFind customerFind = new ProcessCustomerFind();
                Customer customer = new Customer();
                customer.CustomerID = this.hidCustomerID.Value;
                customerFind.Customer = customer;
                customerFind.Invoke();

                string strPrimaryContact = "";
                if (customerFind.IsCustomerFound)
                {
                    // Only the first row of the first table is used; if the lookup finds nothing,
                    // the form stays blank and strCreator stays empty for the rights checks below.
                    DataRow row = customerFind.ResultSet.Tables[0].Rows[0];
                    this.txtCustomerCode.Text = row["CustomerCode"].ToString();
                    this.txtCustomerName.Text = row["CustomerName"].ToString();
                    this.txtNameAbbreviation.Text = row["NameAbbreviation"].ToString();
                    // Each lookup list follows the same pattern: clear the default selection, then
                    // select the item whose value equals the stored ID; if that value is not in
                    // the list, FindByValue returns null and nothing is explicitly selected.
                    this.dropCustomerType.ClearSelection();
                    ListItem li1 = dropCustomerType.Items.FindByValue(row["CustomerTypeID"].ToString());
                    if (li1 != null)
                        li1.Selected = true;
                    this.dropCustomerClass.ClearSelection();
                    ListItem li2 = dropCustomerClass.Items.FindByValue(row["CustomerClassID"].ToString());
                    if (li2 != null)
                        li2.Selected = true;
                    this.dropSupplierType.ClearSelection();
                    ListItem li3 = dropSupplierType.Items.FindByValue(row["SupplierTypeID"].ToString());
                    if (li3 != null)
                        li3.Selected = true;
                    this.dropCustomerNature.ClearSelection();
                    li = dropCustomerNature.Items.FindByValue(row["CustomerNature"].ToString());
                    if (li != null)
                        li.Selected = true;
                    // The primary contact can't be selected yet, because its list is filled with
                    // this customer's contacts further down; the ID is kept here and applied after
                    // that loop.
                    strPrimaryContact = row["PrimaryContact"].ToString();
                    // The address and contact-information IDs go into hidden fields so that
                    // btnSave_Click updates these existing records instead of creating new IDs.
                    this.hidAddressID.Value = row["AddressID"].ToString();
                    this.txtAddressLine.Text = row["AddressLine"].ToString();
                    this.txtForeignAddressLine.Text = row["ForeignAddressLine"].ToString();
                    this.txtCity.Text = row["City"].ToString();
                    this.txtState.Text = row["State"].ToString();
                    this.txtCountry.Text = row["Country"].ToString();
                    this.txtPostalCode.Text = row["PostalCode"].ToString();
                    this.hidContactInfoID.Value = row["ContactInformationID"].ToString();
                    this.txtPhone.Text = row["Phone"].ToString();
                    this.txtMobileTelephone.Text = row["MobileTelephone"].ToString();
                    this.txtFax.Text = row["Fax"].ToString();
                    this.txtEmail.Text = row["Email"].ToString();
                    this.txtIM.Text = row["IM"].ToString();
                    this.dropIndustry.ClearSelection();
                    ListItem li4 = dropIndustry.Items.FindByValue(row["Industry"].ToString());
                    if (li4 != null)
                        li4.Selected = true;
                    this.txtTaxpayerID.Text = row["TaxPayerID"].ToString();
                    this.dropInvoiceType.ClearSelection();
                    ListItem li5 = dropInvoiceType.Items.FindByValue(row["InvoiceType"].ToString());
                    if (li5 != null)
                        li5.Selected = true;
                    this.txtBusinesslicense.Text = row["Businesslicense"].ToString();
                    this.txtDepositBank.Text = row["DepositBank"].ToString();
                    this.txtAccountNumber.Text = row["AccountNumber"].ToString();
                    this.txtWebsite.Text = row["WebSite"].ToString();
                    // bool.Parse needs the column text to be "True" or "False" (case-insensitive);
                    // a DBNull column gives an empty string, which it rejects with an exception.
                    this.chkCustomer.Checked = bool.Parse(row["IsClient"].ToString());
                    this.chkSupplier.Checked = bool.Parse(row["IsSupplier"].ToString());
                    this.txtCustomerSource.Text = row["CustomerSource"].ToString();
                    this.txtRemark.Text = row["Remark"].ToString();
                    this.txtPayerName.Text = row["PayerName"].ToString();
                    this.txtRegisteredCapital.Text = row["RegisteredCapital"].ToString();
                    this.txtLegalRepresentative.Text = row["LegalRepresentative"].ToString();
                    this.dropCompanyType.ClearSelection();
                    ListItem li6 = dropCompanyType.Items.FindByValue(row["CompanyType"].ToString());
                    if (li6 != null)
                        li6.Selected = true;
                    this.txtBusiness.Text = row["Business"].ToString();
                    // All ten custom values are loaded whether or not the matching attribute is
                    // enabled; a hidden text box still keeps its Text, so btnSave_Click writes
                    // that value back unchanged.
                    this.txtCustom1.Text = row["CustomValue1"].ToString();
                    this.txtCustom2.Text = row["CustomValue2"].ToString();
                    this.txtCustom3.Text = row["CustomValue3"].ToString();
                    this.txtCustom4.Text = row["CustomValue4"].ToString();
                    this.txtCustom5.Text = row["CustomValue5"].ToString();
                    this.txtCustom6.Text = row["CustomValue6"].ToString();
                    this.txtCustom7.Text = row["CustomValue7"].ToString();
                    this.txtCustom8.Text = row["CustomValue8"].ToString();
                    this.txtCustom9.Text = row["CustomValue9"].ToString();
                    this.txtCustom10.Text = row["CustomValue10"].ToString();

                    // Creator is compared with Session["oaUserID"] in the rights section below and
                    // is not displayed; CreatorName is the text shown.
                    strCreator = row["Creator"].ToString();
                    this.lblCreatorValue.Text = row["CreatorName"].ToString();
                    this.lblCreateTimeValue.Text = DateTime.Parse(row["CreateTime"].ToString()).ToString();
                    // A record whose two times are equal shows only the creator details; both
                    // columns must parse as dates, or DateTime.Parse throws.
                    if (DateTime.Parse(row["CreateTime"].ToString()) != DateTime.Parse(row["ModifyTime"].ToString()))
                    {
                        lblModifier.Text = uiMsg.get(langid, "common.label.LastModifier") + uiMsg.get(langid, "common.label.Colon");
                        lblModifierTime.Text = uiMsg.get(langid, "common.label.LastModifyTime") + uiMsg.get(langid, "common.label.Colon");
                        this.lblModifierValue.Text = row["ModifierName"].ToString();
                        this.lblModifierTimeValue.Text = DateTime.Parse(row["ModifyTime"].ToString()).ToString();
                    }
                }

                //build contact list
                Contact ctInfo = new Contact();
                Address adInfo = new Address();
                ContactInformation cinfo = new ContactInformation();
                ctInfo.Address = adInfo;
                ctInfo.ContactInformation = cinfo;
                ctInfo.CustomerID = this.hidCustomerID.Value;
                ProcessContactFind pt = new ProcessContactFind();
                pt.Contact = ctInfo;
                pt.Invoke();

                if (pt.IsFound)
                {
                    // Each contact becomes a div holding a link that wraps a gender image,
                    // followed by a name label, appended to divContact in result order; the same
                    // contact is also added as an option of the primary-contact list.
                    foreach (DataRow row in pt.ResultSet.Tables[0].Rows)
                    {
                        HtmlGenericControl div = new HtmlGenericControl();
                        Label lbl = new Label();
                        // The name is HTML-encoded because the Label writes its Text as markup; a
                        // non-empty foreign name is appended in parentheses after it.
                        lbl.Text = HttpUtility.HtmlEncode(row["ContactName"].ToString());
                        if (!string.IsNullOrEmpty(row["ContactForeignName"].ToString()))
                        {
                            lbl.Text = lbl.Text + " (" + HttpUtility.HtmlEncode(row["ContactForeignName"].ToString()) + ")";
                        }
                        
                        Image image = new Image();
                        image.Width = 64;
                        // A Gender of 0 picks the woman image and any other number the man image,
                        // while the caption text below adds Female for 0, Male for 1 and nothing
                        // for other values.
                        if (int.Parse(row["Gender"].ToString()) == 0)
                        {
                            image.ImageUrl = "../Images/Mail/woman.png";
                        }
                        else
                        {
                            image.ImageUrl = "../Images/Mail/man.png";
                        }
                        HyperLink hpLink = new HyperLink();
                        hpLink.NavigateUrl = "ContactEdit.aspx?id=" + row["ContactID"].ToString()+"&customerid="+Request.QueryString["id"] + "&type=" + Request.QueryString["type"];
                        //customerid & type for back to the customerinfo

                        String txtContent = "";
                        txtContent = uiMsg.get(langid, "common.administration.Gender") + uiMsg.get(langid, "common.label.Colon");
                        if (int.Parse(row["Gender"].ToString()) == 0)
                        {
                            txtContent = txtContent + uiMsg.get(langid, "common.label.Female");
                        }
                        else if (int.Parse(row["Gender"].ToString()) == 1)
                        {
                            txtContent = txtContent + uiMsg.get(langid, "common.label.Male");
                        }
                        // content is built as HTML: <br/> separates the lines and every database
                        // value is encoded, while the captions from UIMessageManager are inserted
                        // as they are.
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.administration.Department") + uiMsg.get(langid, "common.label.Colon") + HttpUtility.HtmlEncode(row["Department"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.CRM.Position") + uiMsg.get(langid, "common.label.Colon") + HttpUtility.HtmlEncode(row["Position"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.CRM.OfficePhone") + HttpUtility.HtmlEncode(row["OfficePhone"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.administration.Fax") + HttpUtility.HtmlEncode(row["Fax"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.CRM.HomePhone") + HttpUtility.HtmlEncode(row["Phone"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.administration.MobileTelephone") + uiMsg.get(langid, "common.label.Colon") + HttpUtility.HtmlEncode(row["MobileTelephone"].ToString());
                        txtContent = txtContent + "<br/>" + uiMsg.get(langid, "common.administration.EMail") + uiMsg.get(langid, "common.label.Colon") + HttpUtility.HtmlEncode(row["Email"].ToString());
                        // The label text is already encoded, and attribute values added this way
                        // are encoded again when rendered, so decoding first leaves the title
                        // encoded only once.
                        hpLink.Attributes.Add("title", HttpUtility.HtmlDecode(lbl.Text));
                        hpLink.Attributes.Add("content", txtContent);

                        hpLink.Controls.Add(image);
                        div.Controls.Add(hpLink);
                        div.Controls.Add(lbl);
                        this.divContact.Controls.Add(div);

                        // Adds the contact after the blank item, with ContactID as its value so
                        // the stored PrimaryContact can be matched below.
                        this.dropPrimaryContact.Items.Add(new ListItem(row["ContactName"].ToString(), row["ContactID"].ToString()));
                    }
                }
                // Runs even when no contacts were found; an empty strPrimaryContact then matches
                // the blank item added near the top of Page_Load.
                this.dropPrimaryContact.ClearSelection();
                ListItem li7 = dropPrimaryContact.Items.FindByValue(strPrimaryContact);
                if (li7 != null)
                    li7.Selected = true;

                //invoke bank account list
                this.frmTabContainer.Attributes.Add("src", "BankAccountList.aspx?pid=" + hidCustomerID.Value);
            }
            else
            {
                //new customer need not contact and bank account
                tpContact.Visible = false;

                // Create mode has no saved ID yet, so the contact and bank-account tabs, the
                // primary-contact picker and the buttons that need an existing record are hidden.
                this.tpBankAccount.Visible = false;
                this.lblPrimaryContact.Visible = false; 
                this.dropPrimaryContact.Visible = false;
                this.btnDelete.Visible = false;
                this.btnReturn.Visible = false;
                this.btnAddContacts.Visible = false;
                this.btnRepeatCustomerMerger.Visible = false;
            }

            //privilege control

            string strMeRight, strDeptRight;

            // The rights are read from the session as decimal integers and tested bit by bit
            // against masks written as 30-digit binary strings. A missing value, or one that
            // parses to 0, is replaced by a zero string that also parses to 0, so every test below
            // fails. For example, a CRRight of "536870912" is 2^29, the bit of the mask whose
            // first digit is 1.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0 )
            {
                strMeRight ="000000000000000000000000000000";
            }
            else
            {
                strMeRight = Session["CRRight"].ToString();
            }

            // CRRight2 is read the same way and tested against its own masks; several later tests
            // let a bit in either value grant the same action.
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0 )
            {
                strDeptRight = "000000000000000000000000000000";
            }
            else
            {
                strDeptRight = Session["CRRight2"].ToString();
            }


            if (String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //the case of new customer or supplier        
                if (int.Parse(strMeRight) == 0)
                {//called no priv
                    // Create mode: with no rights at all the Save button is hidden.
                    this.btnSave.Visible = false;
                }
                else if ((int.Parse(strMeRight) & System.Convert.ToInt32 ("100000000000000000000000000000", 2)) == 0)
                {//cann't add
                    // Convert.ToInt32 with base 2 turns this mask into 2^29 = 536870912; without
                    // that bit in CRRight, Save is hidden. Create mode never looks at CRRight2.
                    this.btnSave.Visible = false;
                }
            }
            else
            {
                string strMessage = uiMsg.get(langid, "common.CRM.Customer") + " - " + uiMsg.get(langid, "common.message.AccessDeny");

                //the case of edit customer or supplier         
                if ((int.Parse(strMeRight) & System.Convert.ToInt32("000100000000000000000000000000", 2)) == 0 &&   
                   (int.Parse(strDeptRight) & System.Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {//access denied
                    //edit customer--cann't save
                    this.btnSave.Visible = false;
                    // Reached when neither CRRight's 2^26 bit (67108864, mask "0001…") nor the
                    // CRRight2 mask bit is set. AccessDeny hides the tabs and the list and turns
                    // the title into a red message.
                    this.AccessDeny(strMessage);
                }
                else if ((int.Parse(strMeRight) & System.Convert.ToInt32("000100000000000000000000000000", 2)) == 0 &&   
                        (int.Parse(strDeptRight) & System.Convert.ToInt32("000000000000100000000000000000", 2)) != 0)
                //cann't edit separated me right and can edit separated department right
                {
                    // With only the CRRight2 bit, editing is allowed just for records whose
                    // Creator equals the current user ID; any other record is denied as above.
                    if (strCreator != Session["oaUserID"].ToString())
                    //not me right and the customer not create by me, disable "save" button, so i can't change customer
                    {
                        this.btnSave.Visible = false;
                        this.AccessDeny(strMessage);
                    }
                }
                else if ((int.Parse(strMeRight) & System.Convert.ToInt32("000100000000000000000000000000", 2)) != 0 &&   
                        (int.Parse(strDeptRight) & System.Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                //can edit customer for both separated priv. cann't repeated customer separated
                {
                    // With CRRight's 2^26 bit set, the merge button still depends on a separate
                    // CRRight2 bit; when that bit is missing, only the merge button is hidden.
                    this.btnRepeatCustomerMerger.Visible = false;
                }

                //privilege by creator
                if (strCreator == Session["oaUserID"].ToString())
                {
                    //create myself
                    if ((int.Parse(strDeptRight) & System.Convert.ToInt32("000000000010000000000000000000", 2)) == 0 &&  
                        (int.Parse(strMeRight) & System.Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    {
                        // These creator checks run after the branches above and only hide
                        // controls, so they can narrow what is left but never restore what those
                        // branches hid. For the creator, Save stays when either the CRRight2 mask
                        // bit or CRRight's 2^28 bit (268435456) is set.
                        this.btnSave.Visible = false;
                    }

                    if ((int.Parse(strDeptRight) & System.Convert.ToInt32("000000000001000000000000000000", 2)) == 0 &&  
                        (int.Parse(strMeRight) & System.Convert.ToInt32("001000000000000000000000000000", 2))== 0)
                    {
                        // Delete for the creator needs either the CRRight2 mask bit or CRRight's
                        // 2^27 bit (134217728); btnDelete_Click repeats this same test on the
                        // server.
                        this.btnDelete.Visible = false;
                    }

                    if ((int.Parse(strMeRight) & System.Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    {
                        // Adding contacts needs CRRight's 2^25 bit (33554432), whatever CRRight2
                        // holds.
                        this.btnAddContacts.Visible = false;
                    }
                }
                else
                {
                    //created others

                    if ((int.Parse(strMeRight) & System.Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    {
                        // For records created by someone else only CRRight counts: without 2^28,
                        // both Save and Add Contacts are hidden.
                        this.btnSave.Visible = false;
                        this.btnAddContacts.Visible = false;
                    }
                    else if ((int.Parse(strMeRight) & System.Convert.ToInt32("010000000000000000000000000000", 2)) != 0 &&  
                             (int.Parse(strMeRight) & System.Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    {
                        // With 2^28 but without 2^25, the user can save but not add contacts.
                        this.btnAddContacts.Visible = false;
                    }

                    if ((int.Parse(strMeRight) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    {
                        // Delete on another user's record needs CRRight's 2^27 bit alone, the same
                        // rule btnDelete_Click uses for that case.
                        this.btnDelete.Visible = false;
                    }
                }
            }

            //query for the customers of a sales oppotunity
            if (!String.IsNullOrEmpty(Request.QueryString["qr"]))
            {
                // A non-empty qr value makes the page read-only; because this runs last, it hides
                // these controls even when the rights above left them visible.
                this.btnAddContacts.Visible = false;
                this.btnDelete.Visible = false;
                this.btnSave.Visible = false;
                this.btnReturn.Visible = false;
                this.btnRepeatCustomerMerger.Visible = false;
                this.tpBankAccount.Visible = false;
            }
        }
    }

    /// <summary>
    /// Replaces the page title with the given message in red and hides the tab container, the
    /// customer list panel and two buttons; callers hide Save themselves before calling it.
    /// </summary>
    private void AccessDeny(string strTitle)
    {
        this.lblNewCustomersSuppliers.Text = strTitle;
        this.lblNewCustomersSuppliers.ForeColor = System.Drawing.Color.Red;     
        this.TabContainer1.Visible = false;
        this.pnlCustomerList.Visible = false;
        this.btnAddContacts.Visible = false;
        this.btnRepeatCustomerMerger.Visible = false;

    }

    /// <summary>
    /// Defines the grid's four columns in code: two bound fields for code and name, and two
    /// template columns whose cells GridViewItemTemplate produces from the named field and the
    /// language. Columns are appended, so each call adds another set; Page_Load calls it once,
    /// before DataBind.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bFieldCustomerCode = new BoundField();
        bFieldCustomerCode.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        bFieldCustomerCode.DataField = "CustomerCode";

        BoundField bFieldCustomerName = new BoundField();
        bFieldCustomerName.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        bFieldCustomerName.DataField = "CustomerName";

        TemplateField tFieldIdentity = new TemplateField();
        tFieldIdentity.HeaderText = uiMsg.get(lang, "common.CRM.Identitys");
        tFieldIdentity.ItemTemplate = new GridViewItemTemplate("CustomerIdentity", lang);

        TemplateField tFieldTime = new TemplateField();
        tFieldTime.HeaderText = uiMsg.get(lang, "common.label.Time");
        tFieldTime.ItemTemplate = new GridViewItemTemplate("CreateDateValue", lang);

        this.gridviewCustomer.Columns.Add(bFieldCustomerCode);
        this.gridviewCustomer.Columns.Add(bFieldCustomerName);
        this.gridviewCustomer.Columns.Add(tFieldIdentity);
        this.gridviewCustomer.Columns.Add(tFieldTime);
    }

    /// <summary>
    /// Server validator for the customer code, which is looked up after trimming. A match fails in
    /// create mode, and in edit mode it fails unless the found ID is the record being edited. For
    /// example, editing record A with A's own code stays valid, while typing record B's code is
    /// invalid; no match is valid.
    /// </summary>
    protected void isCustomerCodeExist(object sender, ServerValidateEventArgs e)
    {        
        Customer customer = new Customer();
        customer.CustomerCode = this.txtCustomerCode.Text.Trim();
        ProcessCustomerFind cFind = new ProcessCustomerFind();
        cFind.Customer = customer;
        cFind.Invoke();

        if (cFind.IsCustomerFound)
        {
            if (string.IsNullOrEmpty(this.hidCustomerID.Value))
            {
                e.IsValid = false;
            }
            else if (this.hidCustomerID.Value != cFind.Customer.CustomerID)
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// Requires at least one of the Customer and Supplier boxes; validation fails only when both
    /// are unchecked.
    /// </summary>
    protected void isIdentitySelected(object sender, ServerValidateEventArgs e)
    {
        if (this.chkSupplier.Checked == false && this.chkCustomer.Checked == false)
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    protected void btnRepeatCustomerMerger_Click(object sender, EventArgs e)
    {
        // Uses the hidden fields set on the first load, so the merge page gets the id and type
        // this page was opened with.
        Response.Redirect("CustomerMerger.aspx?id=" + this.hidCustomerID.Value+"&type="+this.hidType.Value);
    }
      
    /// <summary>
    /// Returns to the list filtered by the current selection: type "1" uses the customer-type list
    /// and type "2" the supplier-type list. Any other or missing type leaves the user on this page.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        //go back 
        if (!string.IsNullOrEmpty(Request.QueryString["type"]))
        {
            if (Request.QueryString["type"] == 1.ToString())//1-customer, 2-supplier
            {
                // Response.Redirect ends the response, so the type-2 check below is not reached
                // after this redirect.
                Response.Redirect("CustomersList.aspx?id=" + this.dropCustomerType.SelectedValue + "&type=" + Request.QueryString["type"]);
            }
        }

        if (!string.IsNullOrEmpty(Request.QueryString["type"]))
        {
            if (Request.QueryString["type"] == 2.ToString())//1-customer, 2-supplier
            {
                Response.Redirect("CustomersList.aspx?id=" + this.dropSupplierType.SelectedValue + "&type=" + Request.QueryString["type"]);
            }
        }
    }

    /// <summary>
    /// Opens ContactEdit for a new contact of this customer; it uses the query-string id, which
    /// exists only in edit mode, the only mode where this button is shown.
    /// </summary>
    protected void btnAddContacts_Click(object sender, EventArgs e)
    {
        //to new contact afte saving is complish
        Response.Redirect("ContactEdit.aspx?customerid=" + Request.QueryString["id"] + "&type=" + Request.QueryString["type"]);
    }

    /// <summary>
    /// Saves only when every validator, including isCustomerCodeExist and isIdentitySelected, has
    /// passed. It builds an Address and a ContactInformation from the form, attaches them to a
    /// Customer, and calls ProcessCustomerModify for both creation and update.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (this.IsValid)
        {
            Address address = new Address();
            address.AddressLine = this.txtAddressLine.Text;
            address.ForeignAddressLine = this.txtForeignAddressLine.Text;
            address.City = this.txtCity.Text;
            address.State = this.txtState.Text;
            address.Country = this.txtCountry.Text;
            address.PostalCode = this.txtPostalCode.Text;

            ContactInformation cInfo = new ContactInformation();
            cInfo.Phone = this.txtPhone.Text;
            cInfo.MobileTelephone = this.txtMobileTelephone.Text;
            cInfo.Fax = this.txtFax.Text;
            cInfo.Email = this.txtEmail.Text;
            cInfo.IM = this.txtIM.Text;
            cInfo.Microblog = this.txtMicroblog.Text;

            Customer customer = new Customer();
            // An empty hidden ID means create mode: fresh GUIDs are made for the customer and both
            // child records, and the customer ID is used afterwards for the redirect back to this
            // page.
            if (string.IsNullOrEmpty(this.hidCustomerID.Value))
            {
                //creat new guid only by creating customer process
                customer.CustomerID = Guid.NewGuid().ToString ();
                address.AddressID = Guid.NewGuid().ToString();
                cInfo.ContactInformationID = Guid.NewGuid().ToString();
            }
            else
            {
                // Edit mode reuses the IDs stored by Page_Load, which ties the update to the
                // existing address and contact-information records.
                customer.CustomerID = this.hidCustomerID.Value;
                address.AddressID = this.hidAddressID.Value;
                cInfo.ContactInformationID = this.hidContactInfoID.Value;
            }
            customer.CustomerCode = this.txtCustomerCode.Text;
            customer.CustomerName = this.txtCustomerName.Text;
            customer.NameAbbreviation = this.txtNameAbbreviation.Text;
            customer.CustomerTypeID = this.dropCustomerType.SelectedValue;
            customer.CustomerClassID = this.dropCustomerClass.SelectedValue;
            customer.SupplierTypeID = this.dropSupplierType.SelectedValue;
            // The nature list holds only "1" and "0", so int.Parse always receives one of these
            // two values.
            customer.CustomerNature = int.Parse(this.dropCustomerNature.SelectedValue);
            customer.Address = address;
            customer.ContactInformation = cInfo;
            customer.Industry = this.dropIndustry.SelectedValue.ToString();
            // The blank first option becomes null, not an empty string.
            if (string.IsNullOrEmpty(this.dropPrimaryContact.SelectedValue))
            {
                customer.PrimaryContact = null;
            }
            else
            {
                customer.PrimaryContact = this.dropPrimaryContact.SelectedValue;
            }
            customer.TaxpayerID = this.txtTaxpayerID.Text;
            customer.InvoiceType = this.dropInvoiceType.SelectedValue;
            customer.Businesslicense = this.txtBusinesslicense.Text;
            customer.DepositBank = this.txtDepositBank.Text;
            customer.AccountNumber = this.txtAccountNumber.Text;
            customer.WebSite = this.txtWebsite.Text;
            customer.IsClient = this.chkCustomer.Checked;
            customer.IsSupplier = this.chkSupplier.Checked;
            customer.CustomerSource = this.txtCustomerSource.Text;
            customer.Remark = this.txtRemark.Text;
            // In create and edit mode alike, Creator and Modifier are both the current user, and
            // both times come from the same DateTime.Now.
            customer.Creator = Session["oaUserID"].ToString();
            customer.CreateTime = DateTime.Now;
            customer.Modifier = Session["oaUserID"].ToString();
            customer.ModifyTime = customer.CreateTime;
            customer.PayerName = this.txtPayerName.Text;
            customer.RegisteredCapital = this.txtRegisteredCapital.Text;
            customer.LegalRepresentative = this.txtLegalRepresentative.Text;
            customer.CompanyType = this.dropCompanyType.SelectedValue.ToString();
            customer.Business = this.txtBusiness.Text;
            customer.CustomValue1 = this.txtCustom1.Text;
            customer.CustomValue2 = this.txtCustom2.Text;
            customer.CustomValue3 = this.txtCustom3.Text;
            customer.CustomValue4 = this.txtCustom4.Text;
            customer.CustomValue5 = this.txtCustom5.Text;
            customer.CustomValue6 = this.txtCustom6.Text;
            customer.CustomValue7 = this.txtCustom7.Text;
            customer.CustomValue8 = this.txtCustom8.Text;
            customer.CustomValue9 = this.txtCustom9.Text;
            customer.CustomValue10 = this.txtCustom10.Text;

            ProcessCustomerModify cModify = new ProcessCustomerModify();
            cModify.Customer = customer;
            cModify.Invoke();

            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // After a create, the browser reloads this page with the new id, which puts it
                // into edit mode so contacts and bank accounts can be added; no type is passed.
                Response.Redirect("CustomerSupplierEdit.aspx?id=" + customer.CustomerID);
            }
            else
            {
                // After an edit, the same type rules as btnReturn_Click apply; with no matching
                // type, no redirect happens and the page just posts back.
                if (!string.IsNullOrEmpty(Request.QueryString["type"]))
                {
                    if (Request.QueryString["type"] == 1.ToString())//1-customer, 2-supplier
                    {
                        Response.Redirect("CustomersList.aspx?id=" + this.dropCustomerType.SelectedValue + "&type=" + Request.QueryString["type"]);
                    }
                }

                if (!string.IsNullOrEmpty(Request.QueryString["type"]))
                {
                    if (Request.QueryString["type"] == 2.ToString())//1-customer, 2-supplier
                    {
                        Response.Redirect("CustomersList.aspx?id=" + this.dropSupplierType.SelectedValue + "&type=" + Request.QueryString["type"]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds hover highlighting to data rows only, so header and footer rows keep their style.
    /// </summary>
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //row turn orange if then mouse hover
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Saves the row's current background in the script variable c before recolouring;
            // onmouseout restores it from c.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
    
    /// <summary>
    /// Repeats the delete-rights rules from Page_Load, reading the creator afresh from the stored
    /// record, and does nothing when those rules fail or when qr is set.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        //check delete privilege as in page load
        string strMeRight = "000000000000000000000000000000";
        string strDeptRight = "000000000000000000000000000000";
        // Same fallback as Page_Load: a missing or zero session value keeps the zero string, which
        // parses to 0.
        if (Session["CRRight"] != null && int.Parse(Session["CRRight"].ToString()) != 0)
            strMeRight = Session["CRRight"].ToString();
        if (Session["CRRight2"] != null && int.Parse(Session["CRRight2"].ToString()) != 0)
            strDeptRight = Session["CRRight2"].ToString();

        Customer owner = new Customer();
        owner.CustomerID = this.hidCustomerID.Value;
        ProcessCustomerFind ownerFind = new ProcessCustomerFind();
        ownerFind.Customer = owner;
        ownerFind.Invoke();
        // When the record is not found, strCreator is empty and the creator comparison below
        // decides the rule.
        string strCreator = ownerFind.IsCustomerFound ? ownerFind.ResultSet.Tables[0].Rows[0]["Creator"].ToString() : "";

        bool canDelete;
        if (strCreator == Session["oaUserID"].ToString())
        {
            // Creator: either the CRRight2 mask bit or CRRight's 2^27 bit (134217728) allows
            // deletion, matching the visibility rule for btnDelete.
            canDelete = (int.Parse(strDeptRight) & System.Convert.ToInt32("000000000001000000000000000000", 2)) != 0 ||
                        (int.Parse(strMeRight) & System.Convert.ToInt32("001000000000000000000000000000", 2)) != 0;
        }
        else
        {
            // Records created by others: only CRRight's 2^27 bit counts.
            canDelete = (int.Parse(strMeRight) & System.Convert.ToInt32("001000000000000000000000000000", 2)) != 0;
        }
        // Returns without a message, and the record stays.
        if (!canDelete || !String.IsNullOrEmpty(Request.QueryString["qr"]))
        {
            return;
        }

        //remove the customer by calling ProcessCustomerRemove
        ProcessCustomerRemove pRemove = new ProcessCustomerRemove();
        // Only CustomerID is filled; the remove process is given no other field.
        Customer customer = new Customer();
        customer.CustomerID = this.hidCustomerID.Value;
        pRemove.Custoemr = customer;
        pRemove.Invoke();

        // Instead of redirecting this frame, a script sets the parent window's location, so the
        // management page for customers (type 1) or suppliers (type 2) reloads.
        if (!string.IsNullOrEmpty(Request.QueryString["type"]) && Request.QueryString["type"] == 1.ToString())//1-customer, 2-supplier
        {
            //refresh parent window
            Response.Write("<script language='javascript'>parent.location.href='CustomerManagement.aspx'</script>");
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["type"]) && Request.QueryString["type"] == 2.ToString())//1-customer, 2-supplier
        {
            //refresh parent window
            Response.Write("<script language='javascript'>parent.location.href='SupplierManagement.aspx'</script>");
        }
        else
        {
            // Any other or missing type falls back to the customer management page.
            Response.Write("<script language='javascript'>parent.location.href='CustomerManagement.aspx'</script>");
        }
    }
}
