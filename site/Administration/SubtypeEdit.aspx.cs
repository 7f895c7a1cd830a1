/*
 * Edits one subtype record. On the first request it checks the numeric id in the query string and
 * keeps it in a hidden field. It then looks up the parent item's name and data dictionary id, and
 * has OSubtype fill the sequence, default and five data value controls. Save sends the hidden ids
 * and control values back to OSubtype.Save and reads its IsSequenceExisted and IsDuplicateDefault
 * flags afterwards. It shows an alert on failure and returns to the list page only on success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;
using FenlaNor.Operational;
using FenlaNor.Permission.LarkPermission;

public partial class Administration_SubtypeEdit : System.Web.UI.Page
{
    /// <summary>
    /// Page Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading runs only on the first request, so a postback does not overwrite the user's
        // edits with stored values.
        if (!IsPostBack)
        {
            if (Util.IsIntNum(Request.QueryString["id"]) == true)
            {
                // The id is kept in a hidden field because btnSave_Click reads it from there
                // instead of from the query string.
                hidSubtypeID.Value = Util.FilterInput(Request.QueryString["id"]);

                DataTable dt = ODataDictionary.GetBySubtypeID(Convert.ToInt32(hidSubtypeID.Value));
                // If no row comes back, the item name label and hidDataDictionaryID keep their
                // empty values.
                if (dt.Rows.Count > 0)
                {
                    lblItemNameValue.Text = dt.Rows[0]["DDName"].ToString();
                    hidDataDictionaryID.Value = dt.Rows[0]["DataDictionaryID"].ToString();
                }

                OSubtype.LoadForEdit(Convert.ToInt32(hidSubtypeID.Value),
                    txtSequence, chkDefault, txtDataValue1, txtDataValue2,
                    txtDataValue3, txtDataValue4, txtDataValue5);

                hidTitle.Value = lblTitle.Text + " - " + lblItemNameValue.Text;
            }
            else
            {
                // A missing or non-numeric id goes straight back to the list page.
                RedirectEditToReturnPage();
            }
        }
    }

    /// <summary>
    /// Handling of save button click event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The validators require a sequence matching ^[1-9]\d*$ with at most 3 characters, so "12"
        // passes and "012" fails; Convert.ToInt32 on txtSequence below depends on this.
        if (Page.IsValid == false)
        {
            return;
        }

        bool isSuccessful = true;
        int returnResult =  OSubtype.Save(
            Convert.ToInt32(hidSubtypeID.Value),
            Convert.ToInt32(hidDataDictionaryID.Value),
            Convert.ToInt32(txtSequence.Text),
            chkDefault.Checked,
            txtDataValue1.Text, txtDataValue2.Text,
            txtDataValue3.Text, txtDataValue4.Text,
            txtDataValue5.Text);

        // The sequence check wins over the default check, and a plain failed result shows no alert
        // and leaves the user on the page.
        if (OSubtype.IsSequenceExisted == true)
        {
            isSuccessful = false;
            LogicUtil.AddAlert("The sequence is existed. Please type another one.");
        }
        else if (OSubtype.IsDuplicateDefault == true)
        {
            isSuccessful = false;
            LogicUtil.AddAlert("Only one default can be selected.");
        }
        else if (returnResult == Constant.ResultNotSuccess)
        {
            isSuccessful = false;
        }

        if (isSuccessful == true)
        {
            RedirectEditToReturnPage();
        }
    }

    /// <summary>
    /// Handling of return button click event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        RedirectEditToReturnPage();
    }

    /// <summary>
    /// Redirect to Previous Page for ADD and Edit
    /// </summary>
    private void RedirectEditToReturnPage()
    {
        // The list page's filter values are passed back, and the id comes from
        // OSubtype.DataDictionaryID rather than from the hidden field.
        string strResponse = "subtypelist.aspx?mt=" + Util.FilterInput(Request.QueryString["mt"])
            + "&ftn=" + Util.FilterInput(Request.QueryString["ftn"])
            + "&fttype=" + Util.FilterInput(Request.QueryString["fttype"])
            + "&dsc=" + Util.FilterInput(Request.QueryString["dsc"])
            + "&id=" + OSubtype.DataDictionaryID;

        Response.Redirect(strResponse);
    }
}
