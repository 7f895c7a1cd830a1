/*
 * Sets the captions on the salary scheme edit page from the labels stored for this page in the
 * zh-cn culture, and does so on every load, postbacks included.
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
using Utility;

public partial class HR_SalarySchemeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DataSet ds;

        // Each caption below takes the "value" column of a row picked by fixed index, so the order
        // of the returned rows decides which text lands where; rows 2 to 11 are not read.
        ds = CommonBiz.GetLabels("SalarySchemeEdit", "zh-cn");
        lblSalarySchemeTitle.Text = ds.Tables[0].Rows[0]["value"].ToString();
        lblSalarySchemeName.Text = ds.Tables[0].Rows[1]["value"].ToString();
        lblSalaryItems.Text = ds.Tables[0].Rows[12]["value"].ToString();
        lblChargebackItems.Text = ds.Tables[0].Rows[13]["value"].ToString();
        lblCreator.Text = ds.Tables[0].Rows[14]["value"].ToString();
        lblModifier.Text = ds.Tables[0].Rows[15]["value"].ToString();
        btnSave.Text = ds.Tables[0].Rows[16]["value"].ToString();
        // btnDelete takes its caption through Value, not Text.
        btnDelete.Value = ds.Tables[0].Rows[17]["value"].ToString();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {

    }
}
