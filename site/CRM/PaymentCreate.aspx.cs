/*
 * Builds a localized menu of finance links and hides each entry whose permission bits are all
 * clear in the session. Page_Load sets the label texts, then hides every tag except tag1 and tag5
 * if any of CRRight, CRRight2 or RPRight is missing. Otherwise each session value is parsed as a
 * decimal int and ANDed with masks written as 30-digit binary strings. An entry is hidden when the
 * result is zero, and where several masks are tested, the entry stays visible if any one of them
 * matches.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class CRM_PaymentCreate : System.Web.UI.Page
{
    protected Label lblBankAccount;
    protected HtmlGenericControl tag1;
    protected Label lblBankStatements;
    protected HtmlGenericControl tag2;
    protected Label lblReceiptCreate;
    protected HtmlGenericControl tag3;
    protected Label lblReceipList;
    protected HtmlGenericControl tag4;
    protected Label lblPaymentCreate;
    protected HtmlGenericControl tag5;
    protected Label lblPaymentList;
    protected HtmlGenericControl tag6;
    protected Label lblMonthlySettlement;
    protected HtmlGenericControl tag7;
    protected Label lblReport;
    protected HtmlGenericControl tag8;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int Language;
            try
            {
                // Falls back to language 3 when the session value is missing or not a valid Int16.
                Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = 3;
            };
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            lblBankAccount.Text = UIMsg.get(Language, "common.menu.BankAccount");
            lblBankStatements.Text = UIMsg.get(Language, "common.CRM.BankStatements");
            lblReceiptCreate.Text = UIMsg.get(Language, "common.CRM.ReceiptCreate");
            lblReceipList.Text = UIMsg.get(Language, "common.CRM.ReceiptList");
            lblPaymentCreate.Text = UIMsg.get(Language, "common.CRM.CreatePayment");
            lblPaymentList.Text = UIMsg.get(Language, "common.CRM.PaymentList");
            lblMonthlySettlement.Text = UIMsg.get(Language, "common.CRM.MonthlySettlement");
            lblReport.Text = UIMsg.get(Language, "common.label.Report");

            // tag1 and tag5 are not touched by this method, so they remain visible in both
            // branches.
            if (Session["CRRight"] == null || Session["CRRight2"] == null || Session["RPRight"] == null)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag6.Visible = false;
                tag7.Visible = false;
                tag8.Visible = false;
            }
            else
            {
                // Convert.ToInt32 with base 2 turns the mask string into its integer value; the
                // string ending in a single 1 gives 1. So a CRRight of 5 gives 5 & 1 = 1 and tag2
                // stays visible, while 4 gives 0 and hides it.
                if ((int.Parse(Session["CRRight"].ToString()) & (Convert.ToInt32("000000000000000000000000000001", 2))) == 0)
                {
                    tag2.Visible = false;
                }
                // tag3 depends only on the leftmost of the 30 bits of CRRight2.
                if ((int.Parse(Session["CRRight2"].ToString()) & (Convert.ToInt32("100000000000000000000000000000", 2))) == 0)
                {
                    tag3.Visible = false;
                }
                // tag4 is hidden only when none of the three leftmost bits of CRRight2 is set. The
                // first of these is the bit that controls tag3, so tag4 shows whenever tag3 does.
                if ((int.Parse(Session["CRRight2"].ToString()) & (Convert.ToInt32("100000000000000000000000000000", 2))) == 0 && (int.Parse(Session["CRRight2"].ToString()) & (Convert.ToInt32("010000000000000000000000000000", 2))) == 0 && (int.Parse(Session["CRRight2"].ToString()) & (Convert.ToInt32("001000000000000000000000000000", 2))) == 0)
                {
                    tag4.Visible = false;
                }
                // tag6 tests three adjacent bits of CRRight and is hidden only when all three are
                // clear.
                if ((int.Parse(Session["CRRight"].ToString()) & (Convert.ToInt32("000000000000000000000100000000", 2))) == 0 && (int.Parse(Session["CRRight"].ToString()) & (Convert.ToInt32("000000000000000000000010000000", 2))) == 0 && (int.Parse(Session["CRRight"].ToString()) & (Convert.ToInt32("000000000000000000000001000000", 2))) == 0)
                {
                    tag6.Visible = false;
                }
                // tag7 depends on the fourth bit from the left of CRRight2.
                if ((int.Parse(Session["CRRight2"].ToString()) & (Convert.ToInt32("000100000000000000000000000000", 2))) == 0)
                {
                    tag7.Visible = false;
                }
                // tag8 is checked against RPRight rather than the CRM rights, and it stays visible
                // if either of its two leftmost bits is set.
                if ((int.Parse(Session["RPRight"].ToString()) & (Convert.ToInt32("100000000000000000000000000000", 2))) == 0 && (int.Parse(Session["RPRight"].ToString()) & (Convert.ToInt32("010000000000000000000000000000", 2))) == 0)
                {
                    tag8.Visible = false;
                }

            }
        }
    }
}
