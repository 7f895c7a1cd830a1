/*
 * Builds the customer management page on its first request only; postbacks skip all of it. It
 * localizes four labels and builds a customer-type tree whose root ("all customers", id 0) and
 * children, which are data dictionary entries for the current language, link to CustomersList.aspx
 * in the frmCommon frame. It then hides tabs based on two permission values read from session.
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

public partial class CRM_CustomerManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // If the session entry is missing, ToString on null throws; if it is not a number,
                // the parse throws. Either way the catch falls back to Chinese.
                lang = Int16.Parse(Session[SystemConstant.sysSession_CurrentLanguage].ToString());
            }
            catch
            {
                // 如果读取期间发生错误，则默认为中文
                lang = (int)SystemConstant.sysEnumLanguage.CHINESE;
            }

            UIMessageManager objUIMsg = UIMessageManager.getInstance();
            lblCustomerInfo.Text = objUIMsg.get(lang, "common.CRM.CustomerInformation");
            lblSupplierInfo.Text = objUIMsg.get(lang, "common.CRM.SupplierInformation");
            lblCustomerType.Text = objUIMsg.get(lang, "common.CRM.CustomerTypes");
            lblNewCustomersSuppliers.Text = objUIMsg.get(lang, "common.CRM.NewCustomersSuppliers");

            // Keeps a second root from being added when the tree already has nodes.
            if (tvwCustomerType.Nodes.Count == 0)
            {
                TreeNode customer = new TreeNode(objUIMsg.get(lang, "common.CRM.AllCustomers"), "0");
                customer.NavigateUrl = "CustomersList.aspx?id=0&type=" + ((int)SystemConstant.sysCRTypeStatus.CUSTOMER).ToString();
                customer.Target = "frmCommon";
                customer.ImageUrl = "..\\Images\\CRM\\folder.png";
                tvwCustomerType.Nodes.Add(customer);

                DataDictionary objDD = new DataDictionary();
                // 客户类型
                objDD.DataType = 2;
                ProcessDataDictionaryFind PDDFind = new ProcessDataDictionaryFind();
                PDDFind.DataDictionary = objDD;
                PDDFind.LanguageSerial = lang;
                PDDFind.Invoke();

                // DataIDList and DataValueList are read in parallel by index, so entry i of each
                // describes one customer type. An empty result leaves the root with no children.
                for (int i = 0; i < PDDFind.DataIDList.Count; i++)
                {
                    TreeNode tn = new TreeNode(PDDFind.DataValueList[i].ToString(), PDDFind.DataIDList[i].ToString());
                    tn.NavigateUrl = "CustomersList.aspx?id=" + PDDFind.DataIDList[i].ToString() + "&type=" + ((int)SystemConstant.sysCRTypeStatus.CUSTOMER).ToString();
                    tn.Target = "frmCommon";
                    tn.ImageUrl = "..\\Images\\CRM\\note.png";
                    customer.ChildNodes.Add(tn);
                }
            }

            String customerRight;
            // A missing or zero right becomes a string of zeros, which int.Parse reads as 0 below.
            // Any other stored value is parsed as a decimal integer, and a non-numeric value makes
            // int.Parse throw.
            if (Session[SystemConstant.sysSession_CRRight] == null || int.Parse(Session[SystemConstant.sysSession_CRRight].ToString()) == 0)
            {
                customerRight = "000000000000000000000000000000";
            }
            else
            {
                customerRight = Session[SystemConstant.sysSession_CRRight].ToString();
            }

            String customerRight2;
            if (Session[SystemConstant.sysSession_CRRight2] == null || int.Parse(Session[SystemConstant.sysSession_CRRight2].ToString()) == 0)
            {
                customerRight2 = "000000000000000000000000000000";
            }
            else
            {
                customerRight2 = Session[SystemConstant.sysSession_CRRight2].ToString();
            }

            // ***********************受注
            // 無条件に整個禁用
            if (int.Parse(customerRight) == 0
               && int.Parse(customerRight2) == 0)
            {
                // With neither right granted, both tabs are hidden and the return skips the
                // per-bit check.
                tag2.Visible = false;
                tag3.Visible = false;
                return;
            }

            // 個別の制御
            if ((int.Parse(customerRight) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
            {
                // The mask is binary 1 followed by 29 zeros, which is 536870912 (bit 29). tag3
                // stays visible only when customerRight has that bit: a stored 536870912 keeps it,
                // while 1 hides it. customerRight2 plays no part here.
                tag3.Visible = false;
            }
        }
    }
}
