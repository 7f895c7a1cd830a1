/*
 * Adds or edits one product, with a grid of products beside the form. The ProductID query string
 * chooses the mode everywhere: absent means add, present means edit. It is checked in Page_Load,
 * EditEnable, SetControlText and btnSave_Click. All setup runs on the first request in a fixed
 * order: fill the category list, load the product or set the add or read-only mode, bind the grid,
 * then append captions taken from session strings. Rights are bit flags in context.SysRight, and a
 * right counts only when all bits of its mask are set.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenlaNor.BLL;
using FenlaNor.Common;
using System.Collections.Generic;

public partial class CRM_ProductEdit : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The company model is cached on the context and loaded only when it is still null.
            if (context.CompanyModel == null)
            {
                context.CompanyModel = CompanyBLL.GetCompanyModel();
            }

            string strTitle = Request.QueryString["title"];
            // A missing or empty title in the query falls back to the session's ProductNewTitle,
            // which must then be present because ToString on null throws.
            if (string.IsNullOrEmpty(strTitle))
                strTitle = context.Session["ProductNewTitle"].ToString();

            lblNewProducts.Text = strTitle;
            gridviewProduct.PageSize = context.UserModel.PageSize;  
            
            InitComboControlList();

            if (Request.QueryString["ProductID"] != null)
            {
                // In edit mode, clicking delete calls the client function EV_confirmAlert with the
                // id 'btnDeleteTrue'.
                btnDelete.Attributes["onClick"] = "javascript:EV_confirmAlert('btnDeleteTrue')";
                // In edit mode the session's edit title replaces the title set above.
                lblNewProducts.Text = context.Session["ProductEditTitle"].ToString();
                gridviewProduct.SelectedIndex = GetGridIndex(Request.QueryString["ProductID"]);
                LoadData(Request.QueryString["ProductID"]);
                tpBasicInfo.Focus();
            }
            else
            {
                // The mask test needs every bit of Add to be set. For example, if Add were 2 and
                // SysRight 6, then 6 & 2 = 2 and editing is enabled. Without the right, the
                // new-product form is read-only.
                if ((context.SysRight & (int)ProductRight.Add) == (int)ProductRight.Add)
                {
                    // EditEnable makes delete visible, so in add mode it is hidden again below
                    // through the style attribute rather than Visible.
                    EditEnable();
                }
                else
                {
                    DisplayMode();
                }
                // Appending to an absent style attribute gives just "display:none".
                btnDelete.Attributes["style"] += "display:none";
            }
            // The grid is bound after the mode is set. SetControlText appends to the declared
            // label texts, and because it runs only inside the first-request block, captions are
            // not appended twice on postbacks.
            LoadProductOptionDataGrid();
            SetControlText();
        }
    }

    private void InitComboControlList()
    {
        // The list is cleared first so repeated calls do not duplicate entries. It must be filled
        // before LoadData sets SelectedValue.
        dropProductCategory.Items.Clear();
        List<ComboListItemModel> cModelList = ComboListBLL.GetComboListItemModelList((int)ComboListList.ProductCategory);
        foreach (ComboListItemModel cModel in cModelList)
        {
            dropProductCategory.Items.Add(new ListItem(cModel.ItemName, cModel.ItemValue.ToString()));
        }
    }

    #region private method
    /// <summary>
    /// 按钮失效
    /// </summary>
    private void ButtonDisable()
    {
        // Hides the save and delete buttons rather than disabling them.
        btnSave.Visible = false;
        btnDelete.Visible = false;
        tpBasicInfo.Focus();
    }

    /// <summary>
    /// 按钮生效
    /// </summary>
    private void EditEnable()
    {
        // Enables only the basic fields. The industry attribute text boxes keep their current
        // state here.
        txtProductName.Enabled = true;
        txtProductCode.Enabled = true;
        dropProductCategory.Enabled = true;
        dropSalesStatus.Enabled = true;
        comboUnit.Enabled = true;
        txtSalesPrice.Enabled = true;
        txtCostPrice.Enabled = true;
        txtRemark.Enabled = true;

        // All four property boxes start unchecked. Their CheckedChanged handlers are then called
        // directly so that whatever each handler does for the unchecked state is applied without a
        // real postback.
        chkCommonProperties.Checked = false;
        chkClothingProperties.Checked = false;
        chkMedicalProperties.Checked = false;
        chkSupplierProperties.Checked = false;

        // The property boxes can be changed only when adding a product. In edit mode they are
        // disabled.
        if (Request.QueryString["ProductID"] == null)
        {
            chkCommonProperties.Enabled = true;
            chkClothingProperties.Enabled = true;
            chkMedicalProperties.Enabled = true;
            chkSupplierProperties.Enabled = true;
        }
        else
        {
            chkCommonProperties.Enabled = false;
            chkClothingProperties.Enabled = false;
            chkMedicalProperties.Enabled = false;
            chkSupplierProperties.Enabled = false;
        }

        chkCommonProperties_CheckedChanged(this, EventArgs.Empty);
        chkClothingProperties_CheckedChanged(this, EventArgs.Empty);
        chkMedicalProperties_CheckedChanged(this, EventArgs.Empty);
        chkSupplierProperties_CheckedChanged(this, EventArgs.Empty);

        btnSave.Enabled = true;
        btnDelete.Visible = true;
        tpBasicInfo.Focus();
    }

    /// <summary>
    /// 设置阅读状态
    /// </summary>
    private void DisplayMode()
    {
        // Read-only mode disables every input, including the industry attribute fields, and hides
        // save rather than disabling it.
        txtProductCode.Enabled = false;
        txtProductName.Enabled = false;
        dropProductCategory.Enabled = false;
        dropSalesStatus.Enabled = false;
        comboUnit.Enabled = false;
        txtSpecification.Enabled = false;
        txtModel.Enabled = false;
        txtColor.Enabled = false;
        comboProductSize.Enabled = false;
        txtLotNumber.Enabled = false;
        txtValidityPeriod.Enabled = false;
        txtPlaceOfOrigin.Enabled = false;
        txtBrand.Enabled = false;
        txtSalesPrice.Enabled = false;
        txtCostPrice.Enabled = false;
        txtRemark.Enabled = false;

        chkCommonProperties.Checked = false;
        chkClothingProperties.Checked = false;
        chkMedicalProperties.Checked = false;
        chkSupplierProperties.Checked = false;

        chkCommonProperties.Enabled = false;
        chkClothingProperties.Enabled = false;
        chkMedicalProperties.Enabled = false;
        chkSupplierProperties.Enabled = false;

        chkCommonProperties_CheckedChanged(this, EventArgs.Empty);
        chkClothingProperties_CheckedChanged(this, EventArgs.Empty);
        chkMedicalProperties_CheckedChanged(this, EventArgs.Empty);
        chkSupplierProperties_CheckedChanged(this, EventArgs.Empty);

        btnSave.Visible = false;
        tpBasicInfo.Focus();
    }

    /// <summary>
    /// RecentRegisteredClue消除排序Image
    /// </summary>
    private void ClearSortImage()
    {
        foreach (DataControlField dcf in gridviewProduct.Columns)
        {
            // Only the exact tag text is removed, so this undoes SetGridSort's images only when
            // context.AppName yields "/Garvirel/".
            dcf.HeaderText = dcf.HeaderText.Replace("<img src = /Garvirel/Images/sortAsc.gif />", "");
            dcf.HeaderText = dcf.HeaderText.Replace("<img src = /Garvirel/Images/sortDesc.gif />", "");
        }
    }

    /// <summary>
    /// BrasavoRecentRegistered排序指定
    /// </summary>
    /// <param name="strOrderByField"></param>
    /// <param name="enumSortDirection"></param>
    private void SetGridSort(string strOrderByField, SortDirection enumSortDirection)
    {
        // The sort key "Revision" is matched as "FirstName".
        if (strOrderByField == "Revision")
        {
            strOrderByField = "FirstName";
        }

        // Each column whose SortExpression equals the key gets an ascending or descending arrow
        // image appended to its header. For example, Ascending on a matching column adds "<img src
        // = {AppName}Images/sortAsc.gif />".
        for (int loopTemp = 0; loopTemp < gridviewProduct.Columns.Count; loopTemp++)
        {
            if (strOrderByField == gridviewProduct.Columns[loopTemp].SortExpression)
            {
                if (enumSortDirection == SortDirection.Ascending)
                {
                    gridviewProduct.Columns[loopTemp].HeaderText = gridviewProduct.Columns[loopTemp].HeaderText + "<img src = " + context.AppName + "Images/sortAsc.gif />";
                }
                else
                {
                    gridviewProduct.Columns[loopTemp].HeaderText = gridviewProduct.Columns[loopTemp].HeaderText + "<img src = " + context.AppName + "Images/sortDesc.gif />";
                }
            }
        }
    }
    #endregion

    #region 事件
    
    /// <summary>
    /// 行的创建
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewProduct_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows are changed, but DataGridItemSelectedAdd below runs for every row type.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRow rowView = ((DataRowView)e.Row.DataItem).Row;

            // The anchor must be the second control in the first cell's template.
            HtmlAnchor vis = ((HtmlAnchor)(e.Row.Cells[0].Controls[1]));
            // The code is shown in brackets and HTML-encoded, and the link reloads this page in
            // edit mode. For example, ProductCode "A1" and ProductID 7 give "[A1]" with href
            // "?ProductID=7".
            vis.InnerHtml = HttpUtility.HtmlEncode(string.Format("[{0}]", rowView["ProductCode"]));
            vis.HRef = "?ProductID=" + rowView["ProductID"];

            e.Row.Cells[0].CssClass = "pr3 pl3 center";
            e.Row.Cells[1].CssClass = "pr10";
        }
        LarkLib.DataGridItemSelectedAdd(sender, e);
    }

    /// <summary>
    /// 设置添加或者编辑的显示
    /// </summary>
    private void SetControlText()
    {
        // Every caption comes from a session key. A missing key throws when ToString is called on
        // null.
        tpBasicInfo.HeaderText = context.Session["FenlaNor_OtherAccountInfo_CBTS"].ToString();
        tpIndustrySpecificAttributes.HeaderText = context.Session["FenlaNor_OtherAccountInfo_CETS"].ToString();
        tpCustomAttribute.HeaderText = context.Session["FenlaNor_AccountInfo_BasicInfo"].ToString();

        hidTitle.Value = context.Session["TitleConfirm"].ToString();
        hidMessage.Value = context.Session["MessageDeleteConfirm"].ToString();
        hidYes.Value = context.Session["Yes"].ToString();
        hidNo.Value = context.Session["No"].ToString();

        if (Request.QueryString["ProductID"] == null)
        {
            // Code and name captions use different session texts for adding and editing, and they
            // are appended to the text the page declares.
            lblProductCode.Text += context.Session["NewProductCode"].ToString();
            lblProductName.Text += context.Session["NewProductName"].ToString();
        }
        else
        {
            lblProductCode.Text += context.Session["AccountCode"].ToString();
            lblProductName.Text += context.Session["AccountName"].ToString();
        }
        lblProductCategory.Text += context.Session["ProductCategory"].ToString();
        lblSalesStatus.Text += context.Session["SalesStatus"].ToString();
        lblUnit.Text += context.Session["Unit"].ToString();
        lblSalesPrice.Text += context.Session["SalesPrice"].ToString();
        lblCostPrice.Text += context.Session["CostPrice"].ToString();
        lblRemark.Text += context.Session["AccountRemark"].ToString();
        lblCreator.Text = context.Session["FenlaNor_Clue_Creator"].ToString() + ":";
        lblCreateTime.Text = context.Session["FenlaNor_Clue_CreateTime"].ToString() + ":";
        lblModifier.Text = context.Session["FenlaNor_Clue_Modifier"].ToString() + ":";
        lblModifyTime.Text = context.Session["FenlaNor_Clue_ModifyTime"].ToString() + ":";
        btnSave.Text = context.Session["btnSave"].ToString();
        btnDelete.Value = context.Session["btnDelete"].ToString();
        btnClose.Text = context.Session["btnClose"].ToString();
        btnOK.Value = context.Session["btnOK"].ToString();
        lblProductList.Text = context.Session["AccountListTitle"].ToString();      
        string strTitle = context.Session["BrasavoRecentRegistered"].ToString();
        lblRecentRegisteredProducts.Text = strTitle;   
        lblProductNotFound.Text = context.Session["AccountNotFound"].ToString();
        txtProductCode.ToolTip = context.Session["AccountToolTip"].ToString();
        txtProductName.ToolTip = context.Session["AccountToolTip"].ToString();
        lblAccountTip.Text = context.Session["NewAccountTip"].ToString();
        valrProductCode.ErrorMessage = context.Session["ProductCodeRequired"].ToString();
        valrProductName.ErrorMessage = context.Session["ProductNameRequired"].ToString();
        chkCommonProperties.Text = context.Session["FenlaNor_CommonProperties"].ToString();
        chkClothingProperties.Text = context.Session["FenlaNor_ClothingProperties"].ToString();
        chkMedicalProperties.Text = context.Session["FenlaNor_MedicalProperties"].ToString();
        chkSupplierProperties.Text = context.Session["FenlaNor_SupplierProperties"].ToString();
        lblSpecification.Text = context.Session["FenlaNor_Specification"].ToString();
        lblModel.Text = context.Session["FenlaNor_Model"].ToString();
        lblColor.Text = context.Session["FenlaNor_Color"].ToString();
        lblProductSize.Text = context.Session["FenlaNor_ProductSize"].ToString();
        lblLotNumber.Text = context.Session["FenlaNor_LotNumber"].ToString();
        lblValidityPeriod.Text = context.Session["FenlaNor_ValidityPeriod"].ToString();
        lblPlaceOfOrigin.Text = context.Session["FenlaNor_PlaceOfOrigin"].ToString();
        lblBrand.Text = context.Session["FenlaNor_Brand"].ToString();
        // The six custom fields share one caption, numbered 1 to 6.
        lblCustom1.Text = context.Session["FenlaNor_Custom"].ToString() + " 1";
        lblCustom2.Text = context.Session["FenlaNor_Custom"].ToString() + " 2";
        lblCustom3.Text = context.Session["FenlaNor_Custom"].ToString() + " 3";
        lblCustom4.Text = context.Session["FenlaNor_Custom"].ToString() + " 4";
        lblCustom5.Text = context.Session["FenlaNor_Custom"].ToString() + " 5";
        lblCustom6.Text = context.Session["FenlaNor_Custom"].ToString() + " 6";
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        CloseModalWindow();
    }

    #endregion

    /// <summary>
    /// 载入数据
    /// </summary>
    /// <param name="strProductID">产品ID</param>
    private void LoadData(string strProductID)
    {
        // A null model leaves the form as it is. Setting SelectedValue to a value the list lacks
        // throws.
        ProductModel productModel = ProductBLL.GetProductModel(strProductID);
        if (productModel != null)
        {
            hidProductID.Value = productModel.ProductID.ToString();
            txtProductName.Text = productModel.ProductName;
            txtProductCode.Text = productModel.ProductCode;
            dropProductCategory.SelectedValue = productModel.ProductCategory.ToString();
            dropSalesStatus.SelectedValue = productModel.SalesStatus.ToString();
            comboUnit.Text = productModel.Unit;
            txtSalesPrice.Text = productModel.SalesPrice.ToString();
            txtCostPrice.Text = productModel.CostPrice.ToString();
            txtSpecification.Text = productModel.Specification;
            txtModel.Text = productModel.Model;
            txtColor.Text = productModel.Color;
            comboProductSize.Text = productModel.ProductSize;
            txtLotNumber.Text = productModel.LotNumber;
            txtValidityPeriod.Text = productModel.ValidityPeriod;
            txtPlaceOfOrigin.Text = productModel.PlaceOfOrigin;
            txtBrand.Text = productModel.Brand;
            txtCustom1.Text = productModel.Custom1;
            txtCustom2.Text = productModel.Custom2;
            txtCustom3.Text = productModel.Custom3;
            txtCustom4.Text = productModel.Custom4;
            txtCustom5.Text = productModel.Custom5;
            txtCustom6.Text = productModel.Custom6;
            txtRemark.Text = productModel.Remark;
            // The creator's and the modifier's names are looked up separately, and the variable is
            // reused for the second lookup.
            UserModel userModel = UserBLL.GetSimpleUserModel(productModel.Creator);
            lblCreatorValue.Text = userModel.UserName;
            lblCreateTimeValue.Text = productModel.CreateTime.ToString();
            userModel = UserBLL.GetSimpleUserModel(productModel.Modifier);
            lblModifierValue.Text = userModel.UserName;
            lblModifyTimeValue.Text = productModel.ModifyTime.ToString();
        }
    }

    /// <summary>
    /// 添加产品
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The outer test passes with either Add or Modify, but each branch rechecks its own right.
        // For example, a user with only Modify and no ProductID saves nothing.
        if ((context.SysRight & (int)ProductRight.Add) == (int)ProductRight.Add ||
            (context.SysRight & (int)ProductRight.Modify) == (int)ProductRight.Modify)
        {
            //当QueryString["ProductID"]为空时，是添加，否则是修改。
            if (Request.QueryString["ProductID"] == null)
            {
                if ((context.SysRight & (int)ProductRight.Add) == (int)ProductRight.Add)
                {
                    ProductInfo product = new ProductInfo();
                    // After adding, the modal window is closed. The edit branch below does not
                    // close it.
                    int strProductID = AddProduct(product);
                    CloseModalWindow();
                }
            }
            else if ((context.SysRight & (int)ProductRight.Modify) == (int)ProductRight.Modify)
            {
                // A non-numeric ProductID makes Convert.ToInt32 throw a FormatException.
                ProductInfo product = new ProductInfo(Convert.ToInt32(Request.QueryString["ProductID"]));
                EditProduct(product);
            }
        }
        // This runs whether or not anything was saved.
        ButtonEnable();
    }

    private void LoadProductOptionDataGrid()
    {
        gridviewProduct.DataKeyNames = new string[] { "ProductCode" };
        // BrowseAll or OperateAll lists all products with an empty filter. Otherwise the
        // own-records rights, tested against AccountRight masks, limit the list to rows created by
        // the session user.
        if ((context.SysRight & (int)ProductRight.BrowseAll) == (int)ProductRight.BrowseAll ||
            (context.SysRight & (int)ProductRight.OperateAll) == (int)ProductRight.OperateAll)
        {
            DataSet dsProduct = ProductBLL.GetProductDataSet("");
                gridviewProduct.DataSource = dsProduct;
                gridviewProduct.DataBind();
        }
        else
        {
            if ((context.SysRight & (int)AccountRight.BrowseOwn) == (int)AccountRight.BrowseOwn ||
                (context.SysRight & (int)AccountRight.OperateOwn) == (int)AccountRight.OperateOwn)
            {
                // The user id is placed between single quotes inside the filter text.
                DataSet dsProduct = ProductBLL.GetProductDataSet("Creator = '" + context.Session["oaUserID"].ToString() + "'");
                gridviewProduct.DataSource = dsProduct;
                gridviewProduct.DataBind();
            }
        }

        // The grid is not bound when the user has none of the rights above, so it has no rows and
        // the not-found label shows.
        if (gridviewProduct.Rows.Count == 0)
        {
            lblProductNotFound.Visible = true;
        }
        else
        {
            lblProductNotFound.Visible = false;
        }
    }
}
