/*
 * Shows one customer next to a similar customer it could be merged with, and marks the fields the
 * two share. On the first request, Page_Load reads the UI language from session and fills every
 * caption from UIMessageManager. It hides the merge button unless a permission bit is set, then
 * loads the customer named by the "id" query value into the labels ending in 1. It then asks
 * ProcessCustomerFindSimilar for candidates and fills dropCustomer with them. The first candidate,
 * and later any candidate picked in dropCustomer_SelectedIndexChanged, goes through
 * LoadCustomerInfo into the labels ending in 2, and then MarkCustomers colours the matching
 * values. hidMergerCustomerID always holds the id of the candidate currently shown, and
 * btnReturn_Click goes back to the edit page with the same id and type.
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

public partial class CRM_CustomerMerger : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the first request; on postbacks the labels, hidden fields and list
    /// keep what this first pass put into them, and only the event handlers below run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Get User OaLanguage
            int userLanguage;
            // The language code comes from session as text and picks both the caption texts and
            // the column suffix used in the switch further down.
            try
            {
                userLanguage = short.Parse((Session["oaCurrentLanguage"]).ToString());
            }
            catch
            {
                // A missing session value makes ToString throw, and a non-numeric value or one
                // above the short range (32767) makes Parse throw. In every such case the language
                // falls back to 3.
                userLanguage = 3;
            }

            //Load Language
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblCustomerMergerTitle.Text = uiMsg.get(userLanguage, "common.button.RepeatCustomerMerger");
            // The id may be absent; the IsNullOrEmpty check before loading data handles that case
            // by hiding the merge button.
            hidCustomerID.Value = Request.QueryString["id"];
            // Unlike id, type is read with ToString, so the request must carry it. It is kept only
            // so btnReturn_Click can rebuild the link back to the edit page.
            hidType.Value = Request.QueryString["type"].ToString();
            // btnMerger gets its caption through Value rather than Text, so it is set the way an
            // HTML input button is.
            btnMerger.Value = uiMsg.get(userLanguage, "common.button.Merger");
            btnReturn.Text = uiMsg.get(userLanguage, "common.button.Return");
            //JavaScript
            hidTitle.Value = uiMsg.get(userLanguage, "common.label.MergerConfirmation");
            hidMessage.Value = uiMsg.get(userLanguage, "common.message.MergerWarning");
            hidYes.Value = uiMsg.get(userLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(userLanguage, "common.button.Cancel");
            //CRM
            //DisplayField Name
            lblCustomerCode.Text = uiMsg.get(userLanguage, "common.CRM.CustomerNumber") + uiMsg.get(userLanguage, "common.label.Colon");
            // Some captions get the localized colon appended and others do not, so the colon is
            // part of the label text rather than the markup.
            lblCustomerName.Text = uiMsg.get(userLanguage, "common.CRM.CustomerName") + uiMsg.get(userLanguage, "common.label.Colon");
            lblNameAbbreviation.Text = uiMsg.get(userLanguage, "common.CRM.NameAbbreviation");
            lblCustomerType.Text = uiMsg.get(userLanguage, "common.CRM.CustomerType");
            lblCustomerClass.Text = uiMsg.get(userLanguage, "common.CRM.CustomerRating");
            lblSupplierType.Text = uiMsg.get(userLanguage, "common.CRM.SupplierType");
            lblCustomerNature.Text = uiMsg.get(userLanguage, "common.CRM.CustomerNature");
            lblAddressLine.Text = uiMsg.get(userLanguage, "common.administration.Address");
            lblCity.Text = uiMsg.get(userLanguage, "common.administration.City");
            lblState.Text = uiMsg.get(userLanguage, "common.administration.State");
            lblCountry.Text = uiMsg.get(userLanguage, "common.administration.Country");
            lblPhone.Text = uiMsg.get(userLanguage, "common.administration.Phone") + uiMsg.get(userLanguage, "common.label.Colon");
            lblFax.Text = uiMsg.get(userLanguage, "common.administration.Fax");
            lblTaxpayerID.Text = uiMsg.get(userLanguage, "common.administration.TaxpayerID");
            lblDepositBank.Text = uiMsg.get(userLanguage, "common.administration.DepositBank") + uiMsg.get(userLanguage, "common.label.Colon");
            lblAccountNumber.Text = uiMsg.get(userLanguage, "common.administration.AccountNumber");
            lblWebsite.Text = uiMsg.get(userLanguage, "common.administration.Website");
            lblIdentity.Text = uiMsg.get(userLanguage, "common.CRM.Identity");
            lblIndustry.Text = uiMsg.get(userLanguage, "common.CRM.Industry") + uiMsg.get(userLanguage, "common.label.Colon");
            lblBusinesslicense.Text = uiMsg.get(userLanguage, "common.CRM.BusinessLicense");
            btnReturn.Text = uiMsg.get(userLanguage, "common.button.Return");
            lblPayerName.Text = uiMsg.get(userLanguage, "common.CRM.PayerName");
            // The caption is assembled as the localized name, then the ten-thousand unit in
            // parentheses, then the colon, so the shown figure is read in units of ten thousand.
            lblRegisteredCapital.Text = uiMsg.get(userLanguage, "common.CRM.RegisteredCapital") + "(" + uiMsg.get(userLanguage, "common.label.TenThousand") + ")" + uiMsg.get(userLanguage, "common.label.Colon");
            lblLegalRepresentative.Text = uiMsg.get(userLanguage, "common.CRM.LegalRepresentative");
            lblCompanyType.Text = uiMsg.get(userLanguage, "common.CRM.CompanyType");
            lblBusiness.Text = uiMsg.get(userLanguage, "common.CRM.Business");
            lblCurrentCustomer.Text = uiMsg.get(userLanguage, "common.CRM.CurrentCustomer");
            lblCustomerCanCombined.Text = uiMsg.get(userLanguage, "common.CRM.CustomerCanCombined");
            // The leading space keeps the checkbox glyph apart from its caption; the same captions
            // are used for both columns.
            chkCustomer1.Text = " " + uiMsg.get(userLanguage, "common.CRM.Customer");
            chkSupplier1.Text = " " + uiMsg.get(userLanguage, "common.CRM.Supplier");
            chkCustomer2.Text = " " + uiMsg.get(userLanguage, "common.CRM.Customer");
            chkSupplier2.Text = " " + uiMsg.get(userLanguage, "common.CRM.Supplier");
            lblMergeRule.Text = uiMsg.get(userLanguage, "common.CRM.MergeRule") + uiMsg.get(userLanguage, "common.label.Colon");
            lblMergeRule1.Text = uiMsg.get(userLanguage, "common.message.MergerRule1");
            lblMergeRule2.Text = uiMsg.get(userLanguage, "common.message.MergerRule2");

            // CRRight2 is an integer bitmask of rights held in session. A missing value or zero
            // hides the merge button outright, without testing any bit.
            if (Session["CRRight2"] == null || int.Parse((Session["CRRight2"]).ToString()) == 0)
            {
                btnMerger.Visible = false;
            }
            else
            {
                // Convert.ToInt32 with base 2 parses the 30-character mask, which has its single 1
                // at bit 21, giving 2097152. A session value of 2097152 keeps the button, while
                // 2097151, which has all lower bits set, hides it. A non-numeric session value
                // makes int.Parse throw here, because nothing catches it.
                if ((int.Parse((Session["CRRight2"]).ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    btnMerger.Visible = false;
                }
            }
            //Load Data
            if (!string.IsNullOrEmpty(hidCustomerID.Value))
            {
                // Only CustomerID is set before Invoke. Code and name are then read back from
                // tmpProcess.Customer, and all other fields from the first row of
                // tmpProcess.ResultSet.
                Customer customer = new Customer();
                customer.CustomerID = hidCustomerID.Value;
                ProcessCustomerFind tmpProcess = new ProcessCustomerFind();
                tmpProcess.Customer = customer;
                tmpProcess.Invoke();
                if (tmpProcess.IsCustomerFound)
                {
                    // This relies on IsCustomerFound meaning the first table holds at least one
                    // row; Rows[0] throws otherwise.
                    DataRow row = tmpProcess.ResultSet.Tables[0].Rows[0];
                    // Every database value is HTML-encoded before it goes into a label.
                    // MarkCustomers later compares these encoded strings.
                    lblCustomerCodeValue1.Text = HttpUtility.HtmlEncode(tmpProcess.Customer.CustomerCode);
                    lblCustomerNameValue1.Text = HttpUtility.HtmlEncode(tmpProcess.Customer.CustomerName);

                    // bool.Parse accepts "True" or "False" in any letter case. A DBNull column
                    // turns into an empty string, which Parse rejects with an exception.
                    chkCustomer1.Checked = bool.Parse(row["IsClient"].ToString());
                    chkSupplier1.Checked = bool.Parse(row["IsSupplier"].ToString());

                    lblNameAbbreviationValue1.Text = HttpUtility.HtmlEncode(row["NameAbbreviation"].ToString());

                    lblPhoneValue1.Text = HttpUtility.HtmlEncode(row["Phone"].ToString());
                    lblFaxValue1.Text = HttpUtility.HtmlEncode(row["Fax"].ToString());
                    lblWebsiteValue1.Text = HttpUtility.HtmlEncode(row["Website"].ToString());
                    lblCityValue1.Text = HttpUtility.HtmlEncode(row["City"].ToString());
                    lblStateValue1.Text = HttpUtility.HtmlEncode(row["State"].ToString());
                    lblCountryValue1.Text = HttpUtility.HtmlEncode(row["Country"].ToString());
                    lblAddressLineValue1.Text = HttpUtility.HtmlEncode(row["AddressLine"].ToString());
                    lblPayerNameValue1.Text = HttpUtility.HtmlEncode(row["PayerName"].ToString());
                    lblTaxpayerIDValue1.Text = HttpUtility.HtmlEncode(row["TaxpayerID"].ToString());
                    lblBusinesslicenseValue1.Text = HttpUtility.HtmlEncode(row["Businesslicense"].ToString());
                    lblDepositBankValue1.Text = HttpUtility.HtmlEncode(row["DepositBank"].ToString());
                    lblAccountNumberValue1.Text = HttpUtility.HtmlEncode(row["AccountNumber"].ToString());
                    lblRegisteredCapitalValue1.Text = HttpUtility.HtmlEncode(row["RegisteredCapital"].ToString());
                    lblLegalRepresentativeValue1.Text = HttpUtility.HtmlEncode(row["LegalRepresentative"].ToString());
                    lblBusinessValue1.Text = HttpUtility.HtmlEncode(row["Business"].ToString());

                    // The nature code is compared as text: "1" shows Enterprise and "0" shows
                    // Personal. Any other value, including DBNull, leaves the label untouched.
                    if (row["CustomerNature"].ToString() == 1.ToString())
                    {
                        lblCustomerNatureValue1.Text = uiMsg.get(userLanguage, "common.CRM.Enterprise");
                    }
                    else if (row["CustomerNature"].ToString() == 0.ToString())
                    {
                        lblCustomerNatureValue1.Text = uiMsg.get(userLanguage, "common.CRM.Personal");
                    }

                    // The lookup columns come in five language variants with suffixes 1 to 5. The
                    // session language picks one of them; for example, language 3 reads
                    // ctDataValue3, ccDataValue3 and so on. A language outside 1 to 5 matches no
                    // case and leaves these five labels empty.
                    switch (userLanguage)
                    {
                        case 1:
                            lblCustomerTypeValue1.Text = HttpUtility.HtmlEncode(row["ctDataValue1"].ToString());
                            lblCustomerClassValue1.Text = HttpUtility.HtmlEncode(row["ccDataValue1"].ToString());
                            lblSupplierTypeValue1.Text = HttpUtility.HtmlEncode(row["stDataValue1"].ToString());
                            lblIndustryValue1.Text = HttpUtility.HtmlEncode(row["iDataValue1"].ToString());
                            lblCompanyTypeValue1.Text = HttpUtility.HtmlEncode(row["ptDataValue1"].ToString());
                            break;
                        case 2:
                            lblCustomerTypeValue1.Text = HttpUtility.HtmlEncode(row["ctDataValue2"].ToString());
                            lblCustomerClassValue1.Text = HttpUtility.HtmlEncode(row["ccDataValue2"].ToString());
                            lblSupplierTypeValue1.Text = HttpUtility.HtmlEncode(row["stDataValue2"].ToString());
                            lblIndustryValue1.Text = HttpUtility.HtmlEncode(row["iDataValue2"].ToString());
                            lblCompanyTypeValue1.Text = HttpUtility.HtmlEncode(row["ptDataValue2"].ToString());
                            break;
                        case 3:
                            lblCustomerTypeValue1.Text = HttpUtility.HtmlEncode(row["ctDataValue3"].ToString());
                            lblCustomerClassValue1.Text = HttpUtility.HtmlEncode(row["ccDataValue3"].ToString());
                            lblSupplierTypeValue1.Text = HttpUtility.HtmlEncode(row["stDataValue3"].ToString());
                            lblIndustryValue1.Text = HttpUtility.HtmlEncode(row["iDataValue3"].ToString());
                            lblCompanyTypeValue1.Text = HttpUtility.HtmlEncode(row["ptDataValue3"].ToString());
                            break;
                        case 4:
                            lblCustomerTypeValue1.Text = HttpUtility.HtmlEncode(row["ctDataValue4"].ToString());
                            lblCustomerClassValue1.Text = HttpUtility.HtmlEncode(row["ccDataValue4"].ToString());
                            lblSupplierTypeValue1.Text = HttpUtility.HtmlEncode(row["stDataValue4"].ToString());
                            lblIndustryValue1.Text = HttpUtility.HtmlEncode(row["iDataValue4"].ToString());
                            lblCompanyTypeValue1.Text = HttpUtility.HtmlEncode(row["ptDataValue4"].ToString());
                            break;
                        case 5:
                            lblCustomerTypeValue1.Text = HttpUtility.HtmlEncode(row["ctDataValue5"].ToString());
                            lblCustomerClassValue1.Text = HttpUtility.HtmlEncode(row["ccDataValue5"].ToString());
                            lblSupplierTypeValue1.Text = HttpUtility.HtmlEncode(row["stDataValue5"].ToString());
                            lblIndustryValue1.Text = HttpUtility.HtmlEncode(row["iDataValue5"].ToString());
                            lblCompanyTypeValue1.Text = HttpUtility.HtmlEncode(row["ptDataValue5"].ToString());
                            break;
                    }
                    //load similar Customer
                    customer = new Customer();
                    Address address = new Address();
                    ContactInformation contactInformation = new ContactInformation();
                    // Address and ContactInformation are attached before their fields are set,
                    // because the later lines write through customer.Address and
                    // customer.ContactInformation.
                    customer.Address = address;
                    customer.ContactInformation = contactInformation;
                    // The current customer's own id goes into the key along with name, phone, fax,
                    // website, address line, payer, taxpayer ID, licence and account number. City,
                    // state and country are not passed.
                    customer.CustomerID = row["CustomerID"].ToString();
                    customer.CustomerName = row["CustomerName"].ToString();
                    customer.ContactInformation.Phone = row["Phone"].ToString();
                    customer.ContactInformation.Fax = row["Fax"].ToString();
                    customer.WebSite = row["WebSite"].ToString();
                    customer.Address.AddressLine = row["AddressLine"].ToString();
                    customer.PayerName = row["PayerName"].ToString();
                    customer.TaxpayerID = row["TaxpayerID"].ToString();
                    customer.Businesslicense = row["Businesslicense"].ToString();
                    customer.AccountNumber = row["AccountNumber"].ToString();

                    // The matching rule lives inside ProcessCustomerFindSimilar; this page only
                    // supplies the key and reads IsFound and ResultSet.
                    ProcessCustomerFindSimilar tmpP = new ProcessCustomerFindSimilar();
                    tmpP.Customer = customer;
                    tmpP.Invoke();
                    if (tmpP.IsFound)
                    {
                        lblCustomer.Text = uiMsg.get(userLanguage, "common.CRM.CombinedCustomerSelect") + uiMsg.get(userLanguage, "common.label.Colon");
                        // Each candidate row becomes a list item showing the name and carrying the
                        // id as its value. The list is filled only on this first pass and then
                        // persists across postbacks.
                        foreach (DataRow dr in tmpP.ResultSet.Tables[0].Rows)
                        {
                            ListItem li = new ListItem(dr["CustomerName"].ToString(), dr["CustomerID"].ToString());
                            dropCustomer.Items.Add(li);
                        }
                        Customer tmpCustomer = new Customer();
                        // Nothing is selected explicitly, so SelectedValue yields the first item's
                        // value. For example, with candidates returned in the order B then C, B is
                        // loaded into the second column first.
                        tmpCustomer.CustomerID = dropCustomer.SelectedValue;
                        // The hidden field mirrors the candidate shown in the second column, so
                        // the page's script has that id next to hidCustomerID.
                        hidMergerCustomerID.Value = dropCustomer.SelectedValue;
                        ProcessCustomerFind tempP = new ProcessCustomerFind();
                        tempP.Customer = tmpCustomer;
                        tempP.Invoke();
                        // If the candidate cannot be found, the second column stays blank and
                        // MarkCustomers is not called, so no field is highlighted.
                        if (tempP.IsCustomerFound)
                        {
                            LoadCustomerInfo(tempP.ResultSet, uiMsg, userLanguage);
                            MarkCustomers();
                        }
                    }
                    else
                    {
                        // With no candidates, the prompt becomes a no-merge message, and both the
                        // list and the merge button are hidden so a merge cannot be started.
                        lblCustomer.Text = uiMsg.get(userLanguage, "common.CRM.NoMergerCustomer");
                        dropCustomer.Visible = false;
                        btnMerger.Visible = false;
                    }
                }
                else
                {
                    // The id was given but matched no customer, so there is nothing to merge from.
                    btnMerger.Visible = false;
                }
            }
            else
            {
                // No id in the query string, so the page shows only captions and no merge button.
                btnMerger.Visible = false;
            }
        }
    }
    /// <summary>
    /// Compares eleven paired fields: code, name, abbreviation, phone, fax, website, address line,
    /// payer name, taxpayer ID, business licence and account number. Both members of a pair turn
    /// red when the first column's value is not blank and the two texts are exactly equal.
    /// Otherwise both are reset, which clears red left over from an earlier candidate. City, state,
    /// country and the lookup fields are never marked. It must run after LoadCustomerInfo, because
    /// it reads both columns' label texts.
    /// </summary>
    protected void MarkCustomers()
    {
        // The blank test trims, but the comparison does not, is case-sensitive, and compares the
        // HTML-encoded texts. For example, "ACME" against "ACME " stays uncoloured, while "Acme"
        // against "Acme" turns both red.
        if (!string.IsNullOrEmpty(lblCustomerCodeValue1.Text.Trim()) && lblCustomerCodeValue1.Text == lblCustomerCodeValue2.Text)
        {
            lblCustomerCodeValue1.ForeColor = System.Drawing.Color.Red;
            lblCustomerCodeValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            // new Color() equals Color.Empty, which makes the label render without a colour style
            // so it falls back to the page's normal colour.
            lblCustomerCodeValue1.ForeColor = new System.Drawing.Color();
            lblCustomerCodeValue2.ForeColor = new System.Drawing.Color();
        }
        if (!string.IsNullOrEmpty(lblCustomerNameValue1.Text.Trim()) && lblCustomerNameValue1.Text == lblCustomerNameValue2.Text)
        {
            lblCustomerNameValue1.ForeColor = System.Drawing.Color.Red;
            lblCustomerNameValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblCustomerNameValue1.ForeColor = new System.Drawing.Color();
            lblCustomerNameValue2.ForeColor = new System.Drawing.Color();
        }
        if (!string.IsNullOrEmpty(lblNameAbbreviationValue1.Text.Trim()) && lblNameAbbreviationValue1.Text == lblNameAbbreviationValue2.Text)
        {
            lblNameAbbreviationValue1.ForeColor = System.Drawing.Color.Red;
            lblNameAbbreviationValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblNameAbbreviationValue1.ForeColor = new System.Drawing.Color();
            lblNameAbbreviationValue2.ForeColor = new System.Drawing.Color();
        }

        // Phone is compared as plain text, so numbers written with different spacing or
        // punctuation are not marked as equal.
        if (!string.IsNullOrEmpty(lblPhoneValue1.Text.Trim()) && lblPhoneValue1.Text == lblPhoneValue2.Text)
        {
            lblPhoneValue1.ForeColor = System.Drawing.Color.Red;
            lblPhoneValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblPhoneValue1.ForeColor = new System.Drawing.Color();
            lblPhoneValue2.ForeColor = new System.Drawing.Color();
        }
        if (!string.IsNullOrEmpty(lblFaxValue1.Text.Trim()) && lblFaxValue1.Text == lblFaxValue2.Text)
        {
            lblFaxValue1.ForeColor = System.Drawing.Color.Red;
            lblFaxValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblFaxValue1.ForeColor = new System.Drawing.Color();
            lblFaxValue2.ForeColor = new System.Drawing.Color();
        }
        if (!string.IsNullOrEmpty(lblWebsiteValue1.Text.Trim()) && lblWebsiteValue1.Text == lblWebsiteValue2.Text)
        {
            lblWebsiteValue1.ForeColor = System.Drawing.Color.Red;
            lblWebsiteValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblWebsiteValue1.ForeColor = new System.Drawing.Color();
            lblWebsiteValue2.ForeColor = new System.Drawing.Color();
        }

        if (!string.IsNullOrEmpty(lblAddressLineValue1.Text.Trim()) && lblAddressLineValue1.Text == lblAddressLineValue2.Text)
        {
            lblAddressLineValue1.ForeColor = System.Drawing.Color.Red;
            lblAddressLineValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblAddressLineValue1.ForeColor = new System.Drawing.Color();
            lblAddressLineValue2.ForeColor = new System.Drawing.Color();
        }

        if (!string.IsNullOrEmpty(lblPayerNameValue1.Text.Trim()) && lblPayerNameValue1.Text == lblPayerNameValue2.Text)
        {
            lblPayerNameValue1.ForeColor = System.Drawing.Color.Red;
            lblPayerNameValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblPayerNameValue1.ForeColor = new System.Drawing.Color();
            lblPayerNameValue2.ForeColor = new System.Drawing.Color();
        }
        if (!string.IsNullOrEmpty(lblTaxpayerIDValue1.Text.Trim()) && lblTaxpayerIDValue1.Text == lblTaxpayerIDValue2.Text)
        {
            lblTaxpayerIDValue1.ForeColor = System.Drawing.Color.Red;
            lblTaxpayerIDValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblTaxpayerIDValue1.ForeColor = new System.Drawing.Color();
            lblTaxpayerIDValue2.ForeColor = new System.Drawing.Color();
        }

        if (!string.IsNullOrEmpty(lblBusinesslicenseValue1.Text.Trim()) && lblBusinesslicenseValue1.Text == lblBusinesslicenseValue2.Text)
        {
            lblBusinesslicenseValue1.ForeColor = System.Drawing.Color.Red;
            lblBusinesslicenseValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblBusinesslicenseValue1.ForeColor = new System.Drawing.Color();
            lblBusinesslicenseValue2.ForeColor = new System.Drawing.Color();
        }

        if (!string.IsNullOrEmpty(lblAccountNumberValue1.Text.Trim()) && lblAccountNumberValue1.Text == lblAccountNumberValue2.Text)
        {
            lblAccountNumberValue1.ForeColor = System.Drawing.Color.Red;
            lblAccountNumberValue2.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            lblAccountNumberValue1.ForeColor = new System.Drawing.Color();
            lblAccountNumberValue2.ForeColor = new System.Drawing.Color();
        }
    }
    /// <summary>
    /// Fills the second column from the first row of the first table of ds, following the same
    /// steps as the first column in Page_Load. The one difference is that code and name come from
    /// the row instead of a Customer object. The caller must ensure that row exists; callers here
    /// only pass ds after IsCustomerFound is true. lang has the same meaning as in Page_Load and
    /// picks both the nature texts and the column suffix.
    /// </summary>
    protected void LoadCustomerInfo(DataSet ds, UIMessageManager uiMsg, int lang)
    {
        DataRow row = ds.Tables[0].Rows[0];
        lblCustomerCodeValue2.Text = HttpUtility.HtmlEncode(row["CustomerCode"].ToString());
        lblCustomerNameValue2.Text = HttpUtility.HtmlEncode(row["CustomerName"].ToString());

        // These flags follow the same bool.Parse rule as the first column, so the IsClient and
        // IsSupplier columns must hold True or False text.
        chkCustomer2.Checked = bool.Parse(row["IsClient"].ToString());
        chkSupplier2.Checked = bool.Parse(row["IsSupplier"].ToString());

        lblNameAbbreviationValue2.Text = HttpUtility.HtmlEncode(row["NameAbbreviation"].ToString());

        lblPhoneValue2.Text = HttpUtility.HtmlEncode(row["Phone"].ToString());
        lblFaxValue2.Text = HttpUtility.HtmlEncode(row["Fax"].ToString());
        lblWebsiteValue2.Text = HttpUtility.HtmlEncode(row["Website"].ToString());
        lblCityValue2.Text = HttpUtility.HtmlEncode(row["City"].ToString());
        lblStateValue2.Text = HttpUtility.HtmlEncode(row["State"].ToString());
        lblCountryValue2.Text = HttpUtility.HtmlEncode(row["Country"].ToString());
        lblAddressLineValue2.Text = HttpUtility.HtmlEncode(row["AddressLine"].ToString());


        lblPayerNameValue2.Text = HttpUtility.HtmlEncode(row["PayerName"].ToString());
        lblTaxpayerIDValue2.Text = HttpUtility.HtmlEncode(row["TaxpayerID"].ToString());
        lblBusinesslicenseValue2.Text = HttpUtility.HtmlEncode(row["Businesslicense"].ToString());
        lblDepositBankValue2.Text = HttpUtility.HtmlEncode(row["DepositBank"].ToString());
        lblAccountNumberValue2.Text = HttpUtility.HtmlEncode(row["AccountNumber"].ToString());
        lblRegisteredCapitalValue2.Text = HttpUtility.HtmlEncode(row["RegisteredCapital"].ToString());
        lblLegalRepresentativeValue2.Text = HttpUtility.HtmlEncode(row["LegalRepresentative"].ToString());
        lblBusinessValue2.Text = HttpUtility.HtmlEncode(row["Business"].ToString());

        // The same text-based nature rule applies here: "1" is Enterprise, "0" is Personal, and
        // any other value leaves the label as it was.
        if (row["CustomerNature"].ToString() == 1.ToString())
        {
            lblCustomerNatureValue2.Text = uiMsg.get(lang, "common.CRM.Enterprise");
        }
        else if (row["CustomerNature"].ToString() == 0.ToString())
        {
            lblCustomerNatureValue2.Text = uiMsg.get(lang, "common.CRM.Personal");
        }

        // A language outside 1 to 5 leaves these five labels as they were rather than clearing
        // them.
        switch (lang)
        {
            case 1:
                lblCustomerTypeValue2.Text = HttpUtility.HtmlEncode(row["ctDataValue1"].ToString());
                lblCustomerClassValue2.Text = HttpUtility.HtmlEncode(row["ccDataValue1"].ToString());
                lblSupplierTypeValue2.Text = HttpUtility.HtmlEncode(row["stDataValue1"].ToString());
                lblIndustryValue2.Text = HttpUtility.HtmlEncode(row["iDataValue1"].ToString());
                lblCompanyTypeValue2.Text = HttpUtility.HtmlEncode(row["ptDataValue1"].ToString());
                break;
            case 2:
                lblCustomerTypeValue2.Text = HttpUtility.HtmlEncode(row["ctDataValue2"].ToString());
                lblCustomerClassValue2.Text = HttpUtility.HtmlEncode(row["ccDataValue2"].ToString());
                lblSupplierTypeValue2.Text = HttpUtility.HtmlEncode(row["stDataValue2"].ToString());
                lblIndustryValue2.Text = HttpUtility.HtmlEncode(row["iDataValue2"].ToString());
                lblCompanyTypeValue2.Text = HttpUtility.HtmlEncode(row["ptDataValue2"].ToString());
                break;
            case 3:
                lblCustomerTypeValue2.Text = HttpUtility.HtmlEncode(row["ctDataValue3"].ToString());
                lblCustomerClassValue2.Text = HttpUtility.HtmlEncode(row["ccDataValue3"].ToString());
                lblSupplierTypeValue2.Text = HttpUtility.HtmlEncode(row["stDataValue3"].ToString());
                lblIndustryValue2.Text = HttpUtility.HtmlEncode(row["iDataValue3"].ToString());
                lblCompanyTypeValue2.Text = HttpUtility.HtmlEncode(row["ptDataValue3"].ToString());
                break;
            case 4:
                lblCustomerTypeValue2.Text = HttpUtility.HtmlEncode(row["ctDataValue4"].ToString());
                lblCustomerClassValue2.Text = HttpUtility.HtmlEncode(row["ccDataValue4"].ToString());
                lblSupplierTypeValue2.Text = HttpUtility.HtmlEncode(row["stDataValue4"].ToString());
                lblIndustryValue2.Text = HttpUtility.HtmlEncode(row["iDataValue4"].ToString());
                lblCompanyTypeValue2.Text = HttpUtility.HtmlEncode(row["ptDataValue4"].ToString());
                break;
            case 5:
                lblCustomerTypeValue2.Text = HttpUtility.HtmlEncode(row["ctDataValue5"].ToString());
                lblCustomerClassValue2.Text = HttpUtility.HtmlEncode(row["ccDataValue5"].ToString());
                lblSupplierTypeValue2.Text = HttpUtility.HtmlEncode(row["stDataValue5"].ToString());
                lblIndustryValue2.Text = HttpUtility.HtmlEncode(row["iDataValue5"].ToString());
                lblCompanyTypeValue2.Text = HttpUtility.HtmlEncode(row["ptDataValue5"].ToString());
                break;
        }
    }
    /// <summary>
    /// Runs when another candidate is chosen in dropCustomer. It reloads only the second column and
    /// then reruns MarkCustomers. The first column is not read again from the database; it keeps
    /// the texts set on the first load.
    /// </summary>
    protected void dropCustomer_SelectedIndexChanged(object sender, EventArgs e)
    {
        // An empty selected value, such as when the list has no items, skips all work, so
        // hidMergerCustomerID keeps its previous value.
        if (!string.IsNullOrEmpty(dropCustomer.SelectedValue))
        {
            //Get User OaLanguage
            int userLanguage;
            // The language is resolved again with the same fallback to 3, because Page_Load's
            // local value does not survive the postback.
            try
            {
                userLanguage = short.Parse((Session["oaCurrentLanguage"]).ToString());
            }
            catch
            {
                userLanguage = 3;
            }

            //Load Language
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            Customer tmpCustomer = new Customer();
            tmpCustomer.CustomerID = dropCustomer.SelectedValue;
            // The hidden field is updated before the lookup, so it names the chosen candidate even
            // if that candidate is not found and the second column keeps its old values.
            hidMergerCustomerID.Value = dropCustomer.SelectedValue;
            ProcessCustomerFind tempP = new ProcessCustomerFind();
            tempP.Customer = tmpCustomer;
            tempP.Invoke();
            // MarkCustomers runs only after a successful load, so the colours always describe the
            // pair currently on screen.
            if (tempP.IsCustomerFound)
            {
                LoadCustomerInfo(tempP.ResultSet, uiMsg, userLanguage);
                MarkCustomers();
            }
        }
    }
    /// <summary>
    /// Sends the user back to CustomerSupplierEdit.aspx with the id and type kept in hidden fields
    /// since the first load. The values are appended to the query string exactly as stored, without
    /// further encoding.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Response.Redirect ends the current response, so no code placed after this call would
        // run.
        Response.Redirect("CustomerSupplierEdit.aspx?id=" + hidCustomerID.Value+"&type="+hidType.Value);
    }
}
