/*
 * Localizes the page headings and builds the customer-type tree on the first load. The tree has a
 * root node for all types and one node per client category, ordered by level and handed to
 * TreeView1.ultManager under that root; the root's direct children are then collapsed. Each
 * category node links back to this page, with the category's ID, its name in the current language
 * and its level in the query string. Functions.getUserPowerPickNR runs on every request, postbacks
 * included.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using FenlaNor.BusinessLogic;

public partial class CRM_CustomerManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Settings are looked up only when a user ID is in the session.
            if (Session["oaUserID"] != null)
            {
                FenlaNor.Common.Setting objSetting = new FenlaNor.Common.Setting
                {
                    EndUserID = Session["oaUserID"].ToString()
                };

                var settingFind = new ProcessSettingFind
                {
                    Setting = objSetting
                };
                settingFind.GetValidSetting();
            }

            int iLang;
            try
            {
                iLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch (Exception)
            {
                // A missing or unparsable language falls back to 3, as on the other pages.
                iLang = 3; 
            }
            var uiMsg = UIMessageManager.getInstance();
            //page info
            lblCustomerInfo.Text = uiMsg.get(iLang, "common.CRM.CustomerInformation");
            lblSupplierInfo.Text = uiMsg.get(iLang, "common.CRM.SupplierInformation");
            lblNewCustomersSuppliers.Text = uiMsg.get(iLang, "common.CRM.NewCustomersSuppliers");
            lblCustomerType.Text = uiMsg.get(iLang, "common.CRM.CustomerType");
            //销售错单无需关联
            tag3.Visible = false;

            //Tree Create Start
            tvwCustomerType.Nodes.Clear();
            TreeNode rootNode = new TreeNode();

            rootNode.Text = uiMsg.get(iLang, "common.CRM.AllCustomerType");

            // "#" keeps the root node from navigating anywhere when clicked.
            rootNode.NavigateUrl = "#";
            TreeView1.ExpandDepth = 0;

            tvwCustomerType.Nodes.Add(rootNode);

            ProcessClientCategoryFind processFindPCF = new ProcessClientCategoryFind();
            processFindPCF.Invoke();

            if (processFindPCF.ResultBool == true)
            {
                DataTable dtblSource = processFindPCF.ResultSet.Tables[0];
                DataRow[] drRows1;
                string strSortCondition = "categoryLevel ASC";
                // An empty filter returns every row, sorted by categoryLevel ascending so
                // shallower categories come before deeper ones.
                drRows1 = dtblSource.Select("", strSortCondition);

                List<TreeViewNode> lstTreeViewNode = new List<TreeViewNode>();
                for (var i = 0; i < drRows1.Length; i++)
                {
                    TreeViewNode objTreeViewNode = new TreeViewNode();
                    objTreeViewNode.NodeValue =
                        drRows1[i]["CategoryID"].ToString(); //Node Children Value;
                    objTreeViewNode.Text =
                        drRows1[i]["CategoryName" + iLang].ToString(); //Node Children Text;
                    objTreeViewNode.NodeDepth =
                        int.Parse(drRows1[i]["categoryLevel"].ToString()); //Node Children Depth;
                    objTreeViewNode.NavigateUrl = ResolveUrl(
                                                      "~/CRM/CustomerManagement.aspx?cID=" + drRows1[i]["CategoryID"] + "&cName="
                                                      + drRows1[i]["CategoryName" + iLang] + "&cLevel=" +
                                                      drRows1[i]["categoryLevel"]);

                    lstTreeViewNode.Add(objTreeViewNode);
                }

                // The root's own depth is passed in alongside the flat node list, whose entries
                // each carry a NodeDepth.
                TreeView1.ultManager(rootNode, rootNode.Depth, lstTreeViewNode);

                for (var j = 0; j < tvwCustomerType.Nodes[0].ChildNodes.Count; j++)
                {
                    // Each direct child under the root is collapsed with its whole subtree, so the
                    // tree opens showing only the first level of categories.
                    tvwCustomerType.Nodes[0].ChildNodes[j].CollapseAll();
                }
            }
        }

        Functions.getUserPowerPickNR();
    }
}
