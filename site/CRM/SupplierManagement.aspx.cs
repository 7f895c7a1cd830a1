/*
 * Fills the customer and supplier navigation on the first request. It sets localized captions,
 * then builds a customer-type tree whose nodes open CustomersList.aspx in the frame frmCommon.
 * Finally it hides tag1 and tag3 according to the two session rights values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SupplierManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
       
            #region 初始化语言

            int currentLanguage;
            try
            {
                // Missing or non-numeric language settings fall back to language 3.
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            #endregion

            lblCustomerInfo.Text = uiMsg.get(currentLanguage, "common.CRM.CustomerInformation");
            lblSupplierInfo.Text = uiMsg.get(currentLanguage, "common.CRM.SupplierInformation");
            lblCustomerType.Text = uiMsg.get(currentLanguage, "common.CRM.CustomerTypes");
            lblNewCustomersSuppliers.Text = uiMsg.get(currentLanguage, "common.CRM.NewCustomersSuppliers");
           
            #region 初始化客户类别树
           
            // The tree is built only while it is empty, which avoids adding the nodes twice.
            if (tvwCustomerType.Nodes.Count == 0)
            {

                TreeNode tn0 = new TreeNode(uiMsg.get(currentLanguage, "common.CRM.AllCustomers"), "0");
                // The root node lists all customers with id 0. Every node passes type 2, and each
                // child passes its dictionary ID, so ID 7 gives "CustomersList.aspx?id=7&type=2".
                tn0.NavigateUrl = "CustomersList.aspx?id=0" + "&type=" + 2;
                tn0.Target = "frmCommon";
                tn0.ImageUrl = @"..\Images\CRM\folder.png";
                tvwCustomerType.Nodes.Add(tn0);

                DataDictionary datadictionary = new DataDictionary();
                // Entries of dictionary type 4 become the child nodes, with captions in the
                // current language.
                datadictionary.DataType = 4;
                ProcessDataDictionaryFind processdatadictionaryfind = new ProcessDataDictionaryFind();
                processdatadictionaryfind.DataDictionary = datadictionary;
                processdatadictionaryfind.LanguageSerial = currentLanguage;
                processdatadictionaryfind.Invoke();
                for (int i = 0; i < processdatadictionaryfind.DataIDList.Count; i++)
                {
                    TreeNode tnn = new TreeNode(processdatadictionaryfind.DataValueList[i].ToString(), processdatadictionaryfind.DataIDList[i].ToString());
                    tnn.NavigateUrl = "CustomersList.aspx?id=" + processdatadictionaryfind.DataIDList[i].ToString() + "&type=" + 2 + "";
                    tnn.Target = "frmCommon";
                    tnn.ImageUrl = @"..\Images\CRM\note.png";
                    tn0.ChildNodes.Add(tnn);
                }
            }
            #endregion
            
            #region 权限控制
            string powerString;
            string powerString2;
            // A missing or zero rights value becomes a string of thirty zeros, which int.Parse
            // reads as 0.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                powerString = "000000000000000000000000000000";

            }
            else
            {
                powerString = Session["CRRight"].ToString();
            }

            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                powerString2 = "000000000000000000000000000000";

            }
            else
            {
                powerString2 = Session["CRRight2"].ToString();
            }


            // With both values zero, tag1 and tag3 are hidden. Otherwise tag3 needs bit 2^29
            // (536870912) in CRRight, so a nonzero CRRight2 alone keeps tag1 but not tag3.
            if (int.Parse(powerString) == 0 && int.Parse(powerString2) == 0)
            {
                tag1.Visible = false;
                tag3.Visible = false;
               
            }
            else
            {
                if ((int.Parse(powerString) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
            }
            #endregion
        }
    }
}
