/*
 * On first load only, the page fills four labels with text in the session's language. It then
 * shows or hides the controls tag1, tag2 and tag4 from two permission values held in session. A
 * missing or zero value in either slot counts as having none of the tested bits.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OA.DAO;

public partial class CRM_SalesOrderCreate : System.Web.UI.Page
{
    /// <summary>
    /// 页面载入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int oaCurrentLanguage;
            // Any failure falls back to language 3, whether the session entry is missing or the
            // value is outside short range.
            try { oaCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { oaCurrentLanguage = 3; }
            UIMessageManager ms = UIMessageManager.getInstance();
            //显示文本
            lblBusinessEvents.Text = ms.get(oaCurrentLanguage, "common.CRM.NewBusinessEvents");
            //business event list
            lblBusinessEventList.Text = ms.get(oaCurrentLanguage, "common.CRM.BusinessEventList");
            //创建新销售订单
            lblCreatingSalesOrder.Text = ms.get(oaCurrentLanguage, "common.CRM.CreatingSalesOrder");
            //sales order list
            lblSalesOrderList.Text = ms.get(oaCurrentLanguage, "common.CRM.SalesOrderList");

            string CRRight;
            // The null check runs first, so ToString is never called on null. A non-numeric value
            // makes int.Parse throw here.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                // This string parses to 0 at the later check, so a missing value behaves like a
                // stored zero.
                CRRight = "000000000000000000000000000000";
            }
            else
            {
                CRRight = Session["CRRight"].ToString();
            }

            string CRRight2;
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                CRRight2 = "000000000000000000000000000000";
            }
            else
            {
                CRRight2 = Session["CRRight2"].ToString();
            }

            // When both values are zero, all three controls are hidden. tag1 is hidden only in
            // this branch.
            if (int.Parse(CRRight) == 0 && int.Parse(CRRight2) == 0)
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag4.Visible = false;

            }
            else
            {
                // Each mask has a single set bit: the 1 at the ninth of 30 digits gives bit 21,
                // value 2097152. A clause is zero when that bit is clear, and tag2 is hidden only
                // when all six bits, three from each value, are clear.
                if ((int.Parse(CRRight) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                {
                    tag2.Visible = false;
                }
                // tag4 depends on CRRight alone and is hidden only when all seven of these bits
                // are clear.
                if ((int.Parse(CRRight) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0)
                {
                    tag4.Visible = false;
                }
            }
  
        }
    }
}
