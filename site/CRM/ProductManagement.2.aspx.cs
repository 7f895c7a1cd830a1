/*
 * Builds a two-level product category tree for the session's company and sets the page's labels
 * and tab styles. Page_Load sets the texts and tab classes on every request but fills the tree
 * only on the first load. InitTreeView uses one connection for all queries: it adds a node for
 * each top-level category, then adds a child node for each subcategory that has product data.
 */
using System;
using FenlaNor.Common;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class CRM_ProductManagement : System.Web.UI.Page
{
    #region 变量
    /// <summary>
    /// 一级品目
    /// </summary>
    protected System.Web.UI.WebControls.Label lblProductCategory;

    /// <summary>
    /// 列表
    /// </summary>
    protected System.Web.UI.WebControls.Label lblProductInfo;

    /// <summary>
    /// 新规购入品目
    /// </summary>
    protected System.Web.UI.WebControls.Label lblNewProducts;

    /// <summary>
    /// form1
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion

    #region Page_Load
    /// <summary>
    /// Label texts and tab classes are set on every request, postbacks included, so tag1 is always
    /// shown as the selected tab.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
       //初始化页面
        this.lblProductCategory.Text = ComTerminology.GetColumnName("lblProductCategory", "CRM", DBConnectionFactory.GetActiveDBConn());
        this.lblNewProducts.Text = ComTerminology.GetColumnName("lblNewProducts", "CRM", DBConnectionFactory.GetActiveDBConn());
        this.lblProductInfo.Text = ComTerminology.GetColumnName("lblProductInfo", "CRM", DBConnectionFactory.GetActiveDBConn());

       //初始化选项卡
        this.tag1.Attributes.Add("class", "selectli1");
        this.tag2.Attributes.Add("class", "normal");

       //初始化树型控件(这里所显示的数据指的是产品品目数据，某种程度上是固定的不会发生改变)
        if (!this.IsPostBack)
        {
            InitTreeView();
        }

    }
    #endregion

    #region 树控件的初始化
    /// <summary>
    /// Every root category is added even if none of its subcategories qualify, so it can appear
    /// with no children.
    /// </summary>
    protected void InitTreeView()
    {
       //声明条件对象
        ProductCategoryConditionEntity condition1 = new ProductCategoryConditionEntity();
        // This one condition object is reused for every root category, with both fields set again
        // each time.
        ProductCategoryConditionEntity condition2 = new ProductCategoryConditionEntity();

       //打开数据库连接
        DBConnection conn = DBConnectionFactory.GetActiveDBConn();
        try
        {
            // ROOT as the parent id selects the top-level categories.
            condition1.ParId = "ROOT";
            condition1.CompanyId = Convert.ToString(Session["CompanyId"]);
            
           //取得根节点一下的子节点
            DataTable dtTable1 =  ProductCategory.GetProductCategory(condition1,conn);

            for (int i = 0;i < dtTable1.Rows.Count;i++)
            {
                TreeNode rootNode = new TreeNode();
               //取值
                rootNode.Value = dtTable1.Rows[i]["pro_type_id"].ToString();
               //显示
                rootNode.Text = dtTable1.Rows[i]["pro_type_name"].ToString();
                this.tvwProductCategory.Nodes.Add(rootNode);

                condition2.ParId = dtTable1.Rows[i]["pro_type_id"].ToString();
                condition2.CompanyId = Convert.ToString(Session["CompanyId"]);
               //取得一行数据中的ProTypeId列中的数据　并且在此数据上查找在CRVProduct表中有没有数据
                DataTable dtTable2 = ProductCategory.GetProductCategory(condition2, conn);
                for (int j = 0; j < dtTable2.Rows.Count; j++)
                {
                    CtrpProductEntity ctrpProductEntity = new CtrpProductEntity();
                    ctrpProductEntity.InjectFrom(dtTable2.Rows[j]);
                    // A subcategory gets a node only when this query returns a non-null table with
                    // at least one row.
                    DataTable newdt = CtrpProduct.GetProductBrief(ctrpProductEntity,conn);
                    if (newdt != null)
                    {
                        if (newdt.Rows.Count > 0)
                        {
                            TreeNode secondNode = new TreeNode();
                            // The child value joins the parent and child ids with a semicolon,
                            // e.g. root A1 and child B3 give "A1;B3".
                            secondNode.Value = rootNode.Value + ";" + dtTable2.Rows[j]["pro_type_id"].ToString();
                            secondNode.Text = dtTable2.Rows[j]["pro_type_name"].ToString();
                            rootNode.ChildNodes.Add(secondNode);
                        }
                    }
                }
            }
            
        } 
        catch(Exception ex)
        {
            // The error is logged and not rethrown, so the page still renders with whatever nodes
            // were added before the failure.
            new LogHelper().CreateLog("CRM产品管理页面", ex);
        }
        finally
        {
            // The connection is closed whether the tree is built fully or partly.
            conn.Close();
        }
    }
    #endregion
}
