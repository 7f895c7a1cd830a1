/*
 * Shows and edits the company record flagged as master. Page_Load runs only on the first request.
 * It picks the UI language from the session, translates every label, button and validator message,
 * and uses the session ADRight bit mask to hide the save area and the tabs the user may not reach.
 * Page_LoadComplete runs on every request that reaches it. It looks up the master company and
 * copies its fields into both the read-only labels and the edit text boxes, then switches between
 * the edit and add links. btnSave_Click builds a Company and its Address from those text boxes,
 * saves it through ProcessCompanyModify and redirects back to this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administration_CompanyInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UIMessageManager msmanager = UIMessageManager.getInstance();
        // Translations and permission-based visibility are set only on the first request, so
        // postbacks depend on the controls keeping the values they were given here.
        if (!IsPostBack)
        {
            int UI_Language;
            try
            {
                // A missing session entry makes ToString throw and a non-numeric value makes Parse
                // throw. Both cases land in the catch and fall back to language 3.
                UI_Language = System.Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                UI_Language = 3;
            }
            //This code block is for general translation
            this.lblCompanyName.Text = msmanager.get(UI_Language, "common.administration.CompanyName");
            this.lblCompanyForeignName.Text = msmanager.get(UI_Language, "common.administration.CompanyForeignName");
            this.lblAddressLine.Text = msmanager.get(UI_Language, "common.administration.Address");
            this.lblForeignAddressLine.Text = msmanager.get(UI_Language, "common.administration.ForeignAddress");
            this.lblCity.Text = msmanager.get(UI_Language, "common.administration.City");
            this.lblState.Text = msmanager.get(UI_Language, "common.administration.State");
            this.lblCountry.Text = msmanager.get(UI_Language, "common.administration.Country");
            this.lblPostalCode.Text = msmanager.get(UI_Language, "common.administration.PostalCode");
            this.lblPhone.Text = msmanager.get(UI_Language, "common.administration.Phone");
            this.lblFax.Text = msmanager.get(UI_Language, "common.administration.Fax");
            this.lblTaxpayerID.Text = msmanager.get(UI_Language, "common.administration.TaxpayerID");
            // Deposit bank and e-mail are the only labels that get the separate colon text
            // appended after their caption.
            this.lblDepositBank.Text = msmanager.get(UI_Language, "common.administration.DepositBank") + msmanager.get(UI_Language, "common.label.Colon");
            this.lblAccountNumber.Text = msmanager.get(UI_Language, "common.administration.AccountNumber");
            this.lblWebsite.Text = msmanager.get(UI_Language, "common.administration.Website");
            this.lblEMail.Text = msmanager.get(UI_Language, "common.administration.EMail") + msmanager.get(UI_Language, "common.label.Colon");
            // The second set of labels belongs to the edit area and reuses the same message keys
            // as the read-only set above.
            this.lblCompanyName2.Text = msmanager.get(UI_Language, "common.administration.CompanyName");

            this.lblCompanyForeignName2.Text = msmanager.get(UI_Language, "common.administration.CompanyForeignName");
            this.lblAddressLine2.Text = msmanager.get(UI_Language, "common.administration.Address");
            this.lblForeignAddressLine2.Text = msmanager.get(UI_Language, "common.administration.ForeignAddress");
            this.lblCity2.Text = msmanager.get(UI_Language, "common.administration.City");
            this.lblState2.Text = msmanager.get(UI_Language, "common.administration.State");
            this.lblCountry2.Text = msmanager.get(UI_Language, "common.administration.Country");
            this.lblPostalCode2.Text = msmanager.get(UI_Language, "common.administration.PostalCode");
            this.lblPhone2.Text = msmanager.get(UI_Language, "common.administration.Phone");
            this.lblFax2.Text = msmanager.get(UI_Language, "common.administration.Fax");
            this.lblTaxpayerID2.Text = msmanager.get(UI_Language, "common.administration.TaxpayerID");
            this.lblDepositBank2.Text = msmanager.get(UI_Language, "common.administration.DepositBank") + msmanager.get(UI_Language, "common.label.Colon");
            this.lblAccountNumber2.Text = msmanager.get(UI_Language, "common.administration.AccountNumber");
            this.lblWebsite2.Text = msmanager.get(UI_Language, "common.administration.Website");
            this.lblEMail2.Text = msmanager.get(UI_Language, "common.administration.EMail") + msmanager.get(UI_Language, "common.label.Colon");
            this.lblNewCompany.Text = msmanager.get(UI_Language, "common.message.NewCompany");
            this.valrCompanyName.ErrorMessage = msmanager.get(UI_Language, "common.message.CompanyNameNeed");
            this.valeEMail.ErrorMessage = msmanager.get(UI_Language, "common.message.EMailError");
            this.lblEdit.Text = msmanager.get(UI_Language, "common.button.Edit");
            this.lblNew.Text = msmanager.get(UI_Language, "common.button.Add");
            this.btnSave.Text = msmanager.get(UI_Language, "common.button.Save");
            this.btnReturn.Text = msmanager.get(UI_Language, "common.button.Return");
            this.lblCompanyInfo.Text = msmanager.get(UI_Language, "common.administration.CompanyInfo");
            this.lblSubsidiaryManagement.Text = msmanager.get(UI_Language, "common.administration.SubsidiaryManagement");
            this.lblDepartmentalManagement.Text = msmanager.get(UI_Language, "common.administration.DepartmentalManagement");
            this.lblUserManagement.Text = msmanager.get(UI_Language, "common.administration.UserManagement");
            this.lblRolesPermissions.Text = msmanager.get(UI_Language, "common.administration.RolesPermissions");
            this.lblCompanyInfo2.Text = msmanager.get(UI_Language, "common.administration.CompanyInfo");
            this.lblCompanyInfoEdit.Text = msmanager.get(UI_Language, "common.administration.CompanyInfoEdit");
            //This code block is to check view rights
            if (Session["ADRight"] != null)
            {
                // Each 30-digit binary string parses to a single bit: the leading 1 here is 2^29 =
                // 536870912, and the four masks below are 2^28 down to 2^25. For example, ADRight
                // 805306368 (2^29 + 2^28) keeps the save buttons and tag2 visible and hides tag3,
                // tag4 and tag5.
                if ((Convert.ToInt32(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    this.divButtons.Style.Add("display", "none");
                    this.btnSave.Visible = false;
                }
                if ((Convert.ToInt32(Session["ADRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    this.tag2.Visible = false;
                }
                if ((Convert.ToInt32(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    this.tag3.Visible = false;
                }
                if ((Convert.ToInt32(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    this.tag4.Visible = false;
                }
                if ((Convert.ToInt32(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    this.tag5.Visible = false;
                }
            }
            else
            {
                // With no ADRight in the session all four tabs are hidden but the save area is
                // left alone. btnSave_Click still refuses to save in that case.
                this.tag2.Visible = false;
                this.tag3.Visible = false;
                this.tag4.Visible = false;
                this.tag5.Visible = false;
            }
        }

    }

    /// <summary>
    /// LoadComplete fires after control event handlers, so btnSave_Click reads the submitted text
    /// boxes before this method refills them from the stored record.
    /// </summary>
    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        ProcessCompanysFind proCompFind = new ProcessCompanysFind();
        Company com = new Company();
        // The search input is a Company with only IsMaster set to true, so the lookup targets the
        // master company.
        com.IsMaster = true;
        proCompFind.Company = com;

        try
        {
            proCompFind.Invoke();
        }
        catch
        {
            // Redirect ends the response here, so the found check below is not reached after a
            // failed lookup.
            Response.Redirect("../ErrorPage.aspx");

        }
        // IsFound decides whether the page shows the stored record with an edit link, or the
        // new-company message with an add link.
        if (proCompFind.IsFound == true)
        {
            this.lblCompanyNameValue.Text = proCompFind.Company.CompanyName;
            this.lblCompanyForeignNameValue.Text = proCompFind.Company.CompanyForeignName;
            this.lblAddressLineValue.Text = proCompFind.Company.Address.AddressLine;
            this.lblForeignAddressLineValue.Text = proCompFind.Company.Address.ForeignAddressLine;
            this.lblCityValue.Text = proCompFind.Company.Address.City;
            this.lblStateValue.Text = proCompFind.Company.Address.State;
            this.lblCountryValue.Text = proCompFind.Company.Address.Country;
            this.lblPostalCodeValue.Text = proCompFind.Company.Address.PostalCode;
            this.lblPhoneValue.Text = proCompFind.Company.Phone;
            this.lblFaxValue.Text = proCompFind.Company.Fax;
            this.lblTaxpayerIDValue.Text = proCompFind.Company.TaxpayerID;
            this.lblDepositBankValue.Text = proCompFind.Company.DepositBank;
            this.lblAccountNumberValue.Text = proCompFind.Company.AccountNumber;
            this.lblWebsiteValue.Text = proCompFind.Company.Website;
            this.lblEmailValue.Text = proCompFind.Company.EMail;

            // The company and address IDs are written into text boxes so they come back on the
            // save postback. btnSave_Click treats an empty one as a new record.
            this.txtCompanyCode.Text = proCompFind.Company.CompanyID;
            this.txtCompanyName.Text = proCompFind.Company.CompanyName;
            this.txtCompanyForeignName.Text = proCompFind.Company.CompanyForeignName;
            this.txtAddressID.Text = proCompFind.Company.Address.AddressID;
            this.txtAddressLine.Text = proCompFind.Company.Address.AddressLine;
            this.txtForeignAddressLine.Text = proCompFind.Company.Address.ForeignAddressLine;
            this.txtCity.Text = proCompFind.Company.Address.City;
            this.txtState.Text = proCompFind.Company.Address.State;
            this.txtCountry.Text = proCompFind.Company.Address.Country;
            this.txtPostalCode.Text = proCompFind.Company.Address.PostalCode;
            this.txtPhone.Text = proCompFind.Company.Phone;
            this.txtFax.Text = proCompFind.Company.Fax;
            this.txtTaxpayerID.Text = proCompFind.Company.TaxpayerID;
            this.txtDepositBank.Text = proCompFind.Company.DepositBank;
            this.txtAccountNumber.Text = proCompFind.Company.AccountNumber;
            this.txtWebsite.Text = proCompFind.Company.Website;
            this.txtEMail.Text = proCompFind.Company.EMail;

            this.lnkEdit.Visible = true;
            this.lnkAdd.Visible = false;
            this.lblNewCompany.Visible = false;
        }
        else
        {
            this.lnkAdd.Visible = true;
            this.lnkEdit.Visible = false;
            this.lblNewCompany.Visible = true;
        }
    }


    protected void btnReturn_Click(object sender, EventArgs e)
    {

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The save-right check from Page_Load is repeated on the server: a request with no ADRight
        // in the session, or with bit 2^29 clear, returns without saving. Parsing a non-numeric
        // ADRight throws here.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0) return;
        // IsValid holds the combined result of the page validators, including the company-name and
        // e-mail validators whose messages Page_Load sets.
        if (IsValid)
        {
            Company com = new Company();
            Address addr = new Address();
            ProcessCompanyModify proComMd = new ProcessCompanyModify();

            // An empty address ID means no existing address was loaded, so a new GUID string
            // becomes its key. Otherwise the loaded ID is kept so the existing address is
            // targeted.
            if (this.txtAddressID.Text == "")     //for new
            {
                addr.AddressID = Guid.NewGuid().ToString();
            }
            else         //for update
            {
                addr.AddressID = this.txtAddressID.Text;
            }
            addr.AddressLine = this.txtAddressLine.Text;
            addr.ForeignAddressLine = this.txtForeignAddressLine.Text;
            addr.City = this.txtCity.Text;
            addr.State = this.txtState.Text;
            addr.Country = this.txtCountry.Text;
            addr.PostalCode = this.txtPostalCode.Text;

            // Same rule for the company: an empty code gets a fresh GUID, and a filled one keeps
            // the loaded company's ID.
            if (this.txtCompanyCode.Text == "")     //for new
            {
                com.CompanyID = Guid.NewGuid().ToString();
            }
            else                  //for update
            {
                com.CompanyID = this.txtCompanyCode.Text;
            }
            com.CompanyName = this.txtCompanyName.Text;
            com.CompanyForeignName = this.txtCompanyForeignName.Text;
            com.Address = addr;
            com.Phone = this.txtPhone.Text;
            com.Fax = this.txtFax.Text;
            com.TaxpayerID = this.txtTaxpayerID.Text;
            com.DepositBank = this.txtDepositBank.Text;
            com.AccountNumber = this.txtAccountNumber.Text;
            com.Website = this.txtWebsite.Text;
            com.EMail = this.txtEMail.Text;
            // Setting IsMaster to true keeps the saved company matching the IsMaster lookup in
            // Page_LoadComplete.
            com.IsMaster = true;

            proComMd.Company = com;
            proComMd.Invoke();
            // Redirecting issues a fresh GET, so Page_Load translates the page again and
            // Page_LoadComplete reloads the record just saved. The redirect is skipped when
            // validation fails.
            Response.Redirect("CompanyInfo.aspx");
        }
    }
}
