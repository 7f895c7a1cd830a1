/*
 * Edits one line of a sales order; the query string's "so" names the order and "soc" names the
 * line, with 0 meaning no line. The first request does three things. It fills a product picker
 * from the stored procedure SP_GET_CRM_Opportunity inside a modal popup. It sets the save button's
 * confirmation according to whether the line has a SalesOrderFile. It binds the order's lines,
 * then shows either the chosen line's details or the order header with totals. On a valid save,
 * the line is read back through CRM_OpportunityBLL.GetSoContent, overwritten with the form's
 * product, quantity, price, remark, amount and update stamp, and handed to
 * ProcessSalesOrderContentModify. The order status round-trips through hidOrderStatus, so
 * validators can use it on postback.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections.Generic;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using System.Web.UI.WebControls.Expressions;

public partial class CRM_SalesOrderContentEdit : BasePage
{
    #region [ Properties ]
    /// <summary>
    /// Kept in hidOrderStatus, so a value set by LoadSalesOrder on the first request is still
    /// readable by IsGenerateDraftOrder on later postbacks.
    /// </summary>
    protected int OrderStatus
    {
        get { return FenlaNor.Common.Convert.Int(this.hidOrderStatus.Value); }
        set { this.hidOrderStatus.Value = value.ToString(); }
    }

    protected int SalesOrderID
    {
        // Parsed on every read; int.Parse throws when "so" is missing or not an integer.
        get { return int.Parse(Request.QueryString["so"]); }
    }

    protected int SalesOrderContentID
    {
        // Parsed on every read like SalesOrderID; LoadOrder treats 0 as no line chosen.
        get { return int.Parse(Request.QueryString["soc"]); }
    }
    #endregion

    #region [ Event Handlers ]
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request loads data; postbacks rely on view state.
        if (!IsPostBack)
        {
            this.GetProductList();
            this.GetFileName();
            this.LoadOrder();
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            this.Save();
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Passing false means the redirect does not end the current response.
        Response.Redirect("SalesOrderEdit.aspx?id=" + this.SalesOrderID, false);
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        this.ClosePopup();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        this.GetProductList();
    }

    protected void gridviewProduct_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Clicking a row posts the GridView's Select$n command for that row index, with the
            // script built by BasePage.Reference.
            e.Row.Attributes["OnClick"] = (Page as BasePage).Reference(gridviewProduct, "Select$" + e.Row.RowIndex);
            e.Row.ToolTip = "Click to select this row.";
        }
    }

    protected void isDraft(object source, ServerValidateEventArgs e)
    {
        // Valid only while IsGenerateDraftOrder holds.
        e.IsValid = this.IsGenerateDraftOrder();
    }

    protected void isNumber(object source, ServerValidateEventArgs e)
    {
        try
        {
            System.Convert.ToDouble(e.Value);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    protected void isProductEnter(object source, ServerValidateEventArgs e)
    {
        // A product counts as chosen when the hidden product id converts to a nonzero number.
        e.IsValid = (FenlaNor.Common.Convert.Int(this.hidProductID.Value) != 0);
    }

    protected void gridviewContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = (DataRowView)e.Row.DataItem;

            // Highlights the row whose ID equals the "soc" line in the query string.
            if (this.SalesOrderContentID == FenlaNor.Common.Convert.Int(row["ID"]))
            {
                e.Row.CssClass = "selected_row";
            }

            e.Row.Attributes["OnClick"] = (Page as BasePage).Reference(gridviewContent, "Select$" + e.Row.RowIndex);
            e.Row.ToolTip = "Click to select this row.";
        }
    }
    #endregion

    #region [ Methods ]
    private void GetProductList()
    {
        DataSet dsResult = new DataSet();
        SqlHelper sqlHelper = new SqlHelper();
        List<SqlParameter> result = new List<SqlParameter>();
        // The search keywords go to the stored procedure as @title; an empty box sends an empty
        // string.
        result.Add(new SqlParameter("@title", this.txtKeywords.Text));

        Page.Title = "Sales Order";
        dsResult = sqlHelper.ExecuteDataset(CommandType.StoredProcedure, "SP_GET_CRM_Opportunity", result.ToArray());

        this.gridviewProduct.DataSource = dsResult;
        this.gridviewProduct.DataBind();
        // The popup is shown after every bind, both on first load and on each search.
        this.ModalPopupExtender1.Show();
    }

    private void GetFileName()
    {
        FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz = new FenlaNor.BusinessLogic.CRM_OpportunityBLL();

        DataSet ds = oppBiz.GetSoContent(this.SalesOrderContentID);
        DataRow dr = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;

        // A missing line or an empty SalesOrderFile gives the plain remove confirmation; otherwise
        // the user is only told to delete the invoice first.
        if (dr == null || dr["SalesOrderFile"].ToString() == "" || dr["SalesOrderFile"].ToString() == null)
        {
            this.btnSave.Attributes.Add("onclick", "return ConfirmMessage('remove')");
        }
        else
        {
            this.btnSave.Attributes.Add("onclick", "return ConfirmMessage_onlyYes('please-delete-invoice-first')");
        }
    }
    #endregion

    #region [ Save ]
    private void Save()
    {
        // Without a chosen product, nothing is saved.
        if (this.hidProductID.ValueAsInt() == 0) return;//如果没有产品，不保存。

        SalesOrder salesOrderContent = null;
        FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz = new FenlaNor.BusinessLogic.CRM_OpportunityBLL();

        // 1. Get main info
        salesOrderContent = oppBiz.GetSoContent(Request.QueryString["soc"]);


        // 2. Set main info
        salesOrderContent.ProductID = this.hidProductID.ValueAsInt();
        salesOrderContent.Quantity = this.txtQuantity.Text.Trim();
        salesOrderContent.SalesPrice = System.Convert.ToDouble(this.txtSalesPrice.Text.Trim());
        salesOrderContent.Remark = this.txtRemak.Text.Trim();
        salesOrderContent.Amount = this.txtAmount.Text.Trim();

        // Both branches stamp the same last-update user, taken from dataUtil.GetTeamUserId, and
        // the current time.
        if (Request.QueryString["soc"].ToString() == "")
        {
            salesOrderContent.LastUpdateBy = int.Parse(dataUtil.GetTeamUserId(Page));
            salesOrderContent.LastUpdateDate = DateTime.Now;
        }
        else
        {
            salesOrderContent.LastUpdateBy = int.Parse(dataUtil.GetTeamUserId(Page));
            salesOrderContent.LastUpdateDate = DateTime.Now;
        }

        // 3. Save main info
        ProcessSalesOrderContentModify psocm = new ProcessSalesOrderContentModify();
        psocm.SalesOrderContent = salesOrderContent;
        // The filled line is given to the process object, and Invoke performs the modification.
        psocm.Invoke();
    }
    #endregion

    private void LoadOrder()
    {
        FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz = new FenlaNor.BusinessLogic.CRM_OpportunityBLL();

        // 0. Make a readonly grid for order content
        this.gridviewContent.DataSource = oppBiz.GetSalesOrderContent(this.SalesOrderID);
        // The lines grid is bound before LoadSalesOrder because the totals are summed from that
        // grid's row labels.
        this.gridviewContent.DataBind();

        // 2. Load content detail
        if (this.SalesOrderContentID != 0)
        {
            // With a chosen line, only its details are shown. Otherwise the order header loads
            // only when IsGenerateDraftOrder holds.
            this.ShowContentDetail();
        }
        else
        {
            if (this.IsGenerateDraftOrder())
            {
                this.LoadSalesOrder(oppBiz);
            }
        }

        // Sets the same save confirmation as GetFileName, based on the chosen line's
        // SalesOrderFile.
        DataSet ds = oppBiz.GetSoContent(this.SalesOrderContentID);
        DataRow dr = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;

        if (dr == null || dr["SalesOrderFile"].ToString() == "" || dr["SalesOrderFile"].ToString() == null)
        {
            btnSave.Attributes.Add("onclick", "return ConfirmMessage('remove')");
        }
        else
        {
            btnSave.Attributes.Add("onclick", "return ConfirmMessage_onlyYes('please-delete-invoice-first')");
        }
    }

    private void LoadSalesOrder(FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz)
    {
        //Load columns
        DataSet dsSalesOrder = oppBiz.GetSalesOrder(this.SalesOrderID.ToString());        
        DataRow drOrder;
        float floatTotalQuantity = 0;
        decimal decTotalAmount = 0;
        // The first row of the order is used; an order with no rows makes Rows[0] throw.
        drOrder = dsSalesOrder.Tables[0].Rows[0];
        this.lblSalesOrderNoValue.Text = drOrder["SalesOrderNo"].ToString().Trim().UPText();
        this.lblClientCompanyValue.Text = drOrder["ClientCompanyName"].ToString();
        this.lblPreparedByValue.Text = drOrder["CreatedByName"].ToString().Trim().UPText();
        this.lblSaleDateValue.Text = drOrder["CreateDate"].ToString();
        // Setting OrderStatus here writes it to the hidden field for later postbacks.
        this.OrderStatus = int.Parse(drOrder["OrderStatus"].ToString());

        foreach (GridViewRow grvRow in this.gridviewContent.Rows)
        {
            Label lblQuantity = (Label)grvRow.FindControl("lblQuantity");
            // Empty labels count as "0"; quantities "2", "" and "3.5" sum to 5.5, which is shown
            // as "5.50".
            floatTotalQuantity += FenlaNor.Common.Convert.Float(lblQuantity.Text == "" ? "0" : lblQuantity.Text);

            Label lblAmount = (Label)grvRow.FindControl("lblAmount");
            decTotalAmount += FenlaNor.Common.Convert.Decimal(lblAmount.Text == "" ? "0" : lblAmount.Text);
        }
        this.lblTotalQuantityValue.Text = floatTotalQuantity.ToString("n2");
        // The total amount is prefixed with the text of the currency label.
        this.lblTotalAmountValue.Text = lblSaleCurrency.Text + String.Format("{0:N2}", decTotalAmount);
        this.lblPaidAmountValue.Text = String.Format("{0:N2}", drOrder["NumPaidAmount"].ToNumber());

        // A status matching none of these cases leaves lblOrderStatus unchanged.
        switch (this.OrderStatus)
        {
            case (int)SalesOrder.OrderStatusEnumType.Draft:
                this.lblOrderStatus.Text = PageParams.BuildStatus("General_Draft");
                break;
            case (int)SalesOrder.OrderStatusEnumType.Submited:
                this.lblOrderStatus.Text = PageParams.BuildStatus("General_Submitted");
                break;
            case (int)SalesOrder.OrderStatusEnumType.Approved:
                this.lblOrderStatus.Text = PageParams.BuildStatus("General_Approved");
                break;
            case (int)SalesOrder.OrderStatusEnumType.Rejected:
                this.lblOrderStatus.Text = PageParams.BuildStatus("General_Rejected");
                break;
            case (int)SalesOrder.OrderStatusEnumType.Cancelled:
                this.lblOrderStatus.Text = PageParams.BuildStatus("General_Cancelled");
                break;
        }
    }

    private void ShowContentDetail()
    {
        SalesOrder objSoContent = new SalesOrder();
        FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz = new FenlaNor.BusinessLogic.CRM_OpportunityBLL();

        // The totals panel is hidden while a single line is shown.
        this.divTotal.Visible = false;
        objSoContent = oppBiz.GetSoContent(this.SalesOrderContentID.ToString());

        this.txtProductName.Text = objSoContent.ProductName;
        this.hidProductID.Value = objSoContent.ProductID.ToString();
        this.txtQuantity.Text = objSoContent.Quantity;
        this.txtSystemPricing.Text = lblSaleCurrency.Text + String.Format("{0:N2}", objSoContent.UnitPricing);
        this.txtSalesPrice.Text = objSoContent.SalesPrice.ToString();
        this.txtRemak.Text = objSoContent.Remark;
        // Amount is a string, so the N2 format does not reformat it; the trimmed text follows the
        // currency prefix.
        this.txtAmount.Text = lblSaleCurrency.Text + String.Format("{0:N2}", objSoContent.Amount.Trim());
    }

    private void ClosePopup()
    {
        // Ends the page by writing a script that closes the browser window.
        this.Response.Write("<script type='text/javascript'>window.close()</script>");
    }

    private bool IsGenerateDraftOrder()
    {
        FenlaNor.BusinessLogic.CRM_OpportunityBLL oppBiz = new FenlaNor.BusinessLogic.CRM_OpportunityBLL();
        DataSet dsSalesOrder = oppBiz.GetSoContent(this.SalesOrderContentID);
        // True when no line row exists for "soc", or when the order status is 4 or Draft.
        return (dsSalesOrder.Tables[0].Rows.Count == 0 || this.OrderStatus == 4 || this.OrderStatus == (int)SalesOrder.OrderStatusEnumType.Draft);
    }
}
