/*
 * Drives a page that creates a sales order or edits one, and moves an existing order through
 * numbered statuses 1 to 4. On first load it fills localized labels and lookup lists, loads the
 * order named by the "id" query value together with its content, delivery and receipt lists, and
 * then hides buttons. Buttons are hidden first by status and then by bits in the "CRRight" session
 * value. Between requests the order id, its status and the chosen customer id travel in hidden
 * fields. Later requests save the form, change the status and reload, or handle grid row clicks
 * that RaisePostBackEvent dispatches by a "GridViewClickN:" prefix.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_SalesOrderEdit : System.Web.UI.Page, IPostBackEventHandler
{
    /// <summary>
    /// Does all its work on first load only; the status-change buttons redirect back here with the
    /// id, so after each change the page rebuilds from fresh data instead of from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip all of this setup and only reopen the modal popup in the else branch, so
        // labels, lists and visibility set here must survive through view state.
        if (!Page.IsPostBack)
        {
            //从Session中获取语言ID
            int lang;
            try
            {
                // A missing session entry (ToString on null) or a value that isn't an integer both
                // fall into the catch and give language 3.
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            //给隐藏域赋值，供javascript弹出提示框用
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            //定义页面上label和button的Text
            lblSalesOrderEditTitle.Text = uiMsg.get(lang, "common.CRM.SalesOrder");

            // Some labels take a separate "common.label.Colon" text after them, such as Contact,
            // InvoiceType, Remark and Currency, while the others use the message text alone.
            lblSalesOrderNo.Text = uiMsg.get(lang, "common.CRM.SalesOrderNo");
            lblClientCompany.Text = uiMsg.get(lang, "common.CRM.ClientCompany");
            lblContact.Text = uiMsg.get(lang, "common.CRM.Contact") + uiMsg.get(lang, "common.label.Colon");
            lblTel.Text = uiMsg.get(lang, "common.CRM.Tel");
            lblDeliveryAddress.Text = uiMsg.get(lang, "common.CRM.DeliveryAddress");
            lblPayerName.Text = uiMsg.get(lang, "common.CRM.PayerName");
            lblInvoiceType.Text = uiMsg.get(lang, "common.CRM.InvoiceType") + uiMsg.get(lang, "common.label.Colon");
            lblSalesCompany.Text = uiMsg.get(lang, "common.CRM.SalesCompany");
            lblSalesman.Text = uiMsg.get(lang, "common.CRM.Salesman");
            lblSaleDate.Text = uiMsg.get(lang, "common.CRM.SaleDate");
            lblDeliveryDeadline.Text = uiMsg.get(lang, "common.CRM.DeliveryDeadline");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");

            btnSave.Text = uiMsg.get(lang, "common.button.Save");

            // The date boxes are readonly in the browser, so their values change only through the
            // calendar extenders; both start at today's date in yyyy/MM/dd form.
            txtSaleDate.Attributes.Add("readonly", "true");
            txtSaleDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            txtDeliveryDeadline.Attributes.Add("readonly", "true");
            txtDeliveryDeadline.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");

            // Both extenders write yyyy/MM/dd, the same form the dates are loaded in, and
            // btnSave_Click reads the text back with DateTime.Parse.
            CalendarExtender1.Format = "yyyy/MM/dd";
            CalendarExtender2.Format = "yyyy/MM/dd";

            // The customer name box cannot be typed into; GridViewClick fills it together with
            // hidClientCompanyID, and isClientCompanyEnter needs both to be non-empty.
            txtClientCompany.Attributes.Add("readonly", "true");
            lblSelect.Text = uiMsg.get(lang, "common.button.Select");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            lblKeywords.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            btnSearch.Text = uiMsg.get(lang, "common.button.Search");
            lblCustomerNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            lblCustomerList.Text = uiMsg.get(lang, "common.CRM.CustomerList");
            txtKeywords.ToolTip = uiMsg.get(lang, "common.CRM.CustomerName") + "/" + uiMsg.get(lang, "common.CRM.CustomerNumber") + "/" + uiMsg.get(lang, "common.CRM.Abbreviation");
            lblSearch.Text = uiMsg.get(lang, "common.button.Search");
            valrSalesOrderNo.ErrorMessage = uiMsg.get(lang, "common.message.SalesOrderNoNeed");
            valxClientCompany.ErrorMessage = uiMsg.get(lang, "common.message.ClientCompanyNeed");

            // The order number is readonly because new orders show the "Automatic" text and get
            // their real number from ProcessSalesOrderNoGet on save.
            txtSalesOrderNo.Attributes.Add("readonly", "true");

            btnClose.Text = uiMsg.get(lang, "common.button.Close");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");

            btnAddSaleItems.Text = uiMsg.get(lang, "common.button.AddSaleItems");
            lblCurrency.Text = uiMsg.get(lang, "common.CRM.Currency") + uiMsg.get(lang, "common.label.Colon");
            lblQuantity.Text = uiMsg.get(lang, "common.CRM.TotalQuantity");
            txtQuantity.Attributes.Add("readonly", "true");
            lblAmount.Text = uiMsg.get(lang, "common.CRM.TotalAmount");
            txtAmount.Attributes.Add("readonly", "true");
            lblPaidAmount.Text = uiMsg.get(lang, "common.CRM.PaidAmount");

            valxSalesman.ErrorMessage = uiMsg.get(lang, "common.message.SalesmanNeed");
            valrPaidAmount.ErrorMessage = uiMsg.get(lang, "common.message.PaidAmountNeed");
            valxPaidAmount.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");

            btnSetFinal.Text = uiMsg.get(lang, "common.button.SetFinalized");
            btnRestoreDraft.Text = uiMsg.get(lang, "common.button.RestoreToDraft");
            btnAudit.Text = uiMsg.get(lang, "common.CRM.Audit");
            btnAntiaudit.Text = uiMsg.get(lang, "common.button.Antiaudit");
            btnDelivery.Text = uiMsg.get(lang, "common.button.CreateDelivery");
            valxOrderStatus.ErrorMessage = uiMsg.get(lang, "common.message.OrderModifyFail");
            // Both order-status validators show the same "OrderModifyFail" message.
            valxOrderStatus2.ErrorMessage = valxOrderStatus.ErrorMessage;

            // The totals block stays hidden unless content rows are found later; the zero defaults
            // mean decimal.Parse in btnSave_Click succeeds for a new order that has no totals yet.
            divTotal.Visible = false;
            txtQuantity.Text = "0";
            txtAmount.Text = "0";
            txtPaidAmount.Text = "0";

            btnCreateReceipt.Text = uiMsg.get(lang, "common.button.CreateReceipt");

            ProcessDataDictionaryFind processDataDictionaryFind;

            //Get the value of InvoiceType, set dropInvoiceType
            processDataDictionaryFind = new ProcessDataDictionaryFind();
            // The dictionary lookup with DataType 6 fills the invoice type list; DataValueList
            // gives each item's text and DataIDList its value, paired by index, so both lists must
            // have equal length.
            DataDictionary datadictionaryForInvoiceType = new DataDictionary();
            datadictionaryForInvoiceType.DataType = 6;
            processDataDictionaryFind.DataDictionary = datadictionaryForInvoiceType;
            processDataDictionaryFind.LanguageSerial = lang;

            processDataDictionaryFind.Invoke();

            if (processDataDictionaryFind.IsFound)
            {
                for (int i = 0; i < processDataDictionaryFind.DataIDList.Count; i++)
                {
                    ListItem itemInvoiceType = new ListItem(processDataDictionaryFind.DataValueList[i].ToString(), processDataDictionaryFind.DataIDList[i].ToString());

                    dropInvoiceType.Items.Add(itemInvoiceType);
                }
            }

            //Get the value of Currency, set dropCurrency
            processDataDictionaryFind = new ProcessDataDictionaryFind();
            DataDictionary datadictionaryForCurrency = new DataDictionary();
            // The same lookup with DataType 15 fills the currency list, again with text and value
            // taken at the same index.
            datadictionaryForCurrency.DataType = 15;
            processDataDictionaryFind.DataDictionary = datadictionaryForCurrency;
            processDataDictionaryFind.LanguageSerial = lang;

            processDataDictionaryFind.Invoke();

            if (processDataDictionaryFind.IsFound)
            {
                for (int i = 0; i < processDataDictionaryFind.DataIDList.Count; i++)
                {
                    ListItem itemCurrency = new ListItem(processDataDictionaryFind.DataValueList[i].ToString(), processDataDictionaryFind.DataIDList[i].ToString());

                    dropCurrency.Items.Add(itemCurrency);
                }
            }

            //获取公司列表
            ProcessCompanysFind cfind = new ProcessCompanysFind();
            // Every row the company lookup returns becomes a company option, shown by CompanyName
            // with CompanyID as the value; IsMaster is left null on the probe.
            Company c = new Company();
            c.IsMaster = null;
            cfind.Company = c;
            cfind.Invoke();

            if (cfind.IsFound)
            {
                DataRow dr;
                foreach (DataRow row in cfind.ResultSet.Tables[0].Rows)
                {
                    dr = row;
                    dropSalesCompany.Items.Add(new ListItem(dr["CompanyName"].ToString(), dr["CompanyID"].ToString()));
                }
            }

            //dropSalesman
            dropSalesman.Items.Add(new ListItem("", ""));
            // After the empty first entry, the list is filled with users whose EndUserStatus is 1
            // and who hold a role of type "sal". The empty entry keeps a blank selection possible,
            // which isSalesmanSelected rejects.
            EndUser edUser = new EndUser();
            Role rl = new Role();
            edUser.EndUserStatus = 1;
            rl.RoleType = "sal";

            ProcessEndUsersFindbyRole processEndUsersFindbyRole = new ProcessEndUsersFindbyRole();
            processEndUsersFindbyRole.EndUser = edUser;
            processEndUsersFindbyRole.Role = rl;
            processEndUsersFindbyRole.Invoke();
            if (processEndUsersFindbyRole.IsFound)
            {
                DataRow dr;
                foreach (DataRow row in processEndUsersFindbyRole.ResultSet.Tables[0].Rows)
                {
                    dr = row;
                    dropSalesman.Items.Add(new ListItem(dr["EndUserName"].ToString(), dr["EndUserID"].ToString()));
                }
            }

            //Get the value of CustomValue, set lblCustom and txtCustom
            ProcessCustomAttributeFind processCustomAttributeFind = new ProcessCustomAttributeFind();
            // Looks up the custom attributes for ModuleID 5 in the current language. The i-th
            // result drives the (i+1)-th numbered label and box pair, so the result list must not
            // be longer than the number of pairs on the page.
            CustomAttribute customattribute = new CustomAttribute();
            customattribute.ModuleID = 5;
            processCustomAttributeFind.CustomAttribute = customattribute;
            processCustomAttributeFind.LanguageSerial = lang;

            processCustomAttributeFind.Invoke();

            Label lblCustom;
            TextBox txtCustom;
            string lblCustom_ID;
            string txtCustom_ID;
            if (processCustomAttributeFind.IsFound)
            {
                for (int i = 0; i < processCustomAttributeFind.DataIDList.Count; i++)
                {
                    // The ids are 1-based, so index 0 maps to lblCustom1 and txtCustom1.
                    lblCustom_ID = "lblCustom" + (i + 1).ToString();
                    txtCustom_ID = "txtCustom" + (i + 1).ToString();

                    // FindControl is called on txtCustom1 and so searches that control's naming
                    // container; a missing id gives null, and setting Visible on it then throws.
                    lblCustom = (Label)txtCustom1.FindControl(lblCustom_ID);
                    txtCustom = (TextBox)txtCustom1.FindControl(txtCustom_ID);
                    // EnableList entries must parse as "True" or "False"; a disabled attribute
                    // hides both its label and its box, and an enabled one takes its caption from
                    // DataValueList.
                    if (bool.Parse(processCustomAttributeFind.EnableList[i].ToString()))
                    {
                        lblCustom.Visible = true;
                        txtCustom.Visible = true;
                        lblCustom.Text = processCustomAttributeFind.DataValueList[i].ToString();
                    }
                    else
                    {
                        lblCustom.Visible = false;
                        txtCustom.Visible = false;
                    }
                }
            }

            //init GridView 
            lblCustomerNotFound.Visible = false;
            // Builds the customer search grid's columns once, before any search binds rows to it.
            GridViewInit(uiMsg, lang);

            // No "id" in the query string means a new order. Everything that needs an existing
            // order (items, delivery, receipt, status and delete buttons) is hidden here.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                btnAddSaleItems.Visible = false;
                btnClose.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnSetFinal.Visible = false;
                btnRestoreDraft.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnDelivery.Visible = false;
                btnCreateReceipt.Visible = false;
            
                //增加销售订单时，销售订单号显示为自动生成
                txtSalesOrderNo.Text = uiMsg.get(lang, "common.label.Automatic");

                // A missing or zero "CRRight" value hides Save for a new order, so such a user can
                // only view the empty form.
                if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                    return;
                }
                else
                {
                    // The mask has a single set bit, and Save stays visible only when that bit is
                    // also set in the session right value. The same mask gates the edit buttons
                    // for existing orders further down.
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                        return;
                    }
                }
            }
            else//传入参数salesOrderID
            {
                // The order id from the query string is kept in a hidden field so that later
                // postbacks (save, status changes, row clicks) know which order they act on.
                hidSalesOrderID.Value = Request.QueryString["id"];

                //获取销售订单内容列表
                ProcessSalesOrderContentsFind processSalesOrderContentsFind = new ProcessSalesOrderContentsFind();
                SalesOrderContent salesordercontent = new SalesOrderContent();
                salesordercontent.SalesOrderID = Request.QueryString["id"];
                processSalesOrderContentsFind.SalesOrderContent = salesordercontent;
                // When content rows exist, the item grid gets its columns and data and the totals
                // are shown. When none exist, the status-change and delivery buttons are hidden,
                // so an order without items stays in its current status.
                processSalesOrderContentsFind.Invoke();
                if (processSalesOrderContentsFind.IsFound)
                {
                    lblSalesItemList.Text = uiMsg.get(lang, "common.CRM.SalesItemList");
                    GridViewContentInit(uiMsg, lang);
                    gridviewContent.DataSource = processSalesOrderContentsFind.ResultSet;
                    // DataKeyNames must be set before DataBind; GridViewContentClick later reads
                    // DataKeys by row index to build the edit link.
                    gridviewContent.DataKeyNames = new string[] { "SalesOrderContentID" };
                    gridviewContent.DataBind();
                    divTotal.Visible = true;
                }
                else
                {
                    btnSetFinal.Visible = false;
                    btnRestoreDraft.Visible = false;
                    btnAudit.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnDelivery.Visible = false;
                }

                //获取交货单列表
                SalesOrder sorder1 = new SalesOrder();
                sorder1.SalesOrderID = hidSalesOrderID.Value;
                ProcessSalesDeliverysFind processSalesDeliverysFind = new ProcessSalesDeliverysFind();
                processSalesDeliverysFind.SalesOrder = sorder1;
                // The delivery grid is filled only when deliveries exist.
                // gridviewDelivery_RowDataBound reads the SalesDeliveryID keys set here while the
                // rows bind.
                processSalesDeliverysFind.Invoke();
                if (processSalesDeliverysFind.IsFound)
                {
                    lblDeliveryRecord.Text = uiMsg.get(lang, "common.CRM.DeliveryRecord");
                    GridViewDeliveryInit(uiMsg, lang);
                    gridviewDelivery.DataSource = processSalesDeliverysFind.ResultSet;
                    gridviewDelivery.DataKeyNames = new string[] { "SalesDeliveryID" };
                    gridviewDelivery.DataBind();
                }

                //根据soID查找当前操作的订单信息
                SalesOrder sorder = new SalesOrder();
                sorder.SalesOrderID = hidSalesOrderID.Value;
                ProcessSalesOrderFind processSalesOrderFind = new ProcessSalesOrderFind();
                processSalesOrderFind.SalesOrder = sorder;

                // Loads the order itself. Status decides which buttons stay, and statuses 2 to 4
                // also lock the form through HideEditButton and FixControls.
                processSalesOrderFind.Invoke();

                if (processSalesOrderFind.IsFound)//如果销售订单存在
                {
                    hidSalesOrderID.Value = processSalesOrderFind.SalesOrder.SalesOrderID;
                    // ChangeStatusInit parses hidOrderStatus on every status-change click, so it
                    // has to hold the loaded status as an integer string.
                    hidOrderStatus.Value = processSalesOrderFind.SalesOrder.OrderStatus.ToString();

                    lblPreparedBy.Text = uiMsg.get(lang, "common.CRM.PreparedBy") + uiMsg.get(lang, "common.label.Colon");
                    // The creator name is HTML-encoded before being written into the label, with a
                    // non-breaking space before the creation time.
                    lblPreparedByValue.Text = HttpUtility.HtmlEncode(processSalesOrderFind.SalesOrder.Creator) + "&nbsp;" + processSalesOrderFind.SalesOrder.CreateTime;
                    lblAudit.Text = uiMsg.get(lang, "common.CRM.Audit") + uiMsg.get(lang, "common.label.Colon");
                    lblAuditValue.Text = processSalesOrderFind.SalesOrder.Audit + "&nbsp;" + processSalesOrderFind.SalesOrder.AuditTime;
                    lblShipper.Text = uiMsg.get(lang, "common.CRM.Shipper");
                    lblShipperValue.Text = processSalesOrderFind.SalesOrder.Shipper + "&nbsp;" + processSalesOrderFind.SalesOrder.DeliveryTime;

                    // Status 1 shows the Draft label. It keeps Save, Delete and SetFinal, and
                    // hides everything that belongs to later statuses: audit, antiaudit, delivery,
                    // receipt, auditor and shipper lines.
                    if (processSalesOrderFind.SalesOrder.OrderStatus == 1)
                    {
                        lblOrderStatus.Text = uiMsg.get(lang, "common.workflow.Draft");
                        lblOrderStatus.ForeColor = System.Drawing.Color.Gray;

                        btnRestoreDraft.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        lblAudit.Visible = false;
                        lblAuditValue.Visible = false;
                        btnDelivery.Visible = false;

                        lblShipper.Visible = false;
                        lblShipperValue.Visible = false;

                        btnCreateReceipt.Visible = false;
                    }
                    else if (processSalesOrderFind.SalesOrder.OrderStatus == 2)
                    {
                        // Status 2 shows the Final label. Only RestoreDraft and Audit remain among
                        // the status buttons, and the form is locked read-only.
                        lblOrderStatus.Text = uiMsg.get(lang, "common.workflow.Final");
                        lblOrderStatus.ForeColor = System.Drawing.Color.Blue;

                        btnSetFinal.Visible = false;
                        btnAntiaudit.Visible = false;
                        lblAudit.Visible = false;
                        lblAuditValue.Visible = false;
                        btnDelivery.Visible = false;

                        lblShipper.Visible = false;
                        lblShipperValue.Visible = false;

                        btnCreateReceipt.Visible = false;

                        HideEditButton();
                        FixControls();
                    }
                    else if (processSalesOrderFind.SalesOrder.OrderStatus == 3)
                    {
                        // Status 3 shows the Audited label. Delivery and receipt creation stay
                        // available, and the form is locked.
                        lblOrderStatus.Text = uiMsg.get(lang, "common.CRM.Audited");
                        lblOrderStatus.ForeColor = System.Drawing.Color.Green;

                        btnAudit.Visible = false;
                        btnRestoreDraft.Visible = false;
                        btnSetFinal.Visible = false;
                        lblShipper.Visible = false;
                        lblShipperValue.Visible = false;

                        HideEditButton();

                        // Antiaudit is offered only when AntiauditCheck finds no deliveries and no
                        // receipts for the order; btnAntiaudit_Click repeats the same check.
                        if (!AntiauditCheck(hidSalesOrderID.Value))
                        {
                            btnAntiaudit.Visible = false;
                        }

                        FixControls();
                    }
                    else if (processSalesOrderFind.SalesOrder.OrderStatus == 4)
                    {
                        // Status 4 shows the Shipped label. All status buttons are hidden and the
                        // received amount is shown, while receipt creation stays available unless
                        // collection is complete.
                        lblOrderStatus.Text = uiMsg.get(lang, "common.CRM.Shipped");
                        lblOrderStatus.ForeColor = System.Drawing.Color.Red;

                        btnRestoreDraft.Visible = false;
                        btnSetFinal.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnDelivery.Visible = false;

                        lblReceivedAmount.Text = uiMsg.get(lang, "common.CRM.AmountsReceived");
                        lblReceivedAmountValue.Text = processSalesOrderFind.SalesOrder.ReceivedAmount.ToString();

                        btnCreateReceipt.Text = uiMsg.get(lang, "common.button.CreateReceipt");

                        HideEditButton();
                        FixControls();
                    }

                    // A completed collection appends the receivables text to whichever status
                    // label was set, turns it black and removes receipt creation, whatever the
                    // status.
                    if (processSalesOrderFind.SalesOrder.CompleteCollection)
                    {
                        lblOrderStatus.Text += " / " + uiMsg.get(lang, "common.CRM.GetReceivables");
                        lblOrderStatus.ForeColor = System.Drawing.Color.Black;
                        btnCreateReceipt.Visible = false;
                    }

                    // Wraps the final text in full-width parentheses; for example status 2 with
                    // collection complete ends as "（" + Final text + " / " + receivables text +
                    // "）".
                    lblOrderStatus.Text = "（" + lblOrderStatus.Text + "）";

                    txtSalesOrderNo.Text = processSalesOrderFind.SalesOrder.SalesOrderNo;
                    txtClientCompany.Text = processSalesOrderFind.Customer.CustomerName;
                    // Only the customer's id goes into the hidden field; the name shown comes from
                    // the Customer object the order lookup returned.
                    hidClientCompanyID.Value = processSalesOrderFind.SalesOrder.ClientCompany;

                    //获取联系人信息
                    ProcessContactFind processContactFind = new ProcessContactFind();
                    Contact contact = new Contact();
                    Address address = new Address();
                    ContactInformation contactInfo = new ContactInformation();
                    contact.Address = address;
                    contact.ContactInformation = contactInfo;
                    contact.CustomerID = hidClientCompanyID.Value;
                    processContactFind.Contact = contact;
                    // Loads the contacts stored for the order's customer, so the combo box offers
                    // the same choices as after picking that customer in the search grid.
                    processContactFind.Invoke();

                    //清除ComboBox列表
                    comboContact.Items.Clear();
                    // Flag stays true unless one of the loaded contact names equals the order's
                    // saved contact by exact string comparison.
                    bool Flag = true;

                    //显示联系人列表
                    if (processContactFind.IsFound)
                    {
                        foreach (DataRow row in processContactFind.ResultSet.Tables[0].Rows)
                        {
                            comboContact.Items.Add(new ListItem(row["ContactName"].ToString(), row["ContactName"].ToString()));

                            if (processSalesOrderFind.SalesOrder.Contact == row["ContactName"].ToString())
                            {
                                Flag = false;
                            }
                        }
                    }

                    //添加之前保存的联系人
                    if (Flag == true)
                    {
                        // A saved contact that is no longer in the customer's list is appended, so
                        // it can still be shown. For example, with contacts A and B and saved
                        // contact C the list becomes A, B, C.
                        comboContact.Items.Add(new ListItem(processSalesOrderFind.SalesOrder.Contact, processSalesOrderFind.SalesOrder.Contact));
                    }

                    // Selects the saved contact by text, which is possible because the loop above
                    // or the append guarantees an item with that text.
                    comboContact.Text = processSalesOrderFind.SalesOrder.Contact;

                    txtDeliveryAddress.Text = processSalesOrderFind.SalesOrder.DeliveryAddress;
                    txtTel.Text = processSalesOrderFind.SalesOrder.Tel;
                    txtRemark.Text = processSalesOrderFind.SalesOrder.Remark;
                    txtPayerName.Text = processSalesOrderFind.SalesOrder.PayerName;

                    dropInvoiceType.ClearSelection();
                    // FindByValue returns null when the stored invoice type is not among the
                    // dictionary values; the list then keeps no selection, because of the
                    // ClearSelection just before.
                    ListItem item = dropInvoiceType.Items.FindByValue(processSalesOrderFind.SalesOrder.InvoiceType);
                    if (item != null)
                    {
                        item.Selected = true;
                    }

                    // The six custom values are loaded into all six boxes, including boxes the
                    // custom attribute settings hid.
                    txtCustom1.Text = processSalesOrderFind.SalesOrder.CustomValue1;
                    txtCustom2.Text = processSalesOrderFind.SalesOrder.CustomValue2;
                    txtCustom3.Text = processSalesOrderFind.SalesOrder.CustomValue3;
                    txtCustom4.Text = processSalesOrderFind.SalesOrder.CustomValue4;
                    txtCustom5.Text = processSalesOrderFind.SalesOrder.CustomValue5;
                    txtCustom6.Text = processSalesOrderFind.SalesOrder.CustomValue6;

                    dropSalesCompany.ClearSelection();
                    item = dropSalesCompany.Items.FindByValue(processSalesOrderFind.SalesOrder.SalesCompany);
                    if (item != null)
                    {
                        item.Selected = true;
                    }

                    // The list holds only active users with the "sal" role type. If the saved
                    // salesman is among them they are selected; if not, the else branch fetches
                    // that user directly.
                    item = dropSalesman.Items.FindByValue(processSalesOrderFind.SalesOrder.Salesman);
                    if (item != null)
                    {
                        dropSalesman.ClearSelection();
                        item.Selected = true;
                    }
                    else
                    {
                        //如果未找到选择的值可能是不是该角色（可能已经换角色了）
                        FenlaNor.Common.EndUser salesmanUser = new FenlaNor.Common.EndUser();
                        // The user found by EndUserID is appended and selected, so the order's
                        // salesman still shows after they leave the role. If that user cannot be
                        // found either, the selection stays on the blank first entry.
                        salesmanUser.EndUserID = processSalesOrderFind.SalesOrder.Salesman;
                        ProcessEndUserFind processEndUserFind = new ProcessEndUserFind();
                        processEndUserFind.EndUser = salesmanUser;
                        processEndUserFind.Invoke();
                        if (processEndUserFind.IsFound)
                        {
                            item = new ListItem(processEndUserFind.EndUser.EndUserName, processEndUserFind.EndUser.EndUserID);
                            dropSalesman.Items.Add(item);
                            dropSalesman.ClearSelection();
                            item.Selected = true;
                        }
                    }

                    dropCurrency.ClearSelection();
                    item = dropCurrency.Items.FindByValue(processSalesOrderFind.SalesOrder.Currency);
                    if (item != null)
                    {
                        item.Selected = true;
                    }

                    // Quantity and amount come from the stored order, and their boxes are
                    // readonly, so the values read back by btnSave_Click are these stored totals.
                    txtQuantity.Text = processSalesOrderFind.SalesOrder.Quantity.ToString();
                    txtAmount.Text = processSalesOrderFind.SalesOrder.Amount.ToString();
                    txtPaidAmount.Text = processSalesOrderFind.SalesOrder.PaidAmount.ToString();

                    // Dates are written in the same yyyy/MM/dd form the calendar extenders use.
                    txtSaleDate.Text = processSalesOrderFind.SalesOrder.SaleDate.ToString("yyyy/MM/dd");
                    txtDeliveryDeadline.Text = processSalesOrderFind.SalesOrder.DeliveryDeadline.ToString("yyyy/MM/dd");
                }
                else
                {
                    // An id with no matching order turns the title into the "DataNotPresent"
                    // message with the "redtext" class and hides the editing buttons. The receipt
                    // lookup and rights checks below still run with that id.
                    lblSalesOrderEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                    lblSalesOrderEditTitle.CssClass = "redtext";
                    btnCreateReceipt.Visible = false;
                    btnAddSaleItems.Visible = false;
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                }

                //获取收款单列表
                SalesReceipt Receipt = new SalesReceipt();
                // Receipts are listed for the id in hidSalesOrderID; the SalesReceiptID keys set
                // here are what GridViewReceiptClick reads.
                Receipt.SalesOrderID = hidSalesOrderID.Value;
                ProcessSalesReceiptsFind _Receiptprocess = new ProcessSalesReceiptsFind();
                _Receiptprocess.SalesReceipt = Receipt;
                _Receiptprocess.Invoke();
                if (_Receiptprocess.IsFound)
                {
                    lblReceivingRecord.Text = uiMsg.get(lang, "common.CRM.ReceivingRecord");
                    GridViewReceiptInit(uiMsg, lang);
                    gridviewReceipt.DataSource = _Receiptprocess.ResultSet;
                    gridviewReceipt.DataKeyNames = new string[] { "SalesReceiptID" };
                    gridviewReceipt.DataBind();
                }

                // Rights are applied after status, and this block only ever hides buttons. A
                // button therefore stays visible only if both the status rules and the session
                // rights allow it.
                if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                    btnAddSaleItems.Visible = false;
                    btnSetFinal.Visible = false;
                    btnRestoreDraft.Visible = false;
                    btnAudit.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnDelivery.Visible = false;
                    btnCreateReceipt.Visible = false;
                    btnDelete.Visible = false;
                    return;
                }
                else
                {
                    // Without the edit bit, a user keeps read access but loses Save, item adding,
                    // Delete, SetFinal and RestoreDraft. Each check below tests one more
                    // single-bit mask, each gating one button.
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                        btnAddSaleItems.Visible = false;
                        btnDelete.Visible = false;
                        btnSetFinal.Visible = false;
                        btnRestoreDraft.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                    {
                        btnAudit.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                    {
                        btnAntiaudit.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                    {
                        btnDelivery.Visible = false;
                    }
                    if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0)
                    {
                        btnCreateReceipt.Visible = false;
                    }
                }
            }
        }    
        else
        {
            // Every postback reopens the popup tied to ModalPopupExtender1.
            ModalPopupExtender1.Show();
        }
    }

    /// <summary>
    /// 初始化交货单列表
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewDeliveryInit(UIMessageManager uiMsg, int lang)
    {
        // Builds the delivery grid's columns: product code, name and delivered quantity as bound
        // fields, an audit-status template column, and the creation time.
        BoundField field1 = new BoundField();
        field1.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        field1.DataField = "ProductCode";

        BoundField field2 = new BoundField();
        field2.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        field2.DataField = "ProductName";

        BoundField field3 = new BoundField();
        field3.HeaderText = uiMsg.get(lang, "common.CRM.DeliveryQuantity");
        field3.DataField = "Quantity";

        TemplateField field4 = new TemplateField();
        field4.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        // The audit state is shown through GridViewItemTemplate bound to the "IsAudited" field in
        // the current language, not as a raw bound value.
        field4.ItemTemplate = new GridViewItemTemplate("IsAudited", lang);

        BoundField field5 = new BoundField();
        field5.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        field5.DataField = "CreateTime";

        gridviewDelivery.Columns.Add(field1);
        gridviewDelivery.Columns.Add(field2);
        gridviewDelivery.Columns.Add(field3);
        gridviewDelivery.Columns.Add(field4);
        gridviewDelivery.Columns.Add(field5);
    }

    /// <summary>
    /// Locks the order form for statuses 2 to 4. Text boxes get the "txtreadonly" class and a
    /// readonly attribute, while lists, the contact combo box and both calendar extenders are
    /// disabled, so the form shows but cannot change the stored values.
    /// </summary>
    private void FixControls()
    {
        comboContact.Enabled = false;
        txtTel.CssClass = "txtreadonly txtwm";
        txtDeliveryAddress.CssClass = "txtreadonly txtwxxl";
        txtDeliveryAddress.Attributes.Add("readonly", "true");
        txtPayerName.CssClass = "txtreadonly txtwm";
        txtPayerName.Attributes.Add("readonly", "true");
        dropInvoiceType.Enabled = false;
        dropCurrency.Enabled = false;
        txtPaidAmount.CssClass = "txtreadonly txtwm";
        txtPaidAmount.Attributes.Add("readonly", "true");
        txtCustom1.CssClass = "txtreadonly txtwm";
        txtCustom1.Attributes.Add("readonly", "true");
        txtCustom2.CssClass = "txtreadonly txtwm";
        txtCustom2.Attributes.Add("readonly", "true");
        txtCustom3.CssClass = "txtreadonly txtwm";
        txtCustom3.Attributes.Add("readonly", "true");
        txtCustom4.CssClass = "txtreadonly txtwm";
        txtCustom4.Attributes.Add("readonly", "true");
        txtCustom5.CssClass = "txtreadonly txtwm";
        txtCustom5.Attributes.Add("readonly", "true");
        txtCustom6.CssClass = "txtreadonly txtwm";
        txtCustom6.Attributes.Add("readonly", "true");
        dropSalesCompany.Enabled = false;
        dropSalesman.Enabled = false;
        txtSaleDate.CssClass = "txtreadonly";
        txtSaleDate.Attributes.Add("readonly", "true");
        CalendarExtender1.Enabled = false;
        txtDeliveryDeadline.CssClass = "txtreadonly";
        txtDeliveryDeadline.Attributes.Add("readonly", "true");
        CalendarExtender2.Enabled = false;
        txtRemark.CssClass = "txtreadonly";
        txtRemark.Attributes.Add("readonly", "true");
    }

    /// <summary>
    /// Removes the controls that change an order's contents or customer: Delete, item adding, Save,
    /// the customer select link and the customer list panel.
    /// </summary>
    private void HideEditButton()
    {
        btnDelete.Visible = false;
        btnAddSaleItems.Visible = false;
        btnSave.Visible = false;
        lnkSelect.Visible = false;
        pnlCustomerList.Visible = false;
    }

    /// <summary>
    /// Saves both new and existing orders through ProcessSalesOrderModify, always with status 1,
    /// and then leaves the page with a script.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            SalesOrder salesorder = new SalesOrder();
            // An empty hidSalesOrderID marks a new order, which gets a fresh GUID as id and a
            // number from ProcessSalesOrderNoGet.
            if (string.IsNullOrEmpty(hidSalesOrderID.Value))
            {
                salesorder.SalesOrderID = Guid.NewGuid().ToString();

                //获取新的销售订单号
                ProcessSalesOrderNoGet processSalesOrderNoGet = new ProcessSalesOrderNoGet();
                processSalesOrderNoGet.Invoke();
                if (!string.IsNullOrEmpty(processSalesOrderNoGet.SalesOrderNo))
                {
                    salesorder.SalesOrderNo = processSalesOrderNoGet.SalesOrderNo;
                }
                else
                {
                    // If no order number can be generated the method returns before saving, and
                    // the page gives no message.
                    return;
                }
            }
            else
            {
                // An existing order keeps its id from the hidden field and its number from the
                // readonly order number box.
                salesorder.SalesOrderID = hidSalesOrderID.Value;
                salesorder.SalesOrderNo = txtSalesOrderNo.Text;
            }

            salesorder.ClientCompany = hidClientCompanyID.Value;
            salesorder.Contact = comboContact.Text;
            salesorder.DeliveryAddress = txtDeliveryAddress.Text;
            salesorder.Tel = txtTel.Text;
            salesorder.PayerName = txtPayerName.Text;
            salesorder.InvoiceType = dropInvoiceType.SelectedValue;
            salesorder.SalesCompany = dropSalesCompany.SelectedValue;
            salesorder.Salesman = dropSalesman.SelectedValue;
            // The saved status is always 1, so a save never moves an order forward.
            salesorder.OrderStatus = 1;//草稿
            // DateTime.Parse reads the yyyy/MM/dd text set by the extenders or by the load; an
            // empty box would throw here.
            salesorder.SaleDate = DateTime.Parse(txtSaleDate.Text);
            salesorder.DeliveryDeadline = DateTime.Parse(txtDeliveryDeadline.Text);
            salesorder.Remark = txtRemark.Text;
            // Quantity and amount are parsed from readonly boxes holding "0" or the stored totals;
            // paid amount is user input that the isNumber validator already checked before IsValid
            // passed.
            salesorder.Quantity = decimal.Parse(txtQuantity.Text);
            salesorder.Amount = decimal.Parse(txtAmount.Text);
            salesorder.PaidAmount = decimal.Parse(txtPaidAmount.Text);
            // The current user from session "oaUserID" fills creator, audit and shipper; a missing
            // session entry throws on ToString.
            salesorder.Creator = Session["oaUserID"].ToString();
            salesorder.CreateTime = DateTime.Now;
            salesorder.Audit = Session["oaUserID"].ToString();
            salesorder.AuditTime = DateTime.Now;
            salesorder.CustomValue1 = txtCustom1.Text;
            salesorder.CustomValue2 = txtCustom2.Text;
            salesorder.CustomValue3 = txtCustom3.Text;
            salesorder.CustomValue4 = txtCustom4.Text;
            salesorder.CustomValue5 = txtCustom5.Text;
            salesorder.CustomValue6 = txtCustom6.Text;
            salesorder.Currency = dropCurrency.SelectedValue;
            salesorder.Shipper = Session["oaUserID"].ToString();
            salesorder.DeliveryTime = DateTime.Now;

            ProcessSalesOrderModify processSalesOrderModify = new ProcessSalesOrderModify();
            processSalesOrderModify.SalesOrder = salesorder;

            // The hidden id is read again after the save, so it still tells whether the order was
            // new.
            processSalesOrderModify.Invoke();

            //隐藏原来编辑页面
            if (string.IsNullOrEmpty(hidSalesOrderID.Value))
            {
                // After a new order the parent frame goes to SalesOrderList.aspx; the written
                // script runs when the browser receives the response.
                Response.Write("<script language='javascript'>parent.location.href='SalesOrderList.aspx'</script>");
            }
            else
            {
                // After editing an existing order the window closes itself; clearing window.opener
                // and reopening it as "_self" comes before window.close.
                Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
            }
        }
    }

    /// <summary>
    /// GridView显示结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Makes each customer search row clickable. The click posts back to this page with
        // "GridViewClick:" plus the row index, and RaisePostBackEvent handles it.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // GetPostBackEventReference with the page as target makes the click call this page's
            // RaisePostBackEvent with the given argument.
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }

    /// <summary>
    /// GridView显示结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick2:" + e.Row.RowIndex.ToString()));
            // The first column has no data field, so it gets a 1-based row number here; for
            // example RowIndex 0 shows "1". A click posts "GridViewClick2:" plus the index.
            e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }
    }

    /// <summary>
    /// 收款单列表显示结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewReceipt_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick3:" + e.Row.RowIndex.ToString()));
            // Numbers the receipt rows the same way as the content rows, and a click posts
            // "GridViewClick3:" plus the index.
            e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }
    }
    
    /// <summary>
    /// Goes to the item editor with the order id as "soid" only after validation passes. The button
    /// is hidden for new orders, so the id is set whenever it can be clicked.
    /// </summary>
    protected void btnAddSaleItems_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Response.Redirect("SalesOrderContentEdit.aspx?soid=" + hidSalesOrderID.Value);
        }
    }

    /// <summary>
    /// Searches customers by the keyword and binds the matches, keyed by CustomerID, into the popup
    /// grid. The keyword is placed in CustomerName, with IsClient true and IsSupplier null.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            ProcessCustomerFindByKeyword processCFindByKeyword = new ProcessCustomerFindByKeyword();
            Customer customer = new Customer();
            customer.CustomerName = txtKeywords.Text;
            customer.IsClient = true;
            customer.IsSupplier = null;
            processCFindByKeyword.Customer = customer;
            processCFindByKeyword.Invoke();
            if (processCFindByKeyword.IsFound)
            {
                lblCustomerNotFound.Visible = false;
                gridviewCustomer.DataSource = processCFindByKeyword.ResultSet;
                gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
                gridviewCustomer.DataBind();
            }
            else
            {
                // When nothing matches, DataBind runs with no data source set in this request,
                // which empties the grid of earlier results before the "not found" label shows.
                gridviewCustomer.DataBind();
                lblCustomerNotFound.Visible = true;
            }
        }
    }

    /// <summary>
    /// Fills the fields the status update needs: the order id, the current status from
    /// hidOrderStatus, and the current user and time as both auditor and shipper. An empty
    /// hidOrderStatus makes int.Parse throw.
    /// </summary>
    private void ChangeStatusInit(SalesOrder salesorder)
    {
        salesorder.SalesOrderID = hidSalesOrderID.Value;
        salesorder.Audit = Session["oaUserID"].ToString();
        salesorder.AuditTime = DateTime.Now;
        salesorder.OrderStatus = int.Parse(hidOrderStatus.Value);
        salesorder.Shipper = Session["oaUserID"].ToString();
        salesorder.DeliveryTime = DateTime.Now;
    }

    /// <summary>
    /// Moves the order to status 2 and reloads this page with the id. Because of the redirect, the
    /// reload runs the first-load branch and shows the new status.
    /// </summary>
    protected void btnSetFinal_Click(object sender, EventArgs e)
    {
        ProcessSalesOrderModifyStatus stp = new ProcessSalesOrderModifyStatus();
        SalesOrder so = new SalesOrder();
        ChangeStatusInit(so);
        stp.SalesOrder = so;
        stp.ToStatus = 2;
        stp.Invoke();
        Response.Redirect("SalesOrderEdit.aspx?id=" + hidSalesOrderID.Value);
    }

    protected void btnRestoreDraft_Click(object sender, EventArgs e)
    {
        // Moves the order back to status 1 and reloads.
        ProcessSalesOrderModifyStatus stp = new ProcessSalesOrderModifyStatus();
        SalesOrder so = new SalesOrder();
        ChangeStatusInit(so);
        stp.SalesOrder = so;
        stp.ToStatus = 1;
        stp.Invoke();
        Response.Redirect("SalesOrderEdit.aspx?id=" + hidSalesOrderID.Value);
    }

    protected void btnAudit_Click(object sender, EventArgs e)
    {
        // Moves the order to status 3 and reloads.
        ProcessSalesOrderModifyStatus stp = new ProcessSalesOrderModifyStatus();
        SalesOrder so = new SalesOrder();
        ChangeStatusInit(so);
        stp.SalesOrder = so;
        stp.ToStatus = 3;
        stp.Invoke();
        Response.Redirect("SalesOrderEdit.aspx?id=" + hidSalesOrderID.Value);
    }

    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        // The check runs again on click, not just when the button is shown, so deliveries or
        // receipts created after the page loaded still block the change; a failed check goes to
        // the error page with id 3.
        if (!AntiauditCheck(hidSalesOrderID.Value))
        {
            Response.Redirect("../ErrorPage.aspx?id=" + 3.ToString());
            return;
        }

        ProcessSalesOrderModifyStatus stp = new ProcessSalesOrderModifyStatus();
        SalesOrder so = new SalesOrder();
        ChangeStatusInit(so);
        stp.SalesOrder = so;
        // Antiaudit goes from status 3 back to status 2, not to draft.
        stp.ToStatus = 2;
        stp.Invoke();
        Response.Redirect("SalesOrderEdit.aspx?id=" + hidSalesOrderID.Value);
    }

    /// <summary>
    /// 检查销售订单是否有交货单和收款单
    /// </summary>
    /// <param name="soid"></param>
    /// <returns></returns>
    private bool AntiauditCheck(string soid)
    {
        // Returns true only when the id is non-empty and neither a delivery nor a receipt lookup
        // finds a record for it; the first record found makes it return false.
        if (string.IsNullOrEmpty(soid))
        {
            return false;
        }

        SalesOrder so1 = new SalesOrder();
        so1.SalesOrderID = soid;
        ProcessSalesDeliverysFind psd = new ProcessSalesDeliverysFind();
        psd.SalesOrder = so1;
        psd.Invoke();
        if (psd.IsFound)
        {
            return false;
        }

        SalesReceipt sr = new SalesReceipt();
        sr.SalesOrderID = soid;
        ProcessSalesReceiptsFind psr = new ProcessSalesReceiptsFind();
        psr.SalesReceipt = sr;
        psr.Invoke();
        if (psr.IsFound)
        {
            return false;
        }

        return true;
    }

    protected void btnDelivery_Click(object sender, EventArgs e)
    {
        // Opens the delivery editor for this order, passing the order id as "soid".
        Response.Redirect("SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value);
    }

    protected void btnCreateReceipt_Click(object sender, EventArgs e)
    {
       // Opens the receipt editor for this order, passing the order id as "soid".
       Response.Redirect("SalesReceiptEdit.aspx?soid=" + hidSalesOrderID.Value);
    }

    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // The column order matters: GridViewClick reads the customer name from cell 1, which is
        // the CustomerName field added second here.
        BoundField field1 = new BoundField();
        field1.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        field1.DataField = "CustomerCode";

        BoundField field2 = new BoundField();
        field2.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        field2.DataField = "CustomerName";

        BoundField field3 = new BoundField();
        field3.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        field3.DataField = "NameAbbreviation";

        gridviewCustomer.Columns.Add(field1);
        gridviewCustomer.Columns.Add(field2);
        gridviewCustomer.Columns.Add(field3);
    }

    /// <summary>
    /// 销售订单内容列表
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewContentInit(UIMessageManager uiMsg, int lang)
    {
        // Column 0 has no DataField and is filled with the row number by
        // gridviewContent_RowDataBound, so it must stay first.
        BoundField field0 = new BoundField();
        field0.HeaderText = "No.";
        field0.HeaderStyle.Width = Unit.Pixel(30);

        BoundField field1 = new BoundField();
        field1.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");
        field1.DataField = "ProductCode";

        BoundField field2 = new BoundField();
        field2.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");
        field2.DataField = "ProductName";

        BoundField field3 = new BoundField();
        field3.HeaderText = uiMsg.get(lang, "common.CRM.Unit");
        field3.DataField = "Unit";

        BoundField field4 = new BoundField();
        field4.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        field4.DataField = "Quantity";

        BoundField field5 = new BoundField();
        field5.HeaderText = uiMsg.get(lang, "common.CRM.QuantityDelivered");
        field5.DataField = "QuantityDelivered";

        BoundField field6 = new BoundField();
        field6.HeaderText = uiMsg.get(lang, "common.CRM.SystemPricings");
        field6.DataField = "SystemPrice";

        BoundField field7 = new BoundField();
        field7.HeaderText = uiMsg.get(lang, "common.CRM.SalesPrices");
        field7.DataField = "SalesPrice";

        BoundField field8 = new BoundField();
        field8.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        field8.DataField = "Amount";

        BoundField field9 = new BoundField();
        field9.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        field9.DataField = "Remark";

        gridviewContent.Columns.Add(field0);
        gridviewContent.Columns.Add(field1);
        gridviewContent.Columns.Add(field2);
        gridviewContent.Columns.Add(field3);
        gridviewContent.Columns.Add(field4);
        gridviewContent.Columns.Add(field5);
        gridviewContent.Columns.Add(field6);
        gridviewContent.Columns.Add(field7);
        gridviewContent.Columns.Add(field8);
        gridviewContent.Columns.Add(field9);
    }

    private void GridViewReceiptInit(UIMessageManager uiMsg, int lang)
    {
        // Column 0 is the row number column filled in gridviewReceipt_RowDataBound; the status
        // column uses GridViewItemTemplate on the "OrderStatus" field.
        BoundField field0 = new BoundField();
        field0.HeaderText = "No.";
        field0.HeaderStyle.Width = Unit.Pixel(30);

        BoundField field1 = new BoundField();
        field1.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        field1.DataField = "Amount";

        BoundField field2 = new BoundField();
        field2.HeaderText = uiMsg.get(lang, "common.CRM.Abstract");
        field2.DataField = "Abstract";

        TemplateField field3 = new TemplateField();
        field3.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        field3.ItemTemplate = new GridViewItemTemplate("OrderStatus", lang);

        BoundField field4 = new BoundField();
        field4.HeaderText = uiMsg.get(lang, "common.CRM.Cashier");
        field4.DataField = "CreatorName";

        BoundField field5 = new BoundField();
        field5.HeaderText = uiMsg.get(lang, "common.CRM.ReceivingTimes");
        field5.DataField = "CreateTime";

        gridviewReceipt.Columns.Add(field0);
        gridviewReceipt.Columns.Add(field1);
        gridviewReceipt.Columns.Add(field2);
        gridviewReceipt.Columns.Add(field3);
        gridviewReceipt.Columns.Add(field4);
        gridviewReceipt.Columns.Add(field5);
    }

    /// <summary>
    /// 跳转到销售订单内容编辑页面
    /// </summary>
    /// <param name="rowIndex"></param>
    private void GridViewContentClick(int rowIndex)
    {
        // Builds the item edit link from the SalesOrderContentID key of the clicked row plus the
        // order id; the row index comes from the postback argument.
        Response.Redirect("SalesOrderContentEdit.aspx?id=" + gridviewContent.DataKeys[rowIndex].Value.ToString() + "&soid=" + hidSalesOrderID.Value);
    }

    /// <summary>
    /// 跳转到收款单编辑页面
    /// </summary>
    /// <param name="rowIndex"></param>
    private void GridViewReceiptClick(int rowIndex)
    {
        // Builds the receipt edit link from the SalesReceiptID key of the clicked row plus the
        // order id.
        Response.Redirect("SalesReceiptEdit.aspx?id=" + gridviewReceipt.DataKeys[rowIndex].Value.ToString() + "&soid=" + hidSalesOrderID.Value);
    }

    /// <summary>
    /// Dispatches row clicks by their argument prefix. "GridViewClick:" does not match the "2:" or
    /// "3:" forms, because a colon follows "GridViewClick" only in the first prefix.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            // The prefix "GridViewClick:" is 14 characters long, so Substring(14) leaves only the
            // row index; for example "GridViewClick:3" selects row 3.
            GridViewClick(int.Parse(eventArgument.Substring(14)));
        }

        if (eventArgument.StartsWith("GridViewClick2:"))
        {
            // The prefixes "GridViewClick2:" and "GridViewClick3:" are each 15 characters long;
            // for example "GridViewClick2:0" opens the first content row.
            GridViewContentClick(int.Parse(eventArgument.Substring(15)));
        }

        if (eventArgument.StartsWith("GridViewClick3:"))
        {
            GridViewReceiptClick(int.Parse(eventArgument.Substring(15)));
        }
    }

    /// <summary>
    /// Takes the clicked customer into the form. It sets the name and hidden id, reloads the
    /// contact list for that customer, and then copies the customer's defaults into the order
    /// fields.
    /// </summary>
    private void GridViewClick(int rowIndex)
    {
        // Reads cell 1 of the grid row kept from the last search, which holds CustomerName because
        // of the column order set in GridViewInit.
        txtClientCompany.Text = gridviewCustomer.Rows[rowIndex].Cells[1].Text;
        hidClientCompanyID.Value = gridviewCustomer.DataKeys[rowIndex].Value.ToString();

        //指定客户编号，取这个客户的联系人列表
        ProcessContactFind processContactFind = new ProcessContactFind();
        Contact contact = new Contact();
        Address address = new Address();
        ContactInformation contactInfo = new ContactInformation();
        contact.Address = address;
        contact.ContactInformation = contactInfo;
        contact.CustomerID = hidClientCompanyID.Value;
        processContactFind.Contact = contact;
        processContactFind.Invoke();

        //清除ComboBox列表
        comboContact.Items.Clear();

        // The contact list was cleared first, so a customer without contacts leaves it empty
        // instead of showing the previous customer's contacts.
        if (processContactFind.IsFound)
        {
            foreach (DataRow row in processContactFind.ResultSet.Tables[0].Rows)
            {
                comboContact.Items.Add(new ListItem(row["ContactName"].ToString(), row["ContactName"].ToString()));
            }
        }

        // Loads the customer record to copy its payer, phone, address and invoice type into the
        // order form, taking them from the first result row.
        ProcessCustomerFind processCustomerFind = new ProcessCustomerFind();
        Customer customer = new Customer();
        contactInfo = new ContactInformation();
        address = new Address();
        customer.Address = address;
        customer.ContactInformation = contactInfo;
        customer.CustomerID = hidClientCompanyID.Value;
        processCustomerFind.Customer = customer;
        processCustomerFind.Invoke();

        if (processCustomerFind.IsCustomerFound)
        {
            txtPayerName.Text = processCustomerFind.ResultSet.Tables[0].Rows[0]["PayerName"].ToString();
            txtTel.Text = processCustomerFind.ResultSet.Tables[0].Rows[0]["Phone"].ToString();
            txtDeliveryAddress.Text = processCustomerFind.ResultSet.Tables[0].Rows[0]["AddressLine"].ToString();

            // An invoice type that is not in the dictionary list leaves no selection, because of
            // the ClearSelection just before.
            dropInvoiceType.ClearSelection();
            ListItem item = dropInvoiceType.Items.FindByValue(processCustomerFind.ResultSet.Tables[0].Rows[0]["InvoiceType"].ToString());
            if (item != null)
            {
                item.Selected = true;
            }

            // A customer contact name replaces the combo box text only when it is non-empty;
            // otherwise the combo box keeps whatever text it had.
            if (!string.IsNullOrEmpty(processCustomerFind.ResultSet.Tables[0].Rows[0]["ContactName"].ToString()))
            {
                comboContact.Text = processCustomerFind.ResultSet.Tables[0].Rows[0]["ContactName"].ToString();
            }
        }
    }

    /// <summary>
    /// 自定义验证器的服务端验证
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void isClientCompanyEnter(object sender, ServerValidateEventArgs e)
    {
        // Both the visible name and the hidden id must be set. The name box is readonly, so in
        // practice both come from GridViewClick or from loading a saved order.
        if (string.IsNullOrEmpty(txtClientCompany.Text) || string.IsNullOrEmpty(hidClientCompanyID.Value))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// 自定义验证器的服务端验证
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void isSalesmanSelected(object sender, ServerValidateEventArgs e)
    {
        // The blank first entry of the salesman list has an empty value, so leaving it selected
        // fails this check.
        if (string.IsNullOrEmpty(dropSalesman.SelectedValue))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// 自定义验证器的服务端验证
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        // The paid amount passes only if decimal.Parse accepts it, so empty text fails as well.
        try
        {
            decimal.Parse(txtPaidAmount.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// 自定义验证器的服务端验证
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void isDraft(object sender, ServerValidateEventArgs e)
    {
        // New orders pass. An existing order is looked up again so the check uses the stored
        // status rather than the hidden field, and it passes only when that status is 1.
        if (!string.IsNullOrEmpty(hidSalesOrderID.Value))
        {
            SalesOrder so= new SalesOrder();
            so.SalesOrderID=hidSalesOrderID.Value;
            
            ProcessSalesOrderFind processSalesOrderFind = new ProcessSalesOrderFind();
            processSalesOrderFind.SalesOrder = so;

            processSalesOrderFind.Invoke();

            if (processSalesOrderFind.IsFound)
            {
                e.IsValid = processSalesOrderFind.SalesOrder.OrderStatus == 1 ? true : false;
            }
        }
        else
        {
            e.IsValid = true;
        }
    }

    /// <summary>
    /// GridView显示结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewDelivery_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Delivery rows open through a client-side DeliveryEdit call with the row's
            // SalesDeliveryID key and the order id instead of a postback. DataKeys is indexable
            // here because DataKeyNames was set before DataBind.
            e.Row.Attributes.Add("onclick", "javascript:DeliveryEdit('" + gridviewDelivery.DataKeys[e.Row.RowIndex].Value + "','" + hidSalesOrderID.Value + "')");
        }
    }

    /// <summary>
    /// 关闭弹出的窗口
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Closes the browser window the same way as after saving an existing order.
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
