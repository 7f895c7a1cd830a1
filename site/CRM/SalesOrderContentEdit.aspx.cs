/*
 * Lets a user add, edit or view one line item of a sales order, chosen by the "soid" and optional
 * "id" query-string values, and lists every item already in that order. On first load, Page_Load
 * fills the localized labels and builds the grid columns. It also loads the order header and its
 * items, uses the order status and the session right value to decide which buttons stay visible,
 * and in edit mode loads the item into the form. A product is picked in a modal popup:
 * btnSearch_Click fills gridviewProduct, a click on a row posts back through RaisePostBackEvent,
 * and GridViewClick copies that row into the form. btnSave_Click then writes the item if the
 * custom validators pass, and reloads the page in add mode. Hidden fields carry the order status
 * and the item, order and product IDs across postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SalesOrderContentEdit : System.Web.UI.Page, System.Web.UI.IPostBackEventHandler
{
    protected Label lblSaleItemTitle;
    protected Label lblOrderStatus;
    /// <summary>
    /// Filled only when an existing item is loaded; isDraft treats an empty value as add mode and
    /// skips the status check.
    /// </summary>
    protected HiddenField hidSalesOrderID;
    protected HiddenField hidSalesOrderContentID;
    /// <summary>
    /// Holds the order status as text; Page_Load compares it with 1 to choose between the editable
    /// and the read-only layout.
    /// </summary>
    protected HiddenField hidOrderStatus;
    /// <summary>
    /// These four fields carry the localized title, message and button captions of the delete
    /// confirmation into the page.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblSalesOrderNo;
    protected Label lblSalesOrderNoValue;
    protected Label lblClientCompany;
    protected Label lblClientCompanyValue;
    protected Label lblPreparedBy;
    protected Label lblPreparedByValue;
    protected Label lblSaleDate;
    protected Label lblSaleDateValue;
    protected GridView gridviewContent;
    protected Label lblTotalQuantity;
    protected Label lblTotalQuantityValue;
    protected Label lblTotalAmount;
    protected Label lblTotalAmountValue;
    protected Label lblPaidAmount;
    protected Label lblPaidAmountValue;
    protected HtmlGenericControl divTotal;
    protected Label lblProductName;
    protected TextBox txtProductName;
    /// <summary>
    /// ID of the chosen product, set by GridViewClick or from the loaded item; isProductEnter
    /// requires it together with the product name.
    /// </summary>
    protected HiddenField hidProductID;
    protected Label lblSelect;
    protected HtmlAnchor lnkSelect;
    protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    protected Label lblQuantity;
    protected TextBox txtQuantity;
    protected CustomValidator valxProduct;
    protected RequiredFieldValidator valrQuantity;
    protected CustomValidator valxQuantity;
    protected Label lblSystemPricing;
    protected TextBox txtSystemPricing;
    protected Label lblSalesPrice;
    protected TextBox txtSalesPrice;
    protected RequiredFieldValidator valrSalesPrice;
    protected CustomValidator valxSalesPrice;
    protected Label lblRemark;
    protected TextBox txtRemak;
    protected Label lblAmount;
    protected TextBox txtAmount;
    protected RequiredFieldValidator valrAmount;
    protected CustomValidator valxOrderStatus;
    protected Button btnSave;
    protected HtmlInputButton btnDelete;
    protected Button btnReturn;
    protected Button btnClose;
    protected Label lblSearch;
    protected Label lblProductList;
    protected Label lblKeywords;
    protected TextBox txtKeywords;
    protected Button btnSearch;
    protected RequiredFieldValidator valrKeywords;
    protected GridView gridviewProduct;
    protected Label lblProductNotFound;
    protected Button btnOK;
    protected Panel pnlProductList;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    /// <summary>
    /// On first load this builds the whole page; on every postback it only reopens the product
    /// popup, so control values come from posted form data and view state.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            //初始化
            int lang;
            // Falls back to language 3 when the session value is missing or is not an integer; a
            // missing value throws on ToString and is caught here as well.
            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            //弹出窗体上变量的赋值
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
            //弹出窗体的上按钮文字
            btnClose.Text = uiMsg.get(lang, "common.button.Close");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            btnReturn.Text = uiMsg.get(lang, "common.button.Return");
            btnSearch.Text = uiMsg.get(lang, "common.button.Search");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            //弹出窗体上的fields
            lblSalesOrderNo.Text = uiMsg.get(lang, "common.CRM.SalesOrderNo");
            lblClientCompany.Text = uiMsg.get(lang, "common.CRM.ClientCompany");
            lblPreparedBy.Text = uiMsg.get(lang, "common.CRM.PreparedBy") + uiMsg.get(lang, "common.label.Colon");
            lblSaleDate.Text = uiMsg.get(lang, "common.CRM.SaleDate");
            lblProductName.Text = uiMsg.get(lang, "common.CRM.ProductName") + uiMsg.get(lang, "common.label.Colon");
            // The read-only attributes here and below stop the user typing product name, system
            // price and amount directly; product name and system price are filled by GridViewClick
            // or from the loaded item.
            txtProductName.Attributes.Add("readonly", "true");
            lblSelect.Text = uiMsg.get(lang, "common.button.Select");
            lblQuantity.Text = uiMsg.get(lang, "common.CRM.Quantity") + uiMsg.get(lang, "common.label.Colon");
            lblSystemPricing.Text = uiMsg.get(lang, "common.CRM.SystemPricing");
            txtSystemPricing.Attributes.Add("readonly", "true");
            lblSalesPrice.Text = uiMsg.get(lang, "common.CRM.SalesPrice");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
            lblAmount.Text = uiMsg.get(lang, "common.CRM.Amount") + uiMsg.get(lang, "common.label.Colon");
            txtAmount.Attributes.Add("readonly", "true");
            lblSearch.Text = uiMsg.get(lang, "common.label.Search");
            lblProductList.Text = uiMsg.get(lang, "common.CRM.ProductList");
            lblProductNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            //弹出窗体上的必输项check
            valxProduct.ErrorMessage = uiMsg.get(lang, "common.message.ProductNeed");
            valrQuantity.ErrorMessage = uiMsg.get(lang, "common.message.QuantityNeed");
            valxQuantity.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            valrSalesPrice.ErrorMessage = uiMsg.get(lang, "common.message.SalesPriceNeed");
            valxSalesPrice.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            // Both boxes call the page script textChanged() on every keystroke.
            txtQuantity.Attributes.Add("onkeyup", "textChanged()");
            txtSalesPrice.Attributes.Add("onkeyup", "textChanged()");
            valrAmount.ErrorMessage = uiMsg.get(lang, "common.message.AmountNeed");
            lblKeywords.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            //hd主页面上的fields
            lblTotalQuantity.Text = uiMsg.get(lang, "common.CRM.TotalQuantity");
            lblTotalAmount.Text = uiMsg.get(lang, "common.CRM.TotalAmount");
            lblPaidAmount.Text = uiMsg.get(lang, "common.CRM.PaidAmount");
            valxOrderStatus.ErrorMessage = uiMsg.get(lang, "common.message.OrderModifyFail");
            // The not-found label stays hidden until a search returns no product.
            lblProductNotFound.Visible = false;

            // Product grid columns are built on first load only; GridViewClick depends on their
            // order.
            GridViewInit(uiMsg, lang);
            // Without "soid" there is no order to show, so the title switches to the not-found
            // message and save and delete are hidden.
            if (string.IsNullOrEmpty(Request.QueryString["soid"]))
            {
                NoDataFound(uiMsg, lang);
            }
            else
            {
                //订单信息域
                SalesOrder so = new SalesOrder();
                so.SalesOrderID = Request.QueryString["soid"];
                ProcessSalesOrderFind psof = new ProcessSalesOrderFind();
                psof.SalesOrder = so;
                psof.Invoke();
                if (psof.IsFound)
                {
                    lblSalesOrderNoValue.Text = psof.SalesOrder.SalesOrderNo;
                    lblClientCompanyValue.Text = HttpUtility.HtmlEncode(psof.Customer.CustomerName);
                    lblPreparedByValue.Text = HttpUtility.HtmlEncode(psof.SalesOrder.Creator) + "&nbsp;" + psof.SalesOrder.CreateTime.ToString();
                    lblSaleDateValue.Text = psof.SalesOrder.SaleDate.ToString("yyyy/MM/dd");
                    lblTotalQuantityValue.Text = psof.SalesOrder.Quantity.ToString();
                    lblTotalAmountValue.Text = psof.SalesOrder.Amount.ToString();
                    lblPaidAmountValue.Text = psof.SalesOrder.PaidAmount.ToString();
                    hidOrderStatus.Value = psof.SalesOrder.OrderStatus.ToString();
                    // Any status other than 1 locks the page: save, delete, product selection and
                    // the product list are hidden and the editable boxes become read-only.
                    if (int.Parse(hidOrderStatus.Value) != 1)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                        lnkSelect.Visible = false;
                        pnlProductList.Visible = false;
                        FixControls();
                    }
                    //主grid的Findlist
                    ProcessSalesOrderContentsFind psocf = new ProcessSalesOrderContentsFind();
                    SalesOrderContent soc = new SalesOrderContent();
                    soc.SalesOrderID = Request.QueryString["soid"];
                    psocf.SalesOrderContent = soc;
                    psocf.Unshipped = false;
                    psocf.Invoke();
                    if (psocf.IsFound)
                    {
                        GridViewContentInit(uiMsg, lang);
                        gridviewContent.DataSource = psocf.ResultSet;
                        // The item ID is kept as the data key of each row.
                        gridviewContent.DataKeyNames = new string[] { "SalesOrderContentID" };
                        gridviewContent.DataBind();
                        divTotal.Visible = true;
                    }
                }
                else
                {
                    NoDataFound(uiMsg, lang);
                }
            }
            // No "id" means a new item is being added; delete is hidden, since there is nothing to
            // delete yet.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //新建销售项目
                lblSaleItemTitle.Text = uiMsg.get(lang, "common.button.AddSaleItems");
                btnDelete.Visible = false;
                //权限设置
                if (Session["CRRight"] == null)
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                else
                {
                    if (int.Parse(Session["CRRight"].ToString()) == 0)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                    }
                    else
                    {
                        //权限二进制的左数第12位
                        int power = System.Convert.ToInt32("000000000001000000000000000000", 2);
                        if ((int.Parse(Session["CRRight"].ToString()) & power) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                        }
                    }
                }
            }
            else
            {
                //编辑销售项目
                //权限设置
                if (Session["CRRight"] == null || (int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                // Status 1 shows the editing title, any other status the view title; the read-only
                // layout was already applied above.
                if (int.Parse(hidOrderStatus.Value) == 1)
                {
                    lblSaleItemTitle.Text = uiMsg.get(lang, "common.CRM.EditingSaleItems");
                }
                else
                {
                    lblSaleItemTitle.Text = uiMsg.get(lang, "common.CRM.ViewSaleItems");
                }
                // Loads the item by "id" and copies its values into the form, including the hidden
                // IDs that btnSave_Click and isDraft read on postback.
                ProcessSalesOrderContentFind psocf = new ProcessSalesOrderContentFind();
                SalesOrderContent soc = new SalesOrderContent();
                soc.SalesOrderContentID = Request.QueryString["id"];
                psocf.SalesOrderContent = soc;
                psocf.Invoke();
                if (psocf.IsFound)
                {
                    //编辑弹出窗体中的fields
                    hidSalesOrderContentID.Value = psocf.SalesOrderContent.SalesOrderContentID;
                    hidSalesOrderID.Value = psocf.SalesOrderContent.SalesOrderID;
                    txtProductName.Text = psocf.Product.ProductName;
                    hidProductID.Value = psocf.SalesOrderContent.ProductID;
                    txtQuantity.Text = psocf.SalesOrderContent.Quantity.ToString();
                    txtSystemPricing.Text = psocf.SalesOrderContent.SystemPrice.ToString();
                    txtSalesPrice.Text = psocf.SalesOrderContent.SalesPrice.ToString();
                    txtRemak.Text = psocf.SalesOrderContent.Remark;
                    txtAmount.Text = psocf.SalesOrderContent.Amount.ToString();
                }
                else
                {
                    //没有记录时
                    NoDataFound(uiMsg, lang);
                }
            }
            
        }
        else
        {
            //弹出窗体用于选择产品
            ModalPopupExtender1.Show();
        }
    }

    /// <summary>
    /// Makes quantity, sales price and remark read-only both in style and through the HTML readonly
    /// attribute; called when the order status is not 1.
    /// </summary>
    private void FixControls()
    {
        txtQuantity.CssClass = "txtreadonly txtws";
        txtQuantity.Attributes.Add("readonly", "true");
        txtSalesPrice.CssClass = "txtreadonly txtws";
        txtSalesPrice.Attributes.Add("readonly", "true");
        txtRemak.CssClass = "txtreadonly txtwm";
        txtRemak.Attributes.Add("readonly", "true");
    }

    /// <summary>
    /// Replaces the item title with a red not-found message and hides save and delete; the rest of
    /// the form stays as built.
    /// </summary>
    private void NoDataFound(UIMessageManager uiMsg, int lang)
    {
        lblSaleItemTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblSaleItemTitle.CssClass = "redtext";
        btnSave.Visible = false;
        btnDelete.Visible = false;
    }

    #region btnEvents
    protected void btnClose_Click(object sender, EventArgs e)
    {//btnClose
        // Writes client script into the response that closes the current browser window.
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {//btnReturn
        // Goes back to the order page for the same "soid".
        Response.Redirect("SalesOrderEdit.aspx?id=" + Request.QueryString["soid"]);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {//btnSave
        // Runs only when every validator passed and an order ID is present; otherwise the postback
        // just re-renders the form with the validator messages.
        if (Page.IsValid && !string.IsNullOrEmpty(Request.QueryString["soid"]))
        {
            SalesOrderContent soc = new SalesOrderContent();
            // A new item gets a fresh GUID as its ID; an edited item keeps the ID stored in the
            // hidden field at load.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                soc.SalesOrderContentID = Guid.NewGuid().ToString();
            }
            else
            {
                soc.SalesOrderContentID = hidSalesOrderContentID.Value;
            }
            soc.SalesOrderID = Request.QueryString["soid"];
            soc.ProductID = hidProductID.Value;
            // Quantity is parsed as decimal although isInt accepted only an integer, so "3"
            // becomes 3m. Amount is read from its read-only box and saved as it stands.
            soc.Quantity = decimal.Parse(txtQuantity.Text);
            soc.SystemPrice = decimal.Parse(txtSystemPricing.Text);
            soc.SalesPrice = decimal.Parse(txtSalesPrice.Text);
            soc.Amount = decimal.Parse(txtAmount.Text);
            soc.Remark = txtRemak.Text;
            // CreateTime is set to the current server time on both insert and update.
            soc.CreateTime = System.DateTime.Now;
            ProcessSalesOrderContentModify psocm = new ProcessSalesOrderContentModify();
            psocm.SalesOrderContent = soc;
            psocm.Invoke();
            // Redirecting with only "soid" reloads the page in add mode with a fresh item list and
            // an empty form.
            Response.Redirect("SalesOrderContentEdit.aspx?soid=" + Request.QueryString["soid"]);
        }
    }

    /// <summary>
    /// Searches products by the keyword through ProcessProductFindByKeyword and binds the result to
    /// the popup grid, keyed by ProductID for GridViewClick.
    /// </summary>
    protected void btnSearch_Click(object sender, System.EventArgs e)
    {//btnSearch
        if (Page.IsValid)
        {
            ProcessProductFindByKeyword ppfbk = new ProcessProductFindByKeyword();
            FenlaNor.Common.Product p = new FenlaNor.Common.Product();
            p.ProductName = txtKeywords.Text;
            ppfbk.Product = p;
            ppfbk.Invoke();
            if (ppfbk.IsFound)
            {
                lblProductNotFound.Visible = false;
                this.gridviewProduct.DataSource = ppfbk.ResultSet;
                this.gridviewProduct.DataKeyNames = new string[] { "ProductID" };
                this.gridviewProduct.DataBind();
            }
            else
            {
                // Rebinding with no data source set in this request clears the rows of an earlier
                // search before the not-found label is shown.
                this.gridviewProduct.DataBind();
                lblProductNotFound.Visible = true;
            }
        }
    }
    #endregion

    /// <summary>
    /// Each product row highlights on hover, keeping its old colour in the script variable c, and
    /// posts back when clicked.
    /// </summary>
    protected void gridviewProduct_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // The postback target is the page itself, so the click arrives in RaisePostBackEvent
            // with the row index after the "GridViewClick:" prefix.
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }

    /// <summary>
    /// Adds code, name, category and price columns in that order; GridViewClick reads the name from
    /// cell 1 and the price from cell 3, so reordering here breaks product selection.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField Codes = new BoundField();
        Codes.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        Codes.DataField = "ProductCode";

        BoundField Names = new BoundField();
        Names.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        Names.DataField = "ProductName";

        BoundField Categories = new BoundField();
        Categories.HeaderText = uiMsg.get(lang, "common.CRM.ProductCategorys");
        // The category text column depends on the language: 1 to 5 map to pcDataValue1 to
        // pcDataValue5, so the default language 3 reads pcDataValue3. Any other value leaves
        // DataField unset.
        switch (lang)
        {
            case 1:
                Categories.DataField = "pcDataValue1";
                break;
            case 2:
                Categories.DataField = "pcDataValue2";
                break;
            case 3:
                Categories.DataField = "pcDataValue3";
                break;
            case 4:
                Categories.DataField = "pcDataValue4";
                break;
            case 5:
                Categories.DataField = "pcDataValue5";
                break;
        }

        BoundField Prices = new BoundField();
        Prices.HeaderText = uiMsg.get(lang, "common.CRM.SystemPricings");
        // The system price column shows the product's SalesPrice field.
        Prices.DataField = "SalesPrice";

        gridviewProduct.Columns.Add(Codes);
        gridviewProduct.Columns.Add(Names);
        gridviewProduct.Columns.Add(Categories);
        gridviewProduct.Columns.Add(Prices);
    }

    public void RaisePostBackEvent(string eventArgument)
    {
        // Other arguments are ignored. "GridViewClick:" is 14 characters long, so
        // "GridViewClick:3" yields row index 3.
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            this.GridViewClick(int.Parse(eventArgument.Substring(14)));
        }
    }

    /// <summary>
    /// Copies the clicked product row into the form: name and price from cells 1 and 3, the ID from
    /// the data keys. The system price also becomes the starting sales price, and quantity is
    /// cleared so it must be entered again.
    /// </summary>
    private void GridViewClick(int rowIndex)
    {
        txtProductName.Text = gridviewProduct.Rows[rowIndex].Cells[1].Text;
        hidProductID.Value = gridviewProduct.DataKeys[rowIndex].Value.ToString();
        txtSystemPricing.Text = gridviewProduct.Rows[rowIndex].Cells[3].Text;
        txtQuantity.Text = "";
        txtSalesPrice.Text = gridviewProduct.Rows[rowIndex].Cells[3].Text;
    }

    /// <summary>
    /// Passes only when both the visible product name and the hidden product ID are set, meaning a
    /// product was chosen from the grid or loaded with the item.
    /// </summary>
    protected void isProductEnter(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtProductName.Text) || string.IsNullOrEmpty(hidProductID.Value))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// Tests the quantity box itself rather than the validator's value; int.Parse rejects decimals
    /// such as "1.5", blanks and values beyond the int range.
    /// </summary>
    protected void isInt(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        try
        {
            int.Parse(txtQuantity.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }

    }

    /// <summary>
    /// Tests the sales price box with decimal.Parse under the current culture, so text such as
    /// "abc" or an empty box fails.
    /// </summary>
    protected void isNumber(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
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

    /// <summary>
    /// Re-reads the order from the store at save time, so a status changed since the page loaded
    /// blocks the save; only status 1 passes. With no order ID in the hidden field, as in add mode,
    /// it passes. If the order is not found, IsValid is left as it was.
    /// </summary>
    protected void isDraft(object sender, ServerValidateEventArgs e)
    {
        if (!string.IsNullOrEmpty(hidSalesOrderID.Value))
        {
            ProcessSalesOrderFind psof = new ProcessSalesOrderFind();
            FenlaNor.Common.SalesOrder so = new FenlaNor.Common.SalesOrder();
            so.SalesOrderID = hidSalesOrderID.Value;
            psof.SalesOrder = so;
            psof.Invoke();
            if (psof.IsFound)
            {
                e.IsValid = (psof.SalesOrder.OrderStatus == 1) ? true : false;
            }
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// Writes a 1-based row number into the first, unbound column: row index 0 shows "1".
    /// </summary>
    protected void gridviewContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }
    }

    /// <summary>
    /// Builds the item grid columns: a number column with no data field, filled by
    /// gridviewContent_RowDataBound, followed by the fields of each item. Called only when items
    /// were found, just before binding.
    /// </summary>
    private void GridViewContentInit(UIMessageManager uiMsg, int lang)
    {
        BoundField num = new BoundField();
        num.HeaderText = "No.";
        num.HeaderStyle.Width = 30;

        BoundField Codes = new BoundField();
        Codes.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        Codes.DataField = "ProductCode";

        BoundField Names = new BoundField();
        Names.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        Names.DataField = "ProductName";

        BoundField Units = new BoundField();
        Units.HeaderText = uiMsg.get(lang, "common.CRM.Unit");
        Units.DataField = "Unit";

        BoundField quantity = new BoundField();
        quantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        quantity.DataField = "Quantity";

        BoundField SystemPricings = new BoundField();
        SystemPricings.HeaderText = uiMsg.get(lang, "common.CRM.SystemPricings");
        SystemPricings.DataField = "SystemPrice";

        BoundField SalesPrices = new BoundField();
        SalesPrices.HeaderText = uiMsg.get(lang, "common.CRM.SalesPrices");
        SalesPrices.DataField = "SalesPrice";

        BoundField Amounts = new BoundField();
        Amounts.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        Amounts.DataField = "Amount";

        BoundField Remarks = new BoundField();
        Remarks.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        Remarks.DataField = "Remark";

        gridviewContent.Columns.Add(num);
        gridviewContent.Columns.Add(Codes);
        gridviewContent.Columns.Add(Names);
        gridviewContent.Columns.Add(Units);
        gridviewContent.Columns.Add(quantity);
        gridviewContent.Columns.Add(SystemPricings);
        gridviewContent.Columns.Add(SalesPrices);
        gridviewContent.Columns.Add(Amounts);
        gridviewContent.Columns.Add(Remarks);
    }
}
