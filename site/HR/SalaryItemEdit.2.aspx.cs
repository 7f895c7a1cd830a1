/*
 * Saves five trimmed name texts for one salary item, keyed by the hidden field's value, through
 * SysLanguage.Update, then registers a client script for the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
public partial class HR_SalaryItemEdit : System.Web.UI.Page
{
    protected void btnSave_Click(object sender, EventArgs e)
    {
        string lang1 = txtSalaryItemName1.Text.Trim();
        string lang2 = txtSalaryItemName2.Text.Trim();
        string lang3 = txtSalaryItemName3.Text.Trim();
        string lang4 = txtSalaryItemName4.Text.Trim();
        string lang5 = txtSalaryItemName5.Text.Trim();
        // The five texts are passed in order; an empty box goes in as an empty string.
        SysLanguage.Update("AOSalaryItem",hidSalaryItemID.Value,lang1,lang2,lang3,lang4,lang5);
        // Reached only if the update does not throw.
        base.ClientScript.RegisterClientScriptBlock(this.GetType(), "Msg", Util.Msg("操作成功！", "parent.Dialog.hide();"));
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
