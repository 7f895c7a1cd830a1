/*
 * Fills the administration page's captions with localized text and builds a link to the custom
 * attribute list for each module. It then hides sections the user's rights don't allow. The
 * language comes from the session and picks strings from the shared UIMessageManager. The
 * session's ADRight value is read as a bit field that decides whether the tag1, tag3 and tag5
 * sections are shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administration_CustomAttrManagement : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        // All of this runs on the first request only, and postbacks skip it.
        if (!Page.IsPostBack)
        {
            int language;
            try
            {
                // If the session key is missing, ToString on null throws, and text that is not a
                // number makes Parse throw. The catch turns both cases into the fallback, and the
                // Int16 result widens to int.
                language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                // This is the fallback language code, used when the session value is missing or
                // cannot be parsed.
                language = 3;
            }
            // getInstance returns the shared message source, and each get call looks up one key
            // for the chosen language.
            UIMessageManager ui = UIMessageManager.getInstance();
            this.lblBasicInfo.Text = ui.get(language, "common.administration.BasicInfo");
            this.lblCustomAttribute.Text = ui.get(language, "common.CRM.CustomAttribute");
            this.lblFileType.Text = ui.get(language, "common.label.FileType");
            lblPersonalSettings.Text = ui.get(language, "common.administration.PersonalSettings");
            lblPublicSettings.Text = ui.get(language, "common.administration.PublicSettings");

            lblItem.Text = ui.get(language, "common.administration.Item");
            //自定义属性
            lblCustomer.Text = ui.get(language, "common.CRM.Customer");
            // Each link passes the module's enum value as an integer in the moduleid query string.
            // For example, if Customer had the value 1, the href would be
            // CustomAttrList.aspx?moduleid=1.
            aCustomer.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Customer).ToString();
            lblContact.Text = ui.get(language, "common.CRM.Contact");
            aContact.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Contact).ToString();
            lblEvent.Text = ui.get(language, "common.CRM.BusinessEvents");
            aEvent.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Event).ToString();
            lblProduct.Text = ui.get(language, "common.CRM.Product");
            aProduct.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Product).ToString();
            lblSalesOrder.Text = ui.get(language, "common.CRM.SalesOrder");
            aSalesOrder.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.SalesOrder).ToString();
            lblStaff .Text = ui.get(language, "common.HR.Staff");
            aStaff.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Staff).ToString();
            lblFixedAsset.Text = ui.get(language, "common.menu.FixedAssets");
            aFixedAsset.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.FixedAssets).ToString();
            lblEvaluationItem.Text = ui.get(language, "common.HR.EvaluationItem");
            aEvaluationItem.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.evaluationitem).ToString();
            // The three sub-items reuse the evaluation item caption and add a suffix, so this one
            // reads as the caption followed by " 1_1".
            lblEvaluationItem11.Text = ui.get(language, "common.HR.EvaluationItem") + " 1_1";
            aEvaluationItem11.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.evaluationitem1_1).ToString();
            lblEvaluationItem12.Text = ui.get(language, "common.HR.EvaluationItem") + " 1_2";
            aEvaluationItem12.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.evaluationitem1_2).ToString();
            lblEvaluationItem13.Text = ui.get(language, "common.HR.EvaluationItem") + " 1_3";
            aEvaluationItem13.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.Evaluationitem1_3).ToString();
            lblWeights.Text = ui.get(language, "common.HR.Weights");
            aWeights.HRef = "CustomAttrList.aspx?moduleid=" + ((int)CustomAttribute.modules.weights).ToString();
            // If ADRight is missing or zero, the else branch hides all three sections. Any other
            // value is tested bit by bit.
            if (Session["ADRight"] != null && int.Parse(Session["ADRight"].ToString())!=0 )
            {
                // Convert.ToInt32 with base 2 turns the string into a single-bit mask, and a zero
                // AND result hides the section. The three checks are independent, so any mix of
                // sections can stay visible.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    tag5.Visible = false;
                }                               
            }
            else
            {
                tag1.Visible = false;
                tag3.Visible = false;
                tag5.Visible = false;
            }
        }
    }
}
