/*
 * Sets localized labels, fills the product category tree and decides whether tag2 is shown. The
 * tree gets an all-categories root linking to ProductsList.aspx with id 0. It then adds one child
 * per entry that ProcessDataDictionaryFind returns for the ProductCategory type in the current
 * language, and every node targets the frmCommon frame. tag2 is hidden when CRRight is absent,
 * zero, or lacks the single bit tested below.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class CRM_ProductManagement : System.Web.UI.Page
{
    protected Label lblProductInfo;
    protected HtmlGenericControl tag1;
    protected Label lblNewProducts;
    protected HtmlGenericControl tag2;
    protected Label lblProductCategory;
    protected TreeView tvwProductCategory;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int Language;
            try
            {
                // A missing or non-numeric session language falls back to 3.
                Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = 3;
            };
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            lblProductInfo.Text = UIMsg.get(Language, "common.CRM.ProductInformation");
            lblProductCategory.Text = UIMsg.get(Language, "common.CRM.ProductCategorys");
            lblNewProducts.Text = UIMsg.get(Language, "common.CRM.NewProducts");


            // The tree is built only while it is empty, so nodes already present are not added a
            // second time.
            if (tvwProductCategory.Nodes.Count == 0)
            {
                TreeNode root = new TreeNode(UIMsg.get(Language, "common.CRM.AllCategories"), "0");
                root.NavigateUrl = "ProductsList.aspx?id=0";
                root.Target = "frmCommon";
                root.ImageUrl = "..\\Images\\CRM\\folder.png";
                tvwProductCategory.Nodes.Add(root);

                DataDictionary IDD = new DataDictionary();
                IDD.DataType = DataDictionaryType.ProductCategory;
                ProcessDataDictionaryFind PrcPDF = new ProcessDataDictionaryFind();
                PrcPDF.DataDictionary = IDD;
                PrcPDF.LanguageSerial = Language;
                PrcPDF.Invoke();

                // DataIDList and DataValueList are read at the same index: entry i takes its text
                // from DataValueList, and its value and link id from DataIDList. The loop count
                // follows DataIDList.
                for (int i = 0; i < PrcPDF.DataIDList.Count; i++)
                {
                    TreeNode node = new TreeNode(PrcPDF.DataValueList[i].ToString(), PrcPDF.DataIDList[i].ToString());
                    node.NavigateUrl = "ProductsList.aspx?id=" + PrcPDF.DataIDList[i].ToString();
                    node.Target = "frmCommon";
                    node.ImageUrl = "..\\Images\\CRM\\note.png";
                    root.ChildNodes.Add(node);
                }
            }


            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                tag2.Visible = false;
            }
            else
            {
                // The mask is the sixth bit from the right of the 30-digit string, value 32; e.g.
                // a CRRight of 32 gives 32 & 32 = 32 and keeps tag2 visible, while 31 gives 0 and
                // hides it.
                if ((int.Parse(Session["CRRight"].ToString()) & (Convert.ToInt32("000000000000000000000000100000", 2))) == 0)
                {
                    tag2.Visible = false;
                }
            }
        }
    }
}
