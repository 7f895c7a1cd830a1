/*
 * On the first request the page reads the UI language from session and fills its texts from
 * UIMessageManager. It then searches companies with an IsMaster-false criterion, builds the grid's
 * four columns in code and binds the result, or shows the no-data block if nothing is found.
 * Finally it hides the add button unless the session rights hold one bit.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// The subsidiary companies (SubsidiaryList.aspx, framed by SubsidiaryManagement), the page that
/// SubsidiaryEdit returns to: each company's name opens SubsidiaryEdit, the add button opens
/// SubsidiaryEdit for a new subsidiary.
/// </summary>
public partial class Administration_SubsidiaryList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels, grid and button visibility are set only on the first request, not on postbacks.
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // A missing session entry (ToString on null throws), non-numeric text or a value
                // outside short's range all reach the catch, so the page falls back to English
                // instead of failing.
                languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = FenlaNor.Common.Constants.LANGUAGE_ENGLISH;
            }

            UIMessageManager uiManager = UIMessageManager.getInstance();
            this.lblTitle.Text = uiManager.get(languageID, "common.administration.SubsidiaryManagement");
            this.lblDataNotFound.Text = uiManager.get(languageID, "common.message.NoDataFound");
            this.btnAdd.Text = uiManager.get(languageID, "common.administration.SubsidiaryAdd");
            // Hidden first so the message appears only from the else branch below, when the search
            // finds nothing.
            this.divNodata.Visible = false;

            FenlaNor.Common.Company company = new FenlaNor.Common.Company();
            company.IsMaster = false;
            FenlaNor.BusinessLogic.ProcessCompanysFind find = new FenlaNor.BusinessLogic.ProcessCompanysFind();
            find.Company = company;
            find.Invoke();
            if (find.IsFound)
            {
                // The name column links each row by its CompanyID, so a row with CompanyID 7 links
                // to SubsidiaryEdit.aspx?id=7.
                HyperLinkField hfName = new HyperLinkField();
                hfName.HeaderText = uiManager.get(languageID, "common.administration.CompanyName");
                hfName.DataTextField = "CompanyName";
                hfName.DataNavigateUrlFields = new string[] { "CompanyID" };
                hfName.DataNavigateUrlFormatString = "SubsidiaryEdit.aspx?id={0}";
                BoundField bfForeignName = new BoundField();
                bfForeignName.HeaderText = uiManager.get(languageID, "common.administration.CompanyForeignName");
                bfForeignName.DataField = "CompanyForeignName";
                BoundField bfPhone = new BoundField();
                bfPhone.HeaderText = uiManager.get(languageID, "common.administration.Phone");
                bfPhone.DataField = "Phone";
                BoundField bfAddress = new BoundField();
                bfAddress.HeaderText = uiManager.get(languageID, "common.administration.Address");
                bfAddress.DataField = "AddressLine";
                this.gridviewSubsidiary.Columns.Add(hfName);
                this.gridviewSubsidiary.Columns.Add(bfForeignName);
                this.gridviewSubsidiary.Columns.Add(bfPhone);
                this.gridviewSubsidiary.Columns.Add(bfAddress);
                this.gridviewSubsidiary.DataSource = find.ResultSet;
                this.gridviewSubsidiary.DataKeyNames = new string[] { "CompanyID" };
                this.gridviewSubsidiary.DataBind();
            }
            else
            {
                this.divNodata.Visible = true;
            }

            // Adding subsidiaries needs the subsidiary right, as on SubsidiaryEdit.
            if (Session["ADRight"] == null
                || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
            {
                // Convert.ToInt32 with base 2 turns the 30-digit mask into 2^28 (268435456): a
                // right of 268435457 keeps the button and a right of 1 hides it. ADRight must
                // parse as an int, or int.Parse throws.
                this.btnAdd.Visible = false;
            }
        }
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Sent without an id, unlike the grid's links of the form SubsidiaryEdit.aspx?id={0}.
        Response.Redirect("SubsidiaryEdit.aspx");
    }
}
