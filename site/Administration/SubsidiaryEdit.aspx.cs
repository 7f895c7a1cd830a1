/*
 * An ASP.NET page that adds, edits or deletes a subsidiary company together with its address. On
 * the first request it sets all texts from a language ID read from session, and if an id query
 * string is present it loads that company through ProcessCompanyFind and fills the text boxes. The
 * company and address IDs are kept in hidden fields across postbacks, so Save can reuse them or
 * make new GUIDs before calling ProcessCompanyModify. Save and Delete are hidden on load when a
 * bit in the session's ADRight value is clear, and both click handlers test that bit again through
 * HasSaveRight.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administration_SubsidiaryEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so on a postback the values the user typed are not
        // overwritten by the stored ones.
        if (!IsPostBack)
        {
            int LangID;
            //语言
            try
            {
                // A missing session value makes ToString throw on null, and a non-numeric or
                // out-of-range value makes Int16.Parse throw; either case falls back to 3.
                LangID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                LangID = 3;
            }
            //国际化支持
            UIMessageManager msgMger = UIMessageManager.getInstance();
            // These hidden fields carry the delete confirmation texts into the rendered page.
            hidTitle.Value = msgMger.get(LangID, "common.label.DeleteConfirmation");
            hidMessage.Value = msgMger.get(LangID, "common.message.DeleteWarning");
            hidYes.Value = msgMger.get(LangID, "common.button.OK");
            hidNo.Value = msgMger.get(LangID, "common.button.Cancel");
            //页面控件
            lblCompanyName.Text = msgMger.get(LangID, "common.administration.CompanyName");
            lblCompanyForeignName.Text = msgMger.get(LangID, "common.administration.CompanyForeignName");
            lblAddressLine.Text = msgMger.get(LangID, "common.administration.Address");
            lblForeignAddressLine.Text = msgMger.get(LangID, "common.administration.ForeignAddress");
            lblCity.Text = msgMger.get(LangID, "common.administration.City");
            lblState.Text = msgMger.get(LangID, "common.administration.State");
            lblCountry.Text = msgMger.get(LangID, "common.administration.Country");
            lblPostalCode.Text = msgMger.get(LangID, "common.administration.PostalCode");
            lblPhone.Text = msgMger.get(LangID, "common.administration.Phone");
            lblFax.Text = msgMger.get(LangID, "common.administration.Fax");
            lblTaxpayerID.Text = msgMger.get(LangID, "common.administration.TaxpayerID");
            lblDepositBank.Text = msgMger.get(LangID, "common.administration.DepositBank");
            lblAccountNumber.Text = msgMger.get(LangID, "common.administration.AccountNumber");
            lblWebsite.Text = msgMger.get(LangID, "common.administration.Website");
            lblEMail.Text = msgMger.get(LangID, "common.administration.EMail");
            btnSave.Text = msgMger.get(LangID, "common.button.Save");
            btnReturn.Text = msgMger.get(LangID, "common.button.Return");
            //校验
            valrCompanyName.ErrorMessage = msgMger.get(LangID, "common.message.CompanyNameNeed");
            valeEMail.ErrorMessage = msgMger.get(LangID, "common.message.EMailError");
            //删除按钮
            btnDelete.Value = msgMger.get(LangID, "common.button.Delete");
            // An inline style hides this button but it is still rendered, unlike setting Visible
            // to false, which renders nothing.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            //判断新建还是编辑
            if (String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblCompanyTitle.Text = msgMger.get(LangID, "common.administration.SubsidiaryAdd");
                // Without an id, hidCompanyID stays empty, so Save creates a new company ID.
                btnDelete.Visible = false;
            }
            else
            {
                lblCompanyTitle.Text = msgMger.get(LangID, "common.administration.EditSubsidiaryInfo");                
                // The raw query string value becomes the company ID that Save and Delete later
                // use.
                hidCompanyID.Value = Request.QueryString["id"];
                //要编辑的Company信息
                Company company = new Company();
                company.CompanyID = hidCompanyID.Value;

                ProcessCompanyFind process = new ProcessCompanyFind();
                process.Company = company;
                process.Invoke();
                
                // When nothing is found, the title turns into a red message and Save is hidden,
                // but Delete stays visible unless the rights check below hides it.
                if (process.IsFound == true)
                {
                    // Keeping the address ID lets Save reuse the loaded address instead of
                    // creating a new GUID for it.
                    hidAddressID.Value = process.Company.Address.AddressID;
                    txtCompanyName.Text = process.Company.CompanyName;
                    txtCompanyForeignName.Text = process.Company.CompanyForeignName;
                    txtAddressLine.Text = process.Company.Address.AddressLine;
                    txtForeignAddressLine.Text = process.Company.Address.ForeignAddressLine;
                    txtCity.Text = process.Company.Address.City;
                    txtState.Text = process.Company.Address.State;
                    txtCountry.Text = process.Company.Address.Country;
                    txtPostalCode.Text = process.Company.Address.PostalCode;
                    txtPhone.Text = process.Company.Phone;
                    txtFax.Text = process.Company.Fax;
                    txtTaxpayerID.Text = process.Company.TaxpayerID;
                    txtDepositBank.Text = process.Company.DepositBank;
                    txtAccountNumber.Text = process.Company.AccountNumber;
                    txtWebsite.Text = process.Company.Website;
                    txtEMail.Text = process.Company.EMail;
                }
                else
                {
                    lblCompanyTitle.Text = msgMger.get(LangID, "common.message.DataNotPresent");
                    lblCompanyTitle.ForeColor = System.Drawing.Color.Red;
                    
                    btnSave.Visible = false;
                    
                }
            }
            //权限检查
            if (Session["ADRight"] == null)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                
            }
            else if ((Int32.Parse(Session["ADRight"].ToString()) & (Convert.ToInt32("010000000000000000000000000000", 2))) == 0)//没有权限
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                
            }

        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("SubsidiaryList.aspx");
    }
    /// <summary>
    /// Applies the same null check and bit test as the load step, but when a click event runs, so a
    /// hidden button is not the only guard.
    /// </summary>
    private bool HasSaveRight()
    {
        if (Session["ADRight"] == null)
        {
            return false;
        }
        return (Int32.Parse(Session["ADRight"].ToString()) & (Convert.ToInt32("010000000000000000000000000000", 2))) != 0;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Page.IsValid reflects the required-name and email validators; if either fails, or the
        // right is missing, nothing is saved and the page stays.
        if (Page.IsValid && HasSaveRight())
        {
            Company company = new Company();
            Address address = new Address();
            //Process
            ProcessCompanyModify process = new ProcessCompanyModify();
            //address
            if (String.IsNullOrEmpty(hidAddressID.Value))
            {
                // An empty address ID means a new company, or an existing one that was not found,
                // so a fresh GUID is made.
                address.AddressID = Guid.NewGuid().ToString();
            }
            else
            {
                address.AddressID = hidAddressID.Value;
            }
            address.AddressLine = txtAddressLine.Text;
            address.ForeignAddressLine = txtForeignAddressLine.Text;
            address.City = txtCity.Text;
            address.State = txtState.Text;
            address.Country = txtCountry.Text;
            address.PostalCode = txtPostalCode.Text;
            //company
            if (String.IsNullOrEmpty(hidCompanyID.Value))
            {
                company.CompanyID = Guid.NewGuid().ToString();
            }
            else
            {
                company.CompanyID = hidCompanyID.Value;
            }
            company.CompanyName = txtCompanyName.Text;
            company.CompanyForeignName = txtCompanyForeignName.Text;
            company.Address = address;
            company.Phone = txtPhone.Text;
            company.Fax = txtFax.Text;
            company.TaxpayerID = txtTaxpayerID.Text;
            company.DepositBank = txtDepositBank.Text;
            company.AccountNumber = txtAccountNumber.Text;
            company.Website = txtWebsite.Text;
            company.EMail = txtEMail.Text;
            // Every company saved from this page is marked as not the master company.
            company.IsMaster = false;//新建公司为非主公司
            process.Company = company;
            process.Invoke();
            // This redirect is reached only if Invoke returns; an exception from Invoke skips it
            // and propagates.
            Response.Redirect("SubsidiaryList.aspx");
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (!HasSaveRight())
        {
            // Without the right the handler returns silently and the page is shown again.
            return;
        }
        try
        {
            ProcessCompanyRemove process = new ProcessCompanyRemove();
            Company company = new Company();
            // The ID comes from the hidden field set at load, so it is empty when the page was
            // opened without an id.
            company.CompanyID = hidCompanyID.Value;
            process.Company = company;
            process.Invoke();
        }
        catch { }
        Response.Redirect("SubsidiaryList.aspx");
    }
}
