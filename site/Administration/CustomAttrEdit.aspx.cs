/*
 * Edits one custom attribute. On the first request the page localizes its labels for the session's
 * language. If the query string has an id, it loads that attribute into the form and into hidden
 * fields, and it hides Save unless the session rights value has the required bit. On postback,
 * btnSave_Click rebuilds the attribute from the form and hidID, invokes the modify process and
 * redirects to the list. The list's moduleid comes from hidModuleID in both redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Administration_CustomAttrEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request. On a postback, view state keeps the loaded values, and
        // re-running this would overwrite the user's edits before btnSave_Click reads them.
        if (!IsPostBack)
        {
            short langID;
            // A missing session entry, a non-numeric value or a value outside the short range all
            // fall through to language 3.
            try
            {
                langID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langID = 3;
            }
            UIMessageManager ui = UIMessageManager.getInstance();
            lblSequece.Text = ui.get(langID, "common.administration.Sequence") + ui.get(langID, "common.label.Colon");
            lblDataValue1.Text = ui.get(langID, "common.administration.SimplifiedChinese") + ui.get(langID, "common.label.Colon");
            lblDataValue2.Text = ui.get(langID, "common.administration.TraditionalChinese") + ui.get(langID, "common.label.Colon");
            lblDataValue3.Text = ui.get(langID, "common.administration.English") + ui.get(langID, "common.label.Colon");
            lblDataValue4.Text = ui.get(langID, "common.administration.Japanese") + ui.get(langID, "common.label.Colon");
            lblDataValue5.Text = ui.get(langID, "common.administration.Korean") + ui.get(langID, "common.label.Colon");
            btnSave.Text = ui.get(langID, "common.button.Save");
            btnReturn.Text = ui.get(langID, "common.button.Return");
            chkEnable.Text = ui.get(langID, "common.label.Enable");
            valrDataValue3.ErrorMessage = ui.get(langID, "common.message.EnglishNeed");


            // With no id, the text boxes and both hidden fields stay blank.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // hidID carries the id across the postback, where btnSave_Click uses it as the ID
                // of the record to modify.
                this.hidID.Value = Request.QueryString["id"];

                FenlaNor.Common.CustomAttribute customAttr = new FenlaNor.Common.CustomAttribute();
                customAttr.ID = hidID.Value;

                FenlaNor.BusinessLogic.ProcessCustomAttributeFind oFind = new FenlaNor.BusinessLogic.ProcessCustomAttributeFind();
                oFind.CustomAttribute = customAttr;

                oFind.Invoke();
                // When nothing is found, the form keeps its blank defaults and the title is not
                // set.
                if (oFind.IsFound)
                {
                    lblSequeceValue.Text = oFind.CustomAttribute.SortNumber.ToString();
                    // hidModuleID is the only source of the moduleid used by both redirects.
                    hidModuleID.Value = oFind.CustomAttribute.ModuleID.ToString();
                    txtDataValue1.Text = oFind.CustomAttribute.DataValue1;
                    txtDataValue2.Text = oFind.CustomAttribute.DataValue2;
                    txtDataValue3.Text = oFind.CustomAttribute.DataValue3;
                    txtDataValue4.Text = oFind.CustomAttribute.DataValue4;
                    txtDataValue5.Text = oFind.CustomAttribute.DataValue5;
                    chkEnable.Checked = oFind.CustomAttribute.IsEnable;
                    lblTitle.Text = ui.get(langID, FenlaNor.Operational.BasicInfoProcessor.getCustomAttrTitle(oFind.CustomAttribute.ModuleID))
                        + "-" + ui.get(langID, "common.CRM.CustomAttribute");
                    // A system-preset attribute's enable state can't be changed from the page.
                    if (oFind.CustomAttribute.SystemPreset)
                    {
                        chkEnable.Enabled = false;
                    }
                }

            }

            // Save is hidden when the rights entry is missing or zero. Here int.Parse throws for a
            // non-numeric value.
            if (this.Session["ADRight"] == null || int.Parse(this.Session["ADRight"].ToString()) == 0)
            {
                btnSave.Visible = false;
            }
            else
            {
                // Convert.ToInt32 with base 2 turns the binary string into a one-bit mask. Save
                // stays visible only when that bit is set in the rights value.
                if ((int.Parse(this.Session["ADRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {

                    btnSave.Visible = false;

                }

            }
        }

    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        this.Response.Redirect("CustomAttrList.aspx?moduleid=" + hidModuleID.Value);
    }
    /// <summary>
    /// Repeats the load-time check for the postback itself. TryParse turns a missing, non-numeric
    /// or zero value into false instead of throwing.
    /// </summary>
    private bool HasSaveRight()
    {
        object right = this.Session["ADRight"];
        int value;
        if (right == null || !int.TryParse(right.ToString(), out value) || value == 0)
        {
            return false;
        }
        return (value & Convert.ToInt32("000000100000000000000000000000", 2)) != 0;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Without the right, the click leaves the user on the page and saves nothing.
        if (!HasSaveRight())
        {
            return;
        }

        // Sort number and module id are not set on this object, only the ID, the five texts and
        // the enable flag.
        FenlaNor.Common.CustomAttribute customAttr = new FenlaNor.Common.CustomAttribute();

        customAttr.ID = hidID.Value;
        customAttr.DataValue1 = txtDataValue1.Text;
        customAttr.DataValue2 = txtDataValue2.Text;
        customAttr.DataValue3 = txtDataValue3.Text;
        customAttr.DataValue4 = txtDataValue4.Text;
        customAttr.DataValue5 = txtDataValue5.Text;
        customAttr.IsEnable = chkEnable.Checked;
        FenlaNor.BusinessLogic.ProcessCustomAttrModify op = new FenlaNor.BusinessLogic.ProcessCustomAttrModify();
        op.CustomAttribute = customAttr;
        op.Invoke();

        this.Response.Redirect("CustomAttrList.aspx?moduleid=" + hidModuleID.Value);
    }
}
