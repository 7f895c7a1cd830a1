using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Administration_WCF : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int cL;
            try
            {
                cL = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                cL = 3;
            }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();

            lblWCFTitle.Text = uIMessageManager.get(cL, "common.administration.WCFServiceConfiguration");

            btnSave.Text = uIMessageManager.get(cL, "common.button.Save");
            btnReturn.Text = uIMessageManager.get(cL, "common.button.Return");

            lblCurrentEndpoint.Text = uIMessageManager.get(cL, "common.administration.CurrentEndpointValue") + uIMessageManager.get(cL, "common.label.Colon");
            lblRevisedTo.Text = uIMessageManager.get(cL, "common.label.RevisedTo") + uIMessageManager.get(cL, "common.label.Colon");
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Response.Redirect("Settings.aspx?id=00000000-0000-0000-0000-000000000000");
        }
    }
}
