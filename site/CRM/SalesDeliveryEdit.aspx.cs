/*
 * Shows one sales order with its line items and past deliveries, plus a form that either records a
 * new delivery against a chosen line or displays an existing delivery for audit. On first load
 * Page_Load reads the order from the soid query value and fills three grids whose columns are
 * built in code. It then picks create mode or audit mode by whether an id query value is present.
 * Clicking a row of the product grid posts back through RaisePostBackEvent to GridViewClick, which
 * copies that row into the form. Save, audit and unaudit write through business-layer process
 * objects and redirect back here, so the page reloads in the matching mode; hidden fields carry
 * the order, delivery and line IDs between requests.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_SalesDeliveryEdit : System.Web.UI.Page, IPostBackEventHandler
{
    /// <summary>
    /// Runs all setup only on the first request; postbacks keep the labels, grids and hidden IDs
    /// this method filled, and the click handlers read those instead of the query string.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLanguage;
            // The language comes from the session; when the entry is missing or not an integer the
            // parse throws and language 3 is used instead.
            try { intLanguage = int.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { intLanguage = 3; }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // Localized texts for the delete confirmation are put in hidden fields so the browser
            // can read them without another request.
            hidTitle.Value = uiMsg.get(intLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(intLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(intLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(intLanguage, "common.button.Cancel");

            lblSalesOrderNo.Text = uiMsg.get(intLanguage, "common.CRM.SalesOrderNo");
            lblClientCompany.Text = uiMsg.get(intLanguage, "common.CRM.ClientCompany");
            lblSalesCompany.Text = uiMsg.get(intLanguage, "common.CRM.SalesCompany");
            lblSalesman.Text = uiMsg.get(intLanguage, "common.CRM.Salesman");
            lblSaleDate.Text = uiMsg.get(intLanguage, "common.CRM.SaleDate");
            lblDeliveryTime.Text = uiMsg.get(intLanguage, "common.CRM.DeliveryTime");
            lblPayerName.Text = uiMsg.get(intLanguage, "common.CRM.PayerName");
            lblInvoiceType.Text = uiMsg.get(intLanguage, "common.CRM.InvoiceType") + uiMsg.get(intLanguage, "common.label.Colon");
            lblCurrency.Text = uiMsg.get(intLanguage, "common.CRM.Currency") + uiMsg.get(intLanguage, "common.label.Colon");
            lblTotalTradeReceivables.Text = uiMsg.get(intLanguage, "common.CRM.TotalTradeReceivables");
            lblReceived.Text = uiMsg.get(intLanguage, "common.CRM.Received");
            lblNotReceived.Text = uiMsg.get(intLanguage, "common.CRM.NotReceived");
            lblProductCode.Text = uiMsg.get(intLanguage, "common.CRM.ProductCode");
            // The product code, name and quantity boxes are readonly because they are filled only
            // by picking a row in the product grid or by loading an existing delivery.
            txtProductCode.Attributes.Add("readonly", "true");
            lblProductName.Text = uiMsg.get(intLanguage, "common.CRM.ProductName") + uiMsg.get(intLanguage, "common.label.Colon");
            txtProductName.Attributes.Add("readonly", "true");
            lblSelect.Text = uiMsg.get(intLanguage, "common.button.Select");
            valxProduct.ErrorMessage = uiMsg.get(intLanguage, "common.message.ProductNeed");
            valrQuantity.ErrorMessage = uiMsg.get(intLanguage, "common.message.QuantityNeed");
            valxQuantity.ErrorMessage = uiMsg.get(intLanguage, "common.message.NumberNeed");
            lblQuantityDelivered.Text = uiMsg.get(intLanguage, "common.CRM.QuantityDelivered") + uiMsg.get(intLanguage, "common.label.Colon");
            txtQuantityDelivered.Attributes.Add("readonly", "true");
            lblRemark.Text = uiMsg.get(intLanguage, "common.administration.Remark") + uiMsg.get(intLanguage, "common.label.Colon");
            lblProductList.Text = uiMsg.get(intLanguage, "common.CRM.ProductList");
            lblOrderQuantity.Text = uiMsg.get(intLanguage, "common.CRM.OrderQuantity") + uiMsg.get(intLanguage, "common.label.Colon");
            txtOrderQuantity.Attributes.Add("readonly", "true");
            lblDeliveryQuantity.Text = uiMsg.get(intLanguage, "common.CRM.DeliveryQuantity") + uiMsg.get(intLanguage, "common.label.Colon");
            btnClose.Text = uiMsg.get(intLanguage, "common.button.Close");
            btnDelete.Value = uiMsg.get(intLanguage, "common.button.Delete");
            btnReturn.Text = uiMsg.get(intLanguage, "common.button.Return");
            btnSave.Text = uiMsg.get(intLanguage, "common.button.Save");
            btnAudit.Text = uiMsg.get(intLanguage, "common.CRM.Audit");
            btnAntiaudit.Text = uiMsg.get(intLanguage, "common.button.Antiaudit");
            btnOK.Text = uiMsg.get(intLanguage, "common.button.OK");
            btnContinuedDelivery.Text = uiMsg.get(intLanguage, "common.button.ContinuedDelivery");

            // Nothing below runs without a non-empty soid, so a bare request shows only the
            // localized labels and buttons.
            if (Request.QueryString["soid"] != null && Request.QueryString["soid"].ToString() != "")
            {
                // The order ID is kept in a hidden field because the save, audit, continue and
                // return handlers build their redirects from it.
                hidSalesOrderID.Value = Request.QueryString["soid"];
                ProcessSalesOrderFind processGet = new ProcessSalesOrderFind();
                SalesOrder objSalesOrder = new SalesOrder();
                objSalesOrder.SalesOrderID = Request.QueryString["soid"];
                processGet.SalesOrder = objSalesOrder;
                processGet.LanguageSerial = intLanguage;
                processGet.Invoke();
                // When the order is not found, the title shows a no-data message and the save,
                // delete, return and continue buttons are hidden, but the grid queries below still
                // run with the same ID.
                if (processGet.IsFound)
                {
                    lblSalesOrderNoValue.Text = processGet.SalesOrder.SalesOrderNo;
                    // Only the customer name is HTML-encoded here; the other values are assigned
                    // as given.
                    lblClientCompanyValue.Text = HttpUtility.HtmlEncode(processGet.Customer.CustomerName);
                    lblSalesCompanyValue.Text = processGet.Company.CompanyName;
                    lblSalesmanValue.Text = processGet.SalesOrderSalesman.EndUserName;
                    lblSaleDateValue.Text = processGet.SalesOrder.SaleDate.ToString();
                    lblDeliveryTimeValue.Text = processGet.SalesOrder.DeliveryTime.ToString();
                    lblPayerNameValue.Text = processGet.SalesOrder.PayerName;
                    lblInvoiceTypeValue.Text = processGet.strInvoiceType;
                    lblCurrencyValue.Text = processGet.strCurrency;
                    lblTotalTradeReceivablesValue.Text = processGet.SalesOrder.PaidAmount.ToString();
                    lblReceivedValue.Text = processGet.SalesOrder.ReceivedAmount.ToString();
                    // Outstanding amount is PaidAmount minus ReceivedAmount, for example 1000 -
                    // 400 = 600.
                    decimal notReceived = processGet.SalesOrder.PaidAmount - decimal.Parse(processGet.SalesOrder.ReceivedAmount.ToString());
                    lblNotReceivedValue.Text = notReceived.ToString();
                    // A positive remainder such as 600 is shown red; zero or a negative value, as
                    // when 1000 of 1000 or more has been received, is shown green.
                    if (notReceived > 0)
                    {
                        lblNotReceivedValue.CssClass = "boldtext redtext";
                    }
                    else
                    {
                        lblNotReceivedValue.CssClass = "boldtext greentext";
                    }
                    // An order with status 4 hides the audit and continue-delivery buttons; the
                    // later mode checks may hide them again but never show them.
                    if (processGet.SalesOrder.OrderStatus == 4)
                    {
                        btnAudit.Visible = false;
                        btnContinuedDelivery.Visible = false;
                    }
                }
                else
                {
                    lblDeliveryTitle.Text = uiMsg.get(intLanguage, "common.message.NoDataFound");
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                    btnReturn.Visible = false;
                    btnContinuedDelivery.Visible = false;
                }
                // The first content query, with Unshipped false, fills the full line-item grid
                // with prices, amounts and remarks.
                ProcessSalesOrderContentsFind processSalesSalesOrderContentsfind = new ProcessSalesOrderContentsFind();
                SalesOrderContent objSalesOrderContent = new SalesOrderContent();
                objSalesOrderContent.SalesOrderID = hidSalesOrderID.Value;
                processSalesSalesOrderContentsfind.SalesOrderContent = objSalesOrderContent;
                processSalesSalesOrderContentsfind.Unshipped = false;
                processSalesSalesOrderContentsfind.Invoke();
                if (processSalesSalesOrderContentsfind.IsFound)
                {
                    lblSalesItemList.Text = uiMsg.get(intLanguage, "common.CRM.SalesItemList");
                    // Columns are added in code before binding, so the grid has no columns when
                    // this query finds nothing.
                    GridViewContentInit(uiMsg, intLanguage);
                    gridviewContent.DataSource = processSalesSalesOrderContentsfind.ResultSet;
                    gridviewContent.DataKeyNames = new String[] { "SalesOrderContentID" };
                    gridviewContent.DataBind();
                }
                // A fresh process and content object are built for the second query, with
                // Unshipped true; its result feeds the product grid the user picks a delivery line
                // from.
                processSalesSalesOrderContentsfind = new ProcessSalesOrderContentsFind();
                objSalesOrderContent = new SalesOrderContent();
                objSalesOrderContent.SalesOrderID = hidSalesOrderID.Value;
                processSalesSalesOrderContentsfind.SalesOrderContent = objSalesOrderContent;
                processSalesSalesOrderContentsfind.Unshipped = true;
                processSalesSalesOrderContentsfind.Invoke();
                if (processSalesSalesOrderContentsfind.IsFound)
                {
                    GridViewProductInit(uiMsg, intLanguage);
                    gridviewProduct.DataSource = processSalesSalesOrderContentsfind.ResultSet;
                    // The line ID is the data key so GridViewClick can read it back by row index.
                    gridviewProduct.DataKeyNames = new String[] { "SalesOrderContentID" };
                    gridviewProduct.DataBind();
                }
                // The delivery history query reuses the order object built for the first lookup,
                // which carries the soid value.
                ProcessSalesDeliverysFind processSalesDeliverysFind = new ProcessSalesDeliverysFind();
                processSalesDeliverysFind.SalesOrder = objSalesOrder;
                processSalesDeliverysFind.Invoke();
                if (processSalesDeliverysFind.IsFound)
                {
                    lblDeliveryRecord.Text = uiMsg.get(intLanguage, "common.CRM.DeliveryRecord");
                    GridViewDeliveryInit(uiMsg, intLanguage);
                    gridviewDelivery.DataSource = processSalesDeliverysFind.ResultSet;
                    // The delivery ID is the data key; gridviewDelivery_RowDataBound puts it into
                    // each row's client click.
                    gridviewDelivery.DataKeyNames = new String[] { "SalesDeliveryID" };
                    gridviewDelivery.DataBind();
                }
                // With an id value the page shows one existing delivery in read-only form for
                // auditing; without it the page is a blank form for creating one.
                if (Request.QueryString["id"] != null && Request.QueryString["id"].ToString() != "")
                {
                    lblDeliveryTitle.Text = uiMsg.get(intLanguage, "common.CRM.AuditDelivery");
                    hidSalesDeliveryID.Value = Request.QueryString["id"];
                    SalesDelivery objSalesDelivery = new SalesDelivery();
                    objSalesDelivery.SalesDeliveryID = hidSalesDeliveryID.Value;
                    ProcessSalesDeliveryFind processGetOfSalesDelivery = new ProcessSalesDeliveryFind();
                    processGetOfSalesDelivery.SalesDelivery = objSalesDelivery;
                    processGetOfSalesDelivery.Invoke();
                    if (processGetOfSalesDelivery.IsFound)
                    {
                        // Storing the line ID here lets the audit and unaudit handlers, and the
                        // product check, see a selected line without any grid click.
                        hidSalesOrderContentID.Value = processGetOfSalesDelivery.SalesDelivery.SalesOrderContentID;
                        txtProductCode.Text = processGetOfSalesDelivery.Product.ProductCode;
                        txtProductName.Text = processGetOfSalesDelivery.Product.ProductName;
                        txtOrderQuantity.Text = processGetOfSalesDelivery.SalesOrderContent.Quantity.ToString();
                        txtQuantityDelivered.Text = processGetOfSalesDelivery.SalesOrderContent.QuantityDelivered.ToString();
                        txtDeliveryQuantity.Text = processGetOfSalesDelivery.SalesDelivery.Quantity.ToString();
                        txtRemark.Text = processGetOfSalesDelivery.SalesDelivery.Remark;
                        // Quantity and remark are made readonly and product picking is hidden, so
                        // an existing delivery cannot be edited on this page.
                        txtDeliveryQuantity.CssClass = "txtreadonly txtws";
                        txtDeliveryQuantity.Attributes.Add("readonly", "true");
                        txtRemark.CssClass = "txtreadonly txtwm";
                        txtRemark.Attributes.Add("readonly", "true");
                        lnkSelect.Visible = false;
                        pnlProductList.Visible = false;
                        btnSave.Visible = false;
                        lblAuditStatus.Text = uiMsg.get(intLanguage, "common.CRM.AuditStatus") + uiMsg.get(intLanguage, "common.label.Colon");
                        // An audited delivery shows green status and hides audit and delete; an
                        // unaudited one shows red status and hides unaudit.
                        if (processGetOfSalesDelivery.SalesDelivery.IsAudited)
                        {
                            btnAudit.Visible = false;
                            btnDelete.Visible = false;
                            lblAuditStatusValue.Text = uiMsg.get(intLanguage, "common.CRM.Audited");
                            lblAuditStatusValue.ForeColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            lblAuditStatusValue.Text = uiMsg.get(intLanguage, "common.CRM.Unaudited");
                            lblAuditStatusValue.ForeColor = System.Drawing.Color.Red;
                            btnAntiaudit.Visible = false;
                        }
                    }
                    // A missing or zero CRRight session value hides every action button; the early
                    // return also keeps the mask checks below from parsing a null session entry.
                    if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
                    {
                        btnAudit.Visible = false; btnAntiaudit.Visible = false; btnDelete.Visible = false;
                        btnSave.Visible = false; btnContinuedDelivery.Visible = false;
                        return;
                    }
                    // CRRight is treated as a bit set: when the bit in this mask is clear, the
                    // audit button is hidden; a set bit leaves visibility to the status checks
                    // above.
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0) btnAudit.Visible = false;
                    // The same test with a different single-bit mask controls the unaudit button.
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0) btnAntiaudit.Visible = false;
                }
                else
                {
                    // Create mode hides delete, audit, unaudit and continue, leaving only save,
                    // which also needs a non-zero CRRight.
                    lblDeliveryTitle.Text = uiMsg.get(intLanguage, "common.button.CreateDelivery");
                    btnDelete.Visible = false; btnAudit.Visible = false; btnAntiaudit.Visible = false; btnContinuedDelivery.Visible = false;
                    if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0) btnSave.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Fills cell 0, the "No." column that GridViewContentInit adds first without a data field,
    /// with a 1-based row number: the row at index 0 shows 1.
    /// </summary>
    protected void gridviewContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }
    }

    /// <summary>
    /// Builds the delivery history columns; the audit status column is rendered by
    /// GridViewItemTemplate from the IsAudited field in the page language.
    /// </summary>
    private void GridViewDeliveryInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bdfProductCode = new BoundField();
        bdfProductCode.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        bdfProductCode.DataField = "ProductCode";

        BoundField bdfProductName = new BoundField();
        bdfProductName.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        bdfProductName.DataField = "ProductName";

        BoundField bdfDeliveryQuantity = new BoundField();
        bdfDeliveryQuantity.HeaderText = uiMsg.get(lang, "common.CRM.DeliveryQuantity");
        // The delivery quantity header is bound to the result's Quantity field.
        bdfDeliveryQuantity.DataField = "Quantity";

        TemplateField tmfIsAudited = new TemplateField();
        tmfIsAudited.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        tmfIsAudited.ItemTemplate = new GridViewItemTemplate("IsAudited", lang);

        BoundField bdfTime = new BoundField();
        bdfTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bdfTime.DataField = "CreateTime";

        gridviewDelivery.Columns.Add(bdfProductCode);
        gridviewDelivery.Columns.Add(bdfProductName);
        gridviewDelivery.Columns.Add(bdfDeliveryQuantity);
        gridviewDelivery.Columns.Add(tmfIsAudited);
        gridviewDelivery.Columns.Add(bdfTime);
    }

    /// <summary>
    /// Column order here is a contract with GridViewClick, which reads cells 0 to 3 as code, name,
    /// ordered quantity and delivered quantity; reordering or inserting a column before these would
    /// copy the wrong values into the form.
    /// </summary>
    private void GridViewProductInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bdfProductCode = new BoundField();
        bdfProductCode.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        bdfProductCode.DataField = "ProductCode";

        BoundField bdfProductName = new BoundField();
        bdfProductName.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        bdfProductName.DataField = "ProductName";

        BoundField bdfQuantity = new BoundField();
        bdfQuantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        bdfQuantity.DataField = "Quantity";

        BoundField bdfQuantityDelivered = new BoundField();
        bdfQuantityDelivered.HeaderText = uiMsg.get(lang, "common.CRM.QuantityDelivered");
        bdfQuantityDelivered.DataField = "QuantityDelivered";

        gridviewProduct.Columns.Add(bdfProductCode);
        gridviewProduct.Columns.Add(bdfProductName);
        gridviewProduct.Columns.Add(bdfQuantity);
        gridviewProduct.Columns.Add(bdfQuantityDelivered);
    }

    /// <summary>
    /// The "No." column has no data field; its text comes from gridviewContent_RowDataBound.
    /// </summary>
    private void GridViewContentInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bdfNo = new BoundField();
        bdfNo.HeaderText = "No.";
        bdfNo.HeaderStyle.Width = 30;

        BoundField bdfProductCode = new BoundField();
        bdfProductCode.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        bdfProductCode.DataField = "ProductCode";

        BoundField bdfProductName = new BoundField();
        bdfProductName.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        bdfProductName.DataField = "ProductName";

        BoundField bdfUnit = new BoundField();
        bdfUnit.HeaderText = uiMsg.get(lang, "common.CRM.Unit");
        bdfUnit.DataField = "Unit";

        BoundField bdfQuantity = new BoundField();
        bdfQuantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        bdfQuantity.DataField = "Quantity";

        BoundField bdfsystemPrice = new BoundField();
        bdfsystemPrice.HeaderText = uiMsg.get(lang, "common.CRM.SystemPricings");
        bdfsystemPrice.DataField = "SystemPrice";

        BoundField bdfSalesPrice = new BoundField();
        bdfSalesPrice.HeaderText = uiMsg.get(lang, "common.CRM.SalesPrices");
        bdfSalesPrice.DataField = "SalesPrice";

        BoundField bdfAmount = new BoundField();
        bdfAmount.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        bdfAmount.DataField = "Amount";

        BoundField bdfRemark = new BoundField();
        bdfRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        bdfRemark.DataField = "Remark";

        BoundField bdfQuantityDelivered = new BoundField();
        bdfQuantityDelivered.HeaderText = uiMsg.get(lang, "common.CRM.QuantityDelivered");
        bdfQuantityDelivered.DataField = "QuantityDelivered";

        // Columns appear in the order added, not the order declared: delivered quantity sits right
        // after quantity, and the remark comes last.
        gridviewContent.Columns.Add(bdfNo);
        gridviewContent.Columns.Add(bdfProductCode);
        gridviewContent.Columns.Add(bdfProductName);
        gridviewContent.Columns.Add(bdfUnit);
        gridviewContent.Columns.Add(bdfQuantity);
        gridviewContent.Columns.Add(bdfQuantityDelivered);
        gridviewContent.Columns.Add(bdfsystemPrice);
        gridviewContent.Columns.Add(bdfSalesPrice);
        gridviewContent.Columns.Add(bdfAmount);
        gridviewContent.Columns.Add(bdfRemark);
    }

    /// <summary>
    /// Saves only when every validator on the page passes, including isProductEnter and isNumber.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            SalesDelivery objSalesDelivery = new SalesDelivery();
            // An empty hidSalesDeliveryID means a new delivery, so a new GUID becomes its ID;
            // otherwise the existing ID is reused.
            if (string.IsNullOrEmpty(hidSalesDeliveryID.Value))
            {
                objSalesDelivery.SalesDeliveryID = System.Guid.NewGuid().ToString();
            }
            else
            {
                objSalesDelivery.SalesDeliveryID = hidSalesDeliveryID.Value;
            }
            // Without a selected order line nothing is saved and the page stays as it is.
            if (string.IsNullOrEmpty(hidSalesOrderContentID.Value)) return;
            objSalesDelivery.SalesOrderContentID = hidSalesOrderContentID.Value;
            // This parse relies on isNumber having accepted the same text during validation.
            objSalesDelivery.Quantity = decimal.Parse(txtDeliveryQuantity.Text);
            objSalesDelivery.Remark = txtRemark.Text;
            // The creator comes from the oaUserID session entry.
            objSalesDelivery.Creator = Session["oaUserID"].ToString();
            objSalesDelivery.CreateTime = DateTime.Now;
            ProcessSalesDeliveryModify process = new ProcessSalesDeliveryModify();
            process.SalesDelivery = objSalesDelivery;
            process.Invoke();
            // Redirecting with the delivery ID reloads the page in audit mode for the record just
            // saved.
            Response.Redirect("SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + objSalesDelivery.SalesDeliveryID);
        }
    }

    /// <summary>
    /// Sends the delivery with IsAudited set to true, along with its line ID and quantity, to the
    /// status process, then reloads the same delivery so the status label and buttons refresh.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        SalesDelivery objSalesDelivery = new SalesDelivery();
        objSalesDelivery.SalesDeliveryID = hidSalesDeliveryID.Value;
        objSalesDelivery.SalesOrderContentID = hidSalesOrderContentID.Value;
        // The quantity is read back from the readonly box that the audit-mode load filled.
        objSalesDelivery.Quantity = decimal.Parse(txtDeliveryQuantity.Text);
        objSalesDelivery.IsAudited = true;
        objSalesDelivery.Audit = Session["oaUserID"].ToString();
        objSalesDelivery.AuditTime = DateTime.Now;
        ProcessSalesDeliveryModifyStatus process = new ProcessSalesDeliveryModifyStatus();
        process.SalesDelivery = objSalesDelivery;
        process.Invoke();
        Response.Redirect("SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesDeliveryID.Value);
    }

    /// <summary>
    /// Mirrors btnAudit_Click with IsAudited false; the same Audit and AuditTime fields record who
    /// changed the status and when.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        SalesDelivery objSalesDelivery = new SalesDelivery();
        objSalesDelivery.SalesDeliveryID = hidSalesDeliveryID.Value;
        objSalesDelivery.SalesOrderContentID = hidSalesOrderContentID.Value;
        objSalesDelivery.Quantity = decimal.Parse(txtDeliveryQuantity.Text);
        objSalesDelivery.IsAudited = false;
        objSalesDelivery.Audit = Session["oaUserID"].ToString();
        objSalesDelivery.AuditTime = DateTime.Now;
        ProcessSalesDeliveryModifyStatus process = new ProcessSalesDeliveryModifyStatus();
        process.SalesDelivery = objSalesDelivery;
        process.Invoke();
        Response.Redirect("SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value + "&id=" + hidSalesDeliveryID.Value);
    }

    /// <summary>
    /// Reloads the page with only the order ID, which opens a fresh create-mode form for the same
    /// order.
    /// </summary>
    protected void btnContinuedDelivery_Click(object sender, EventArgs e)
    {
        Response.Redirect("SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value);
    }

    /// <summary>
    /// Writes a script that clears window.opener and reopens the window as itself so the browser
    /// lets window.close shut it.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }

    /// <summary>
    /// Goes back to the order edit page for the same order.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("SalesOrderEdit.aspx?id=" + hidSalesOrderID.Value);
    }

    /// <summary>
    /// Fails unless both the product name and the hidden line ID are set; GridViewClick and the
    /// audit-mode load always set them together.
    /// </summary>
    protected void isProductEnter(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtProductName.Text) || string.IsNullOrEmpty(hidSalesOrderContentID.Value))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// Accepts any text decimal.Parse accepts in the current culture, so "12.5" and "-3" pass and
    /// "abc" or an empty box fails.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        try
        {
            decimal.Parse(txtDeliveryQuantity.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Adds hover highlighting that keeps the old colour in the script variable c, and a click that
    /// posts back to this page with the argument "GridViewClick:" plus the row index.
    /// </summary>
    protected void gridviewProduct_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }

    /// <summary>
    /// Receives the postback raised by a product row click; arguments without the "GridViewClick:"
    /// prefix are ignored.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            // The prefix is 14 characters long, so "GridViewClick:3" yields row index 3.
            GridViewClick(int.Parse(eventArgument.Substring(14)));
        }
    }

    /// <summary>
    /// Copies the clicked product row into the readonly form boxes by cell position and stores that
    /// row's line ID for saving and validation.
    /// </summary>
    private void GridViewClick(int rowIndex)
    {
        txtProductCode.Text = gridviewProduct.Rows[rowIndex].Cells[0].Text;
        txtProductName.Text = gridviewProduct.Rows[rowIndex].Cells[1].Text;
        txtOrderQuantity.Text = gridviewProduct.Rows[rowIndex].Cells[2].Text;
        txtQuantityDelivered.Text = gridviewProduct.Rows[rowIndex].Cells[3].Text;
        // The line ID is read from DataKeys rather than a cell because it is not a displayed
        // column.
        hidSalesOrderContentID.Value = gridviewProduct.DataKeys[rowIndex].Value.ToString();
    }

    /// <summary>
    /// Gives delivery rows the same hover effect and a click that calls the page script
    /// DeliveryEdit with the row's delivery ID and the order ID.
    /// </summary>
    protected void gridviewDelivery_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Both IDs are JavaScript-string-encoded so a quote in either value cannot end the
            // quoted argument inside the onclick script.
            e.Row.Attributes.Add("onclick", "javascript:DeliveryEdit('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(gridviewDelivery.DataKeys[e.Row.RowIndex].Value)) + "','" + HttpUtility.JavaScriptStringEncode(hidSalesOrderID.Value) + "')");
        }
    }
}
