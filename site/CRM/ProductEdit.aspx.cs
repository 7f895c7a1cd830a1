/*
 * Builds the page for adding or editing one product. On the first request it localizes every
 * caption through UIMessageManager in the session language, fills the drop-downs and
 * custom-attribute slots, and binds the product list grid. It then either prepares an empty form
 * or loads the product named by the productid query parameter. The hidden field hidProductID
 * carries the mode across postbacks: empty means add, otherwise edit. Save, delete and the
 * product-code validator all branch on it. Permission bits in Session["CRRight"] decide which
 * buttons are shown, and HasRight checks them again on the server before a save or delete.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_ProductEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the first request. On postbacks the labels, list items and control
    /// visibility come back from view state, so anything added here must survive that way or be
    /// rebuilt on postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 初始化语言

            int currentLanguage;
            try
            {
                // A missing session key makes ToString throw on null, and non-numeric text makes
                // short.Parse throw. Either case falls to the catch and uses language 3, as
                // SupplierManagement does.
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // These hidden fields hand the localized delete-confirmation title, message and button
            // captions to the rendered page.
            hidTitle.Value = uiMsg.get(currentLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(currentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(currentLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(currentLanguage, "common.button.Cancel");

            tpBasicInfo.HeaderText = uiMsg.get(currentLanguage, "common.administration.BasicInfo");
            tpCustomAttribute.HeaderText = uiMsg.get(currentLanguage, "common.CRM.CustomAttribute");
            tpIndustrySpecificAttributes.HeaderText = uiMsg.get(currentLanguage, "common.CRM.IndustrySpecificAttributes");
            lblProductCode.Text = uiMsg.get(currentLanguage, "common.CRM.ProductCode");
            lblProductName.Text = uiMsg.get(currentLanguage, "common.CRM.ProductName") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblProductCategory.Text = uiMsg.get(currentLanguage, "common.CRM.ProductCategory");
            lblSalesStatus.Text = uiMsg.get(currentLanguage, "common.CRM.SalesStatus");
            lblUnit.Text = uiMsg.get(currentLanguage, "common.CRM.Unit") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblSalesPrice.Text = uiMsg.get(currentLanguage, "common.CRM.SalesPrice");
            lblCostPrice.Text = uiMsg.get(currentLanguage, "common.CRM.CostPrice");
            lblRemark.Text = uiMsg.get(currentLanguage, "common.administration.Remark") + uiMsg.get(currentLanguage, "common.label.Colon");

            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");
            chkCommonProperties.Text = uiMsg.get(currentLanguage, "common.CRM.CommonProperties");
            chkClothingProperties.Text = uiMsg.get(currentLanguage, "common.CRM.ClothingProperties");
            chkMedicalProperties.Text = uiMsg.get(currentLanguage, "common.CRM.MedicalProperties");
            chkSupplierProperties.Text = uiMsg.get(currentLanguage, "common.CRM.SupplierProperties");
            lblSpecification.Text = uiMsg.get(currentLanguage, "common.CRM.Specification") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblModel.Text = uiMsg.get(currentLanguage, "common.CRM.Model");
            lblColor.Text = uiMsg.get(currentLanguage, "common.CRM.Color");
            lblProductSize.Text = uiMsg.get(currentLanguage, "common.CRM.Size") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblLotNumber.Text = uiMsg.get(currentLanguage, "common.CRM.LotNumber");
            lblValidityPeriod.Text = uiMsg.get(currentLanguage, "common.CRM.ValidityPeriod");
            lblPlaceOfOrigin.Text = uiMsg.get(currentLanguage, "common.CRM.PlaceOfOrigin");
            lblBrand.Text = uiMsg.get(currentLanguage, "common.CRM.Brand");
            valrProductCode.ErrorMessage = uiMsg.get(currentLanguage, "common.message.ProductCodeNeed");
            valrProductName.ErrorMessage = uiMsg.get(currentLanguage, "common.message.ProductNameNeed");
            valxSalesPrice.ErrorMessage = uiMsg.get(currentLanguage, "common.message.NumberNeed");
            // Cost price reuses the sales price message, so this line must stay after the line
            // that sets valxSalesPrice.
            valxCostPrice.ErrorMessage = valxSalesPrice.ErrorMessage;

            lblAccountTip.Text = uiMsg.get(currentLanguage, "common.administration.AccountTip");
            
            btnOK.Value = uiMsg.get(currentLanguage, "common.button.OK");
            valxProductCode.ErrorMessage = uiMsg.get(currentLanguage, "common.message.AccountUsed");
            //隐藏btnDeleteTrue按钮
            btnDeleteTrue.Attributes.Add("style", "display:none");
            #endregion

            #region 给产品列表下拉框赋值
            // The second argument selects the entry set for each list. The selection is read back
            // at save as SelectedValue for the category and as Text for unit and size.
            Functions.DropControlInitWithID(dropProductCategory, 12, currentLanguage); 
            Functions.DropControlInitWithID(comboUnit,13,currentLanguage);
            Functions.DropControlInitWithID(comboProductSize, 14, currentLanguage);
            // Status values are the strings "1" and "0". btnSave_Click parses SelectedValue with
            // int.Parse, and edit mode selects by SalesStatus.ToString(), so values must stay
            // integer strings.
            dropSalesStatus.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.CRM.SalesInProgress"), 1.ToString()));
            dropSalesStatus.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.CRM.StopSelling"), 0.ToString()));
           
            #endregion

            #region 初始化自定义属性标签
            ProcessCustomAttributeFind pcafind = new ProcessCustomAttributeFind();
            CustomAttribute ca = new CustomAttribute();
            // Custom attributes for module 4 are matched to controls by position. Result i drives
            // lblCustom(i+1) and txtCustom(i+1): the first result sets lblCustom1/txtCustom1, the
            // third sets lblCustom3/txtCustom3.
            ca.ModuleID = 4;
            pcafind.CustomAttribute = ca;
            pcafind.LanguageSerial = currentLanguage;
            pcafind.Invoke();
            if (pcafind.IsFound)
            {
                for (int i = 0; i < pcafind.DataIDList.Count; i++)
                {
                    string labelID = "lblCustom" + (i + 1).ToString();
                    string txtID = "txtCustom" + (i + 1).ToString();

                    Label lblCustom = (Label)txtCustom1.FindControl(labelID);
                    TextBox txtCustom = (TextBox)txtCustom1.FindControl(txtID);

                    // The enable flag is turned into text and parsed as a bool. A disabled slot
                    // hides both its caption and its text box, and an enabled slot takes its
                    // caption from DataValueList.
                    if (bool.Parse(pcafind.EnableList[i].ToString()))
                    {
                        lblCustom.Visible = true;
                        txtCustom.Visible = true;
                        lblCustom.Text = pcafind.DataValueList[i].ToString();
                    }
                    else
                    {
                        lblCustom.Visible = false;
                        txtCustom.Visible = false;
                    }
                }
            }
            #endregion

            // New products start with "0.0" in both price boxes. Edit mode overwrites them with
            // the stored values further down.
            txtCostPrice.Text = "0.0";
            txtSalesPrice.Text = "0.0";

            #region 显示产品列表
            lblProductList.Text = uiMsg.get(currentLanguage, "common.CRM.ProductList");
            lblRecentRegisteredProducts.Text = uiMsg.get(currentLanguage, "common.CRM.NewEntryProducts");
            // A Product with no fields set is passed as the search criterion that fills the
            // product list.
            ProcessProductFind processProductFind = new ProcessProductFind();
            Product product = new Product();
            processProductFind.Product = product;
            processProductFind.Invoke();
            if (processProductFind.IsFound)
            {
                // The columns are created in code, so GridViewInit runs just before DataBind and
                // only when results exist. With no results the grid gets no columns and a "no
                // data" label is shown instead.
                GridViewInit(uiMsg, currentLanguage);
                gridviewProduct.DataSource = processProductFind.ResultSet;
                gridviewProduct.DataBind();
            }
            else
            {
                lblProductNotFound.Text = uiMsg.get(currentLanguage, "common.message.NoDataFound");
            }
            #endregion

            // A missing or empty productid selects add mode. Any other value is looked up as a
            // product ID.
            if (Request.QueryString["productid"] == null || Request.QueryString["productid"] == "")
            {
                #region 对新增产品初始化
                lblNewProducts.Text = uiMsg.get(currentLanguage, "common.CRM.NewProducts"); ;
                btnClose.Visible = false;
                btnDelete.Visible = false;

                // With no rights value or zero, Save is hidden. Otherwise add mode needs bit
                // 0b100000 (32): CRRight "48" gives 48 & 32 = 32 and keeps Save, while "16" gives
                // 0 and hides it.
                if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000100000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }
                #endregion
            }
            else
            {
                #region 初始化当前编辑产品
                ProcessProductFind processProductFind1 = new ProcessProductFind();
                Product product1 = new Product();
                // The lookup uses the query-string text as the product ID criterion.
                product1.ProductID = Request.QueryString["productid"].ToString();
                processProductFind1.Product = product1;
                processProductFind1.Invoke();
                if (processProductFind1.IsFound)
                {
                    lblNewProducts.Text = uiMsg.get(currentLanguage, "common.CRM.EditProduct");

                    // Putting the ID in hidProductID switches btnSave_Click and isProductCodeExist
                    // into edit mode on later postbacks.
                    hidProductID.Value = processProductFind1.Product.ProductID;
                    txtProductCode.Text = processProductFind1.Product.ProductCode;
                    txtProductName.Text = processProductFind1.Product.ProductName;

                    //下拉列表赋值
                    dropProductCategory.ClearSelection();
                    // The category is selected by value. If the stored value is not in the list,
                    // nothing is marked after ClearSelection and the drop-down shows its first
                    // item.
                    ListItem li1=dropProductCategory.Items.FindByValue(processProductFind1.Product.ProductCategory);
                    if(li1!=null)
                    {
                     li1.Selected=true;
                    }
                   
                    dropSalesStatus.ClearSelection();
                    ListItem li2=dropSalesStatus.Items.FindByValue(processProductFind1.Product.SalesStatus.ToString());
                    if (li2 != null)
                    {
                        li2.Selected = true;
                    }

                    // Unit and size are set through Text rather than matched against list values.
                    comboUnit.Text = processProductFind1.Product.Unit;

                    txtSalesPrice.Text = processProductFind1.Product.SalesPrice.ToString();
                    txtCostPrice.Text = processProductFind1.Product.CostPrice.ToString();
                    txtRemark.Text = processProductFind1.Product.Remark;
                    
                    chkCommonProperties.Checked = processProductFind1.Product.CommonProperties;
                    chkClothingProperties.Checked = processProductFind1.Product.ClothingProperties;
                    chkMedicalProperties.Checked = processProductFind1.Product.MedicalProperties;
                    chkSupplierProperties.Checked = processProductFind1.Product.SupplierProperties;

                    txtSpecification.Text = processProductFind1.Product.Specification;
                    txtModel.Text = processProductFind1.Product.Model;
                    txtColor.Text = processProductFind1.Product.Color;
                    comboProductSize.Text = processProductFind1.Product.ProductSize;
                    txtLotNumber.Text = processProductFind1.Product.LotNumber;
                    txtValidityPeriod.Text = processProductFind1.Product.ValidityPeriod;
                    txtPlaceOfOrigin.Text = processProductFind1.Product.PlaceOfOrigin;
                    txtBrand.Text = processProductFind1.Product.Brand;

                    txtCustom1.Text = processProductFind1.Product.CustomValue1;
                    txtCustom2.Text = processProductFind1.Product.CustomValue2;
                    txtCustom3.Text = processProductFind1.Product.CustomValue3;
                    txtCustom4.Text = processProductFind1.Product.CustomValue4;
                    txtCustom5.Text = processProductFind1.Product.CustomValue5;
                    txtCustom6.Text = processProductFind1.Product.CustomValue6;
                    
                    lblCreator.Text = uiMsg.get(currentLanguage, "common.label.CreateBy"); ;
                    lblCreatorValue.Text = processProductFind1.Product.Creator;
                    lblCreateTime.Text = uiMsg.get(currentLanguage, "common.label.CreateTime");
                    // The times are shown with DateTime.ToString, so their format follows the
                    // culture the request runs under.
                    lblCreateTimeValue.Text = processProductFind1.Product.CreateTime.ToString();
                    lblModifier.Text = uiMsg.get(currentLanguage, "common.label.LastModifier") + uiMsg.get(currentLanguage, "common.label.Colon");
                    lblModifierValue.Text = processProductFind1.Product.Modifier;
                    lblModifyTime.Text = uiMsg.get(currentLanguage, "common.label.LastModifyTime") + uiMsg.get(currentLanguage, "common.label.Colon");
                    lblModifyTimeValue.Text = processProductFind1.Product.ModifyTime.ToString();

                    btnClose.Text = uiMsg.get(currentLanguage, "common.button.Close");
                    btnDelete.Value = uiMsg.get(currentLanguage, "common.button.Delete");

                    // In edit mode the Enter key triggers Close instead of Save.
                    Form.DefaultButton = btnClose.UniqueID;

                    // Each property group is shown only if its stored check box is set. These
                    // rules repeat the four CheckedChanged handlers and must change together with
                    // them.
                    lblSpecification.Visible = chkCommonProperties.Checked;
                    txtSpecification.Visible = chkCommonProperties.Checked;
                    lblModel.Visible = chkCommonProperties.Checked;
                    txtModel.Visible = chkCommonProperties.Checked;

                    lblColor.Visible = chkClothingProperties.Checked;
                    txtColor.Visible = chkClothingProperties.Checked;
                    lblProductSize.Visible = chkClothingProperties.Checked;
                    comboProductSize.Visible = chkClothingProperties.Checked;

                    lblLotNumber.Visible = chkMedicalProperties.Checked;
                    txtLotNumber.Visible = chkMedicalProperties.Checked;
                    lblValidityPeriod.Visible = chkMedicalProperties.Checked;
                    txtValidityPeriod.Visible = chkMedicalProperties.Checked;

                    lblPlaceOfOrigin.Visible = chkSupplierProperties.Checked;
                    txtPlaceOfOrigin.Visible = chkSupplierProperties.Checked;
                    lblBrand.Visible = chkSupplierProperties.Checked;
                    txtBrand.Visible = chkSupplierProperties.Checked;
                }
                else
                {
                    //如果找不到对应的产品信息，则给出一个提示，并隐藏保存和删除按钮。
                    lblNewProducts.Text = uiMsg.get(currentLanguage, "common.message.DataNotPresent");
                    // If no product matches, the heading shows a red not-found message and Save
                    // and Delete are hidden. hidProductID stays empty.
                    lblNewProducts.CssClass = "redtext";
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                    btnClose.Text = uiMsg.get(currentLanguage, "common.button.Close");
                }

                //修改模式下，无修改权限时Save button不显示，无删除权限时Delete button不显示
                if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
                {
                    // With no rights value or zero, both buttons are hidden in edit mode.
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                else
                {
                    // Edit mode uses other bits: Save needs 0b010000 (16) and Delete needs
                    // 0b000100 (4). CRRight 20 shows both (20&16=16, 20&4=4), while 16 shows only
                    // Save. These checks only ever hide buttons, so the not-found branch's hiding
                    // stands.
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000010000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000100", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }
                #endregion
            }
        }
    }

    /// <summary>
    /// Runs on a postback after the check box changed. It toggles the caption and input of its
    /// group to match the new state, as Page_Load does in edit mode.
    /// </summary>
    protected void chkCommonProperties_CheckedChanged(object sender, EventArgs e)
    {
        lblSpecification.Visible = chkCommonProperties.Checked;
        txtSpecification.Visible = chkCommonProperties.Checked;
        lblModel.Visible = chkCommonProperties.Checked;
        txtModel.Visible = chkCommonProperties.Checked;
    }
    protected void chkClothingProperties_CheckedChanged(object sender, EventArgs e)
    {
        lblColor.Visible = chkClothingProperties.Checked;
        txtColor.Visible = chkClothingProperties.Checked;
        lblProductSize.Visible = chkClothingProperties.Checked;
        comboProductSize.Visible = chkClothingProperties.Checked;
    }
    protected void chkMedicalProperties_CheckedChanged(object sender, EventArgs e)
    {
        lblLotNumber.Visible = chkMedicalProperties.Checked;
        txtLotNumber.Visible = chkMedicalProperties.Checked;
        lblValidityPeriod.Visible = chkMedicalProperties.Checked;
        txtValidityPeriod.Visible = chkMedicalProperties.Checked;
    }
    protected void chkSupplierProperties_CheckedChanged(object sender, EventArgs e)
    {
        lblPlaceOfOrigin.Visible = chkSupplierProperties.Checked;
        txtPlaceOfOrigin.Visible = chkSupplierProperties.Checked;
        lblBrand.Visible = chkSupplierProperties.Checked;
        txtBrand.Visible = chkSupplierProperties.Checked;
    }

    /// <summary>
    /// An empty price is valid because btnSave_Click stores it as 0. Other text must pass
    /// decimal.Parse under the same culture that btnSave_Click uses, so a value accepted here will
    /// not throw there.
    /// </summary>
    protected void isSalesPriceNumber(object sender, ServerValidateEventArgs e)
    {
        if (txtSalesPrice.Text == null || txtSalesPrice.Text == "")
        {
            e.IsValid = true;
        }
        else
        {
            try
            {
                decimal.Parse(txtSalesPrice.Text);
                e.IsValid = true;
            }
            catch
            {
                e.IsValid = false;
            }
        }

    }
    /// <summary>
    /// Same rule as isSalesPriceNumber, applied to the cost price box.
    /// </summary>
    protected void isCostPriceNumber(object sender, ServerValidateEventArgs e)
    {
        if (txtCostPrice.Text == null || txtCostPrice.Text == "")
        {
            e.IsValid = true;
        }
        else
        {
            try
            {
                decimal.Parse(txtCostPrice.Text);
                e.IsValid = true;
            }
            catch
            {
                e.IsValid = false;
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Everything runs only after all validators passed, so the price parsing below cannot fail
        // and the product code was found unique.
        if (IsValid)
        {
            // The right is checked again on the server: bit 32 when adding, bit 16 when editing.
            // Without it the click returns silently and nothing is written.
            if (!HasRight(hidProductID.Value == "" ? "000000000000000000000000100000" : "000000000000000000000000010000"))
            {
                return;
            }

            Product product = new Product();
            //新增及修改处理
            if (hidProductID.Value == "")
            {
                // A new product gets a fresh GUID string as its ID. An edited one keeps its stored
                // ID, and both go to the same ProcessProductModify call.
                product.ProductID = Guid.NewGuid().ToString();
            }
            else
            {
                product.ProductID = hidProductID.Value;
            }
            
            product.ProductCode = txtProductCode.Text;
            product.ProductName = txtProductName.Text;
            product.ProductCategory = dropProductCategory.SelectedValue;
            // Works because the status list only holds "1" and "0".
            product.SalesStatus = int.Parse(dropSalesStatus.SelectedValue);
            product.Unit = comboUnit.Text;
            // An empty price becomes 0. Any other text was already accepted by the price
            // validators.
            product.SalesPrice = string.IsNullOrEmpty(txtSalesPrice.Text) ? 0 : decimal.Parse(txtSalesPrice.Text);
            product.CostPrice = string.IsNullOrEmpty(txtCostPrice.Text) ? 0 : decimal.Parse(txtCostPrice.Text);
            product.Remark = txtRemark.Text;

            product.CustomValue1 = txtCustom1.Text;
            product.CustomValue2 = txtCustom2.Text;
            product.CustomValue3 = txtCustom3.Text;
            product.CustomValue4 = txtCustom4.Text;
            product.CustomValue5 = txtCustom5.Text;
            product.CustomValue6 = txtCustom6.Text;
            
            product.CommonProperties = chkCommonProperties.Checked;
            product.ClothingProperties = chkClothingProperties.Checked;
            product.MedicalProperties = chkMedicalProperties.Checked;
            product.SupplierProperties = chkSupplierProperties.Checked;

            product.Specification = txtSpecification.Text;
            product.Model = txtModel.Text;
            product.Color = txtColor.Text;
            product.ProductSize = comboProductSize.Text;
            product.LotNumber = txtLotNumber.Text;
            product.ValidityPeriod = txtValidityPeriod.Text;
            product.PlaceOfOrigin = txtPlaceOfOrigin.Text;
            product.Brand = txtBrand.Text;


            //以下为共通部分
            product.Creator = Session["oaUserID"].ToString();
            // Creator, Modifier and both times are set to the current user and the same Now in
            // both modes. A missing oaUserID session value makes ToString throw before anything is
            // saved.
            product.CreateTime = System.DateTime.Now;
            product.Modifier = Session["oaUserID"].ToString();
            product.ModifyTime = product.CreateTime;

            ProcessProductModify processProductModify = new ProcessProductModify();
            processProductModify.Product = product;
            processProductModify.Invoke();

            // After an add, the parent window goes to ProductManagement.aspx. After an edit, the
            // script closes this window; clearing opener and reopening as _self is what lets
            // script close it.
            if (hidProductID.Value == "")
            {
                Response.Write("<script language='javascript'>parent.location.href='ProductManagement.aspx'</script>");
            }
            else
            {
                Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
            }
        }
    }
    /// <summary>
    /// Closes the window with the same script used after saving an edit.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    /// <summary>
    /// Each bound data row gets the hover handlers. The variable d holds the previous colour
    /// between mouseover and mouseout.
    /// </summary>
    protected void gridviewProduct_RowDataBound(object sender,
 GridViewRowEventArgs e)
    {

        //如果正在处理的记录行是数据行则执行
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //为鼠标添加事件:移到选定行变色
            e.Row.Attributes.Add("onmouseover",
 "d=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            //为鼠标添加事件:移开选定行回复样式
            e.Row.Attributes.Add("onmouseout",
 "this.style.backgroundColor=d");

        }
    }

    /// <summary>
    /// Adds four bound columns in this order: code, name, category, create time. The category
    /// column reads DataValue1 to DataValue5 by language number, so lang 3 binds "DataValue3". A
    /// number outside 1–5 leaves that column's DataField unset.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        boundField1.DataField = "ProductCode";

        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        boundField2.DataField = "ProductName";

        BoundField boundField3 = new BoundField();
        boundField3.HeaderText = uiMsg.get(lang, "common.CRM.ProductCategorys");
        switch (lang)
        {
            case 1:
                boundField3.DataField = "DataValue1";
                break;
            case 2:
                boundField3.DataField = "DataValue2";
                break;
            case 3:
                boundField3.DataField = "DataValue3";
                break;
            case 4:
                boundField3.DataField = "DataValue4";
                break;
            case 5:
                boundField3.DataField = "DataValue5";
                break;
        }

        BoundField boundField4 = new BoundField();
        boundField4.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        boundField4.DataField = "CreateTime";

        gridviewProduct.Columns.Add(boundField1);
        gridviewProduct.Columns.Add(boundField2);
        gridviewProduct.Columns.Add(boundField3);
        gridviewProduct.Columns.Add(boundField4);
    }
    /// <summary>
    /// Checks whether the trimmed product code is taken. No match is valid. In add mode any match
    /// is invalid. In edit mode a match is valid only if it is the product being edited: editing ID
    /// A, a match with ID A passes and a match with ID B fails.
    /// </summary>
    protected void isProductCodeExist(object sender, ServerValidateEventArgs e)
    {
        Product product2 = new Product();
        product2.ProductCode = txtProductCode.Text.Trim();
        ProcessProductFind processProductFind2 = new ProcessProductFind();
        processProductFind2.Product = product2;
        processProductFind2.Invoke();
        if (processProductFind2.IsFound)//如果存在相同Code的产品
        {
            if (hidProductID.Value == "")//处于新增模式
            {
                e.IsValid = false;
            }
            else
            {
                if (hidProductID.Value != processProductFind2.Product.ProductID)//处于修改模式，但存在相同Code的其他产品
                {
                    e.IsValid = false;
                }
                else//处于修改模式，存在相同Code的产品就是当前产品
                {
                    e.IsValid = true;
                }
            }
        }
        else
        {
            e.IsValid = true;
        }
    }


    /// <summary>
    /// The delete runs only with bit 4. If the right is missing or the removal throws, nothing is
    /// deleted, yet the window-close script is still written in every case.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (HasRight("000000000000000000000000000100"))
        {
            try
            {
                Product product = new Product();
                product.ProductID = hidProductID.Value;
                ProcessProductRemvoe processProductRemvoe = new ProcessProductRemvoe();
                processProductRemvoe.Product = product;
                processProductRemvoe.Invoke();

            }
            catch
            {
                //做异常处理，如果产品被引用，则产品删除不成功
            }
        }

        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    /// <summary>
    /// Returns false when no rights value is stored. Otherwise the mask is read as base 2 and ANDed
    /// with the stored integer: "…000100" becomes 4, and CRRight "6" gives 6 &amp; 4 = 4, so true.
    /// Non-numeric rights text makes int.Parse throw.
    /// </summary>
    private bool HasRight(string mask)
    {
        if (Session["CRRight"] == null)
        {
            return false;
        }
        return (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32(mask, 2)) != 0;
    }
}
