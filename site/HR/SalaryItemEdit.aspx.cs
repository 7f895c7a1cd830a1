/*
 * Edits the five language names of one salary item. On first load it fills the labels with text
 * for the session language, loads the item named by the "id" query value and keeps its id in a
 * hidden field. It shows the Save button only when an HR rights bit is set. On save, the trimmed
 * names and the hidden id go to the modify processor, and the parent window is then sent back to
 * the salary item list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class HR_SalaryItemEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first GET; on postback the text boxes and hidden id keep the
        // values the user posted.
        if (!IsPostBack)
        {
            int language;
            // A missing session value throws on ToString, and a non-numeric one throws in
            // int.Parse; both cases fall back to 3.
            try
            {
                language = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }

            UIMessageManager ml = UIMessageManager.getInstance();

            lblSalaryItemCode.Text = ml.get(language, "common.HR.SalaryItemCode");
            lblSalaryItemType.Text = ml.get(language, "common.HR.ItemType");
            lblSalaryItemName.Text = ml.get(language, "common.HR.SalaryItemName");
            lblSalaryItemName1.Text = ml.get(language, "common.administration.SimplifiedChinese") + ml.get(language, "common.label.Colon");
            lblSalaryItemName2.Text = ml.get(language, "common.administration.TraditionalChinese") + ml.get(language, "common.label.Colon");
            lblSalaryItemName3.Text = ml.get(language, "common.administration.English") + ml.get(language, "common.label.Colon");
            lblSalaryItemName4.Text = ml.get(language, "common.administration.Japanese") + ml.get(language, "common.label.Colon");
            lblSalaryItemName5.Text = ml.get(language, "common.administration.Korean") + ml.get(language, "common.label.Colon");

            // All five name validators share one required-field message.
            valrSalaryItemName1.ErrorMessage = ml.get(language, "common.message.InformationNeed");
            valrSalaryItemName2.ErrorMessage = valrSalaryItemName1.ErrorMessage;
            valrSalaryItemName3.ErrorMessage = valrSalaryItemName1.ErrorMessage;
            valrSalaryItemName4.ErrorMessage = valrSalaryItemName1.ErrorMessage;
            valrSalaryItemName5.ErrorMessage = valrSalaryItemName1.ErrorMessage;

            btnSave.Text = ml.get(language, "common.button.Save");

            // With no id the form stays empty and hidSalaryItemID stays blank, so a later save
            // sends an empty id.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                FenlaNor.Common.SalaryItem si = new FenlaNor.Common.SalaryItem();
                si.SalaryItemID = Request.QueryString["id"];

                FenlaNor.BusinessLogic.ProcessSalaryItemFind psif = new FenlaNor.BusinessLogic.ProcessSalaryItemFind();
                psif.SalaryItem = si;
                psif.Invoke();

                // If the item is not found, the page behaves as it does with no id.
                if (psif.IsFound)
                {
                    hidSalaryItemID.Value = psif.SalaryItem.SalaryItemID;

                    // IndexOf matches anywhere in the code and "SI" is tested first: "CI-SI" shows
                    // as a salary item. A code with neither leaves the type label blank.
                    if (psif.SalaryItem.SalaryItemCode.IndexOf("SI") > -1)
                    {
                        lblSalaryItemTypeValue.Text = ml.get(language, "common.HR.SalaryItems");
                    }
                    else if (psif.SalaryItem.SalaryItemCode.IndexOf("CI") > -1)
                    {
                        lblSalaryItemTypeValue.Text = ml.get(language, "common.HR.ChargebackItems");
                        lblSalaryItemTypeValue.CssClass = "redtext";
                    }

                    lblSalaryItemCodeValue.Text = psif.SalaryItem.SalaryItemCode;

                    txtSalaryItemName1.Text = psif.SalaryItem.SalaryItemName1;
                    txtSalaryItemName2.Text = psif.SalaryItem.SalaryItemName2;
                    txtSalaryItemName3.Text = psif.SalaryItem.SalaryItemName3;
                    txtSalaryItemName4.Text = psif.SalaryItem.SalaryItemName4;
                    txtSalaryItemName5.Text = psif.SalaryItem.SalaryItemName5;
                }
            }

            // Save stays visible only when HRRight is present, not zero, and has the masked bit
            // set; every other path hides it.
            if (Session["HRRight"] != null)
            {
                if (int.Parse(Session["HRRight"].ToString()) != 0)
                {
                    // The binary string parses to a mask with exactly one set bit. A rights value
                    // that has only other bits set gives 0 when ANDed with it.
                    int _int20 = Convert.ToInt32("000000100000000000000000000000", 2);
                    int _userRightValue = int.Parse(Session["HRRight"].ToString());

                    if ((_userRightValue & _int20) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }

                else
                {
                    btnSave.Visible = false;
                }
            }

            else
            {
                btnSave.Visible = false;
            }
        }
    }

    /// <summary>
    /// If a name validator fails, nothing is saved and the page re-renders with the error messages.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // Only the id and the five names are sent; the code and type shown on the page are
            // display-only and are not posted back.
            FenlaNor.Common.SalaryItem si = new FenlaNor.Common.SalaryItem();
            si.SalaryItemID = hidSalaryItemID.Value;
            si.SalaryItemName1 = txtSalaryItemName1.Text.Trim();
            si.SalaryItemName2 = txtSalaryItemName2.Text.Trim();
            si.SalaryItemName3 = txtSalaryItemName3.Text.Trim();
            si.SalaryItemName4 = txtSalaryItemName4.Text.Trim();
            si.SalaryItemName5 = txtSalaryItemName5.Text.Trim();

            FenlaNor.BusinessLogic.ProcessSalaryItemModify psim = new FenlaNor.BusinessLogic.ProcessSalaryItemModify();
            psim.SalaryItem = si;
            psim.Invoke();

            // The list page reloads in the parent window only after Invoke returns.
            Response.Write("<script language='javascript'>parent.location.href='SalaryItems.aspx'</script>");
        }
    }
}
