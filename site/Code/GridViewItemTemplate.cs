/*
 * Builds the per-row cell content for ASP.NET GridView template columns. InstantiateIn picks a set
 * of Labels, Images, HyperLinks or CheckBoxes from the type string given to a constructor and
 * attaches a DataBinding handler to each. When the grid binds a row, each handler casts its
 * control's NamingContainer to the GridViewRow, reads named columns from row.DataItem through
 * DataBinder.Eval, and sets text, colour, image, tooltip or link. Localized text comes from
 * UIMessageManager.get with the language field. The constructor used therefore decides which
 * shared fields (column names, language, parameter, name mode) hold values; the rest keep their
 * defaults.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using FenlaNor.Operational;

/// <summary>
/// One instance serves one column and is reused for every row, so no per-row state is kept in
/// fields. All row data flows through the sender control's NamingContainer, and each handler
/// expects that container to be a GridViewRow. The cast would throw for any other naming container.
/// </summary>
public class GridViewItemTemplate : ITemplate
{
    /// <summary>
    /// First of the two column names that LabelDataBinding reads. Only the three-string constructor
    /// sets it; with any other constructor it stays null.
    /// </summary>
    private string colstr1;
    /// <summary>
    /// Second column name, appended after a single space. It follows the same constructor rule as
    /// colstr1.
    /// </summary>
    private string colstr2;
    /// <summary>
    /// Key matched case-sensitively against the case labels in InstantiateIn. A value with no
    /// matching label adds no controls, so the cell renders empty.
    /// </summary>
    private string type;

    /// <summary>
    /// Language passed to every UIMessageManager.get call and appended as lang to the designer
    /// URLs. It stays 0 when the three-string or the bool constructor is used.
    /// </summary>
    private int language;

    /// <summary>
    /// Read only by lnkCustomerEdit_DataBinding, where it becomes the type query value. It is 0
    /// unless the three-argument int constructor set it.
    /// </summary>
    private int parameter;

    /// <summary>
    /// Forwarded unchanged to Functions.GetComplexName in lblOperator_DataBinding. It is false
    /// unless the bool constructor set it.
    /// </summary>
    private bool NameMode;
    /// <summary>
    /// Use this with type "Label", where str1 and str2 are column names shown side by side.
    /// Language stays 0 here, which affects the output only if a localizing type is chosen with
    /// this constructor.
    /// </summary>
    public GridViewItemTemplate(string stype, string str1, string str2)
    {
        type = stype;
        colstr1 = str1;
        colstr2 = str2;
    }
    /// <summary>
    /// For the types whose output is localized or whose links carry lang. colstr1, colstr2,
    /// parameter and NameMode keep their defaults (null, null, 0, false).
    /// </summary>
    public GridViewItemTemplate(string stype, int lang)
    {
        type = stype;
        this.language = lang;
    }
    /// <summary>
    /// Adds parameter, which only the CustomerEdit link reads. With type "CustomerEdit" and para 2,
    /// every row's link ends in &amp;type=2.
    /// </summary>
    public GridViewItemTemplate(string stype, int lang, int para)
    {
        type = stype;
        this.language = lang;
        parameter = para;
    }
    /// <summary>
    /// For the Operator column, where bNameMode is handed to GetComplexName together with the two
    /// name columns. Language stays 0, so any localized text the chosen type fetches is looked up
    /// with language 0.
    /// </summary>
    public GridViewItemTemplate(string stype, bool bNameMode)
    {
        type = stype;
        NameMode = bNameMode;
    }
    /// <summary>
    /// Called by the GridView for each cell that uses this template, before that row is data-bound.
    /// It only creates controls and wires handlers, because row values are not available yet. Fixed
    /// images, tooltips and IDs are set here; everything that depends on the row is set later in
    /// the DataBinding handlers.
    /// </summary>
    public void InstantiateIn(System.Web.UI.Control container)
    {
        // Fetched once for the tooltips set at build time. Each handler fetches its own instance
        // when it runs, so nothing here is shared with the handlers.
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        // Exact string match with no default branch: an unrecognised type leaves the container
        // without children.
        switch (type)
        {
            // Both column names must have been set through the three-string constructor, because
            // LabelDataBinding evaluates each one against the row.
            case "Label":
                Label lbl1 = new Label();
                lbl1.DataBinding += new EventHandler(LabelDataBinding);
                container.Controls.Add(lbl1);
                break;

            // Form status label; lblStatusDataBinding maps the codes 1 and 2 and shows any other
            // code as it is.
            case "FormStatus":
                Label lbl2 = new Label();
                lbl2.DataBinding += new EventHandler(lblStatusDataBinding);
                container.Controls.Add(lbl2);
                break;

            case "FlowType":
                Label lbl3 = new Label();
                lbl3.DataBinding += new EventHandler(lblType_DataBinding);
                container.Controls.Add(lbl3);
                break;

            case "WorkgroupType":
                Label lbl4 = new Label();
                lbl4.DataBinding += new EventHandler(lblWorkgroupType_DataBinding);
                container.Controls.Add(lbl4);
                break;

            case "WorkFlowStatus":
                Label lbl5 = new Label();
                lbl5.DataBinding += new EventHandler(lblFlowStatus_DataBinding);
                container.Controls.Add(lbl5);
                break;

            case "FormGroupName":
                Label lbl6 = new Label();
                lbl6.DataBinding += new EventHandler(lblFormGroupName_DataBinding);
                container.Controls.Add(lbl6);
                break;

            case "WorkFlowGroupName":
                Label lbl7 = new Label();
                lbl7.DataBinding += new EventHandler(lblWorkFlowGroupName_DataBinding);
                container.Controls.Add(lbl7);
                break;

            // Two links per row. The first opens the form info editor from the FormID column; the
            // second opens the form designer from FormContentID plus lang in a new window. Only
            // NavigateUrl depends on the row; images and tooltips are fixed here.
            case "ActionImage":

                HyperLink hlnk1_1 = new HyperLink();
                hlnk1_1.DataBinding += new EventHandler(imageDataBinding1);
                hlnk1_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk1_1.ToolTip = oUIMsg.get(language, "common.workflow.EditFormInfo");
                container.Controls.Add(hlnk1_1);

                HyperLink hlnk1_2 = new HyperLink();
                hlnk1_2.DataBinding += new EventHandler(imageDataBinding2);
                hlnk1_2.ImageUrl = "../Images/Main/iconMaker.png";
                hlnk1_2.ToolTip = oUIMsg.get(language, "common.workflow.FormDesigner");
                container.Controls.Add(hlnk1_2);

                break;

            // Same edit link as ActionImage without the designer link, so the row only needs a
            // FormID column.
            case "ActionImage2":
                HyperLink hlnk2_1 = new HyperLink();
                hlnk2_1.DataBinding += new EventHandler(imageDataBinding1);
                hlnk2_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk2_1.ToolTip = oUIMsg.get(language, "common.workflow.EditFormInfo");
                container.Controls.Add(hlnk2_1);
                break;

            // Workflow counterpart of ActionImage: an edit link and a designer link, both built
            // from the WorkFlowID column, the designer link also carrying lang.
            case "FlowActionImage":

                HyperLink hlnk4_1 = new HyperLink();
                hlnk4_1.DataBinding += new EventHandler(imageDataBinding4);
                hlnk4_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk4_1.ToolTip = oUIMsg.get(language, "common.workflow.EditWorkFlowInfo");
                container.Controls.Add(hlnk4_1);

                HyperLink hlnk4_2 = new HyperLink();
                hlnk4_2.DataBinding += new EventHandler(imageDataBinding5);
                hlnk4_2.ImageUrl = "../Images/Main/iconMaker.png";
                hlnk4_2.ToolTip = oUIMsg.get(language, "common.workflow.WorkFlowDesigner");
                container.Controls.Add(hlnk4_2);
                break;

            // Edit link only, so the row needs just WorkFlowID.
            case "FlowActionImage3":

                HyperLink hlnk4_3 = new HyperLink();
                hlnk4_3.DataBinding += new EventHandler(imageDataBinding4);
                hlnk4_3.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk4_3.ToolTip = oUIMsg.get(language, "common.workflow.EditWorkFlowInfo");
                container.Controls.Add(hlnk4_3);
                break;

            // Reuses the edit and designer icons with other tooltips. The first link goes to
            // WorkEdit.aspx with workflowid; the second goes to the same flow designer page that
            // FlowActionImage uses.
            case "FlowActionImage2":

                HyperLink hlnk7_1 = new HyperLink();
                hlnk7_1.DataBinding += new EventHandler(imageDataBinding7);
                hlnk7_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk7_1.ToolTip = oUIMsg.get(language, "common.menu.NewWork");
                container.Controls.Add(hlnk7_1);

                HyperLink hlnk7_2 = new HyperLink();
                hlnk7_2.DataBinding += new EventHandler(imageDataBinding5);
                hlnk7_2.ImageUrl = "../Images/Main/iconMaker.png";
                hlnk7_2.ToolTip = oUIMsg.get(language, "common.workflow.ViewWorkFlowChart");
                container.Controls.Add(hlnk7_2);
                break;

            // Single edit link built from the WorkgroupID column.
            case "WorkgroupActionImage":

                HyperLink hlnk6_1 = new HyperLink();
                hlnk6_1.DataBinding += new EventHandler(imageDataBinding6);
                hlnk6_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk6_1.ToolTip = oUIMsg.get(language, "common.mail.EditWorkgroupInfo");
                container.Controls.Add(hlnk6_1);
                break;

            // Download link into the per-user folder, which needs the UserID and FileName columns.
            // It is followed by a delete link that carries FileName as its HTML id and the delete
            // CSS class.
            case "FileCabinetImage":
                HyperLink hlnk8_1 = new HyperLink();
                hlnk8_1.DataBinding += new EventHandler(lnkFiledown_DataBinding);
                hlnk8_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk8_1.ToolTip = oUIMsg.get(language, "common.button.Download");
                container.Controls.Add(hlnk8_1);

                HyperLink hlnk9 = new HyperLink();
                hlnk9.DataBinding += new EventHandler(lnkDelete_DataBinding);
                hlnk9.ImageUrl = "../Images/Main/iconCloseOne.png";
                hlnk9.ToolTip = oUIMsg.get(language, "common.button.Delete");
                container.Controls.Add(hlnk9);
                break;

            // Like FileCabinetImage, but the download path points at the shared public folder and
            // needs no UserID column.
            case "PublicCabinetImage":
                HyperLink hlnk10_1 = new HyperLink();
                hlnk10_1.DataBinding += new EventHandler(lnkFiledown2_DataBinding);
                hlnk10_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk10_1.ToolTip = oUIMsg.get(language, "common.button.Download");
                container.Controls.Add(hlnk10_1);

                HyperLink hlnk10_2 = new HyperLink();
                hlnk10_2.DataBinding += new EventHandler(lnkDelete_DataBinding);
                hlnk10_2.ImageUrl = "../Images/Main/iconCloseOne.png";
                hlnk10_2.ToolTip = oUIMsg.get(language, "common.button.Delete");
                container.Controls.Add(hlnk10_2);
                break;

            // Public-folder download link with no delete link beside it.
            case "PublicCabinetImage2":
                HyperLink hlnk11_1 = new HyperLink();
                hlnk11_1.DataBinding += new EventHandler(lnkFiledown2_DataBinding);
                hlnk11_1.ImageUrl = "../Images/Main/iconEdit.png";
                hlnk11_1.ToolTip = oUIMsg.get(language, "common.button.Download");
                container.Controls.Add(hlnk11_1);
                break;

            // Both header types share one branch. The fixed ID chkAll and the inline onclick call
            // OnCheckAll, a client script function the hosting page supplies. No DataBinding
            // handler is attached, since header rows carry no data item.
            case "MailChkHeader":
            case "MessageChkHeader":
                CheckBox chkAll = new CheckBox();
                chkAll.ID = "chkAll";
                chkAll.Attributes.Add("onclick", "OnCheckAll()");
                container.Controls.Add(chkAll);
                break;

            // Each row reuses the fixed ID chkMail. The GridViewRow is a naming container, so the
            // rendered client IDs still differ from row to row.
            case "MailChkBody":
                CheckBox chkMail = new CheckBox();
                chkMail.ID = "chkMail";
                chkMail.DataBinding += new EventHandler(this.chkItem_DataBinding);
                container.Controls.Add(chkMail);
                break;

            // Message list counterpart of MailChkBody, with the fixed per-row ID chkMessage.
            case "MessageChkBody":
                CheckBox chkMessage = new CheckBox();
                chkMessage.ID = "chkMessage";
                chkMessage.DataBinding += new EventHandler(this.chkMessageItem_DataBinding);
                container.Controls.Add(chkMessage);
                break;

            // The header shows a fixed open-envelope image with no binding.
            case "MailReadHeader":
                Image imgRead0 = new Image();
                imgRead0.ImageUrl = "../Images/Mail/mail_open.png";
                container.Controls.Add(imgRead0);
                break;

            // Per-row read state chooses the open or unopened envelope in
            // imgMailIsRead_DataBinding.
            case "MailReadBody":
                Image imgRead = new Image();
                imgRead.DataBinding += new EventHandler(this.imgMailIsRead_DataBinding);
                container.Controls.Add(imgRead);
                break;

            // Static header marker. The body label below shows the same "!" only on important rows
            // and uses the same tooltip and red class.
            case "MailImportantHeader":
                Label lblMailImpotant = new Label();
                lblMailImpotant.Text = "!";
                lblMailImpotant.ToolTip = oUIMsg.get(language, "common.button.Important");
                lblMailImpotant.CssClass = "redtext";
                container.Controls.Add(lblMailImpotant);
                break;

            // Tooltip and CSS class are fixed at build time. The handler sets only the text,
            // leaving it empty for rows that are not important.
            case "MailImportantBody":
                Label imgImportant = new Label();
                imgImportant.ToolTip = oUIMsg.get(language, "common.button.Important"); 
                imgImportant.DataBinding += new EventHandler(this.lblIsImportant_DataBinding);
                imgImportant.CssClass = "redtext";
                container.Controls.Add(imgImportant);
                break;

            case "MailUrgent":
                Image imgUrgent = new Image();
                imgUrgent.DataBinding += new EventHandler(this.imgUrgent_DataBinding);
                container.Controls.Add(imgUrgent);
                break;

            // Role label built from the IsClient and IsSupplier flags of the row.
            case "CustomerIdentity":
                Label lblIdentity = new Label();
                lblIdentity.DataBinding += new EventHandler(this.lblIdentity_DataBinding);
                container.Controls.Add(lblIdentity);
                break;

            // One link that shows a lock or edit icon depending on SystemPreset. Both variants
            // navigate to BasicInfoEdit.aspx with the row ID.
            case "BasicInfoSystemPreset":
                HyperLink hlnk3 = new HyperLink();
                hlnk3.DataBinding += new EventHandler(lnkLockOrEdit_DataBinding);
                container.Controls.Add(hlnk3);
                break;

            // Same lock-or-edit choice as BasicInfoSystemPreset, but as a plain image with no
            // link.
            case "SystemPreset":
                Image imgSystemPreset = new Image();
                imgSystemPreset.DataBinding += new EventHandler(imgSystemPreset_DataBinding);
                container.Controls.Add(imgSystemPreset);
                break;

            // Same as BasicInfoSystemPreset but targets SubtypeEdit.aspx.
            case "SubtypePreset":
                HyperLink hlnk15 = new HyperLink();
                hlnk15.DataBinding += new EventHandler(lnkLockOrEdit2_DataBinding);
                container.Controls.Add(hlnk15);
                break;

            case "BasicInfoDefaultValue":
                Image imgDefault = new Image();
                imgDefault.DataBinding += new EventHandler(imgDefault_DataBinding);
                container.Controls.Add(imgDefault);
                break;

            // Reads the CreateTime column and shows only its date part.
            case "CreateDateValue":
                Label lblCreateDate = new Label();
                lblCreateDate.DataBinding += new EventHandler(lblCreateDate_DataBinding);
                container.Controls.Add(lblCreateDate);
                break;

            case "CustomerEdit":
                HyperLink hlnkCustomerEdit = new HyperLink();
                hlnkCustomerEdit.DataBinding += new EventHandler(lnkCustomerEdit_DataBinding);
                container.Controls.Add(hlnkCustomerEdit);
                break;

            case "CustomAttrEnable":
                Image imgEnable = new Image();
                imgEnable.DataBinding += new EventHandler(imgEnable_DataBinding);
                container.Controls.Add(imgEnable);
                break;

            case "CustomAttrEdit":
                HyperLink hlnkCustomAttrEdit = new HyperLink();
                hlnkCustomAttrEdit.DataBinding += new EventHandler(lnkCustomAttrEdit_DataBinding);
                container.Controls.Add(hlnkCustomAttrEdit);
                break;

            case "SalesStatus":
                Label lblSalesStatus = new Label();
                lblSalesStatus.DataBinding += new EventHandler(lblSalesStatus_DataBinding);
                container.Controls.Add(lblSalesStatus);
                break;

            case "OrderStatus":
                Label lblOrderStatus = new Label();
                lblOrderStatus.DataBinding += new EventHandler(lblOrderStatus_DataBinding);
                container.Controls.Add(lblOrderStatus);
                break;

            case "IsAudited":
                Label lblIsAudited = new Label();
                lblIsAudited.DataBinding += new EventHandler(lblIsAudited_DataBinding);
                container.Controls.Add(lblIsAudited);
                break;

            case "Audit":
                Label lblAudit = new Label();
                lblAudit.DataBinding += new EventHandler(lblAudit_DataBinding);
                container.Controls.Add(lblAudit);
                break;

            case "AuditTime":
                Label lblAuditTime = new Label();
                lblAuditTime.DataBinding += new EventHandler(lblAuditTime_DataBinding);
                container.Controls.Add(lblAuditTime);
                break;

            case "ReceiptDate":
                Label lblReceiptDate = new Label();
                lblReceiptDate.DataBinding += new EventHandler(lblReceiptDate_DataBinding);
                container.Controls.Add(lblReceiptDate);
                break;

            case "PaymentDate":
                Label lblPaymentDate = new Label();
                lblPaymentDate.DataBinding += new EventHandler(lblPaymentDate_DataBinding);
                container.Controls.Add(lblPaymentDate);
                break;

            case "AuditStatus":
                Label lblAuditStatus = new Label();
                lblAuditStatus.DataBinding += new EventHandler(lblAuditStatus_DataBinding);
                container.Controls.Add(lblAuditStatus);
                break;

            case "PaymentStatus":
                Label lblPaymentStatus = new Label();
                lblPaymentStatus.DataBinding += new EventHandler(lblPaymentStatus_DataBinding);
                container.Controls.Add(lblPaymentStatus);
                break;

            case "Gender":
                Label lblGender = new Label();
                lblGender.DataBinding += new EventHandler(lblGender_DataBinding);
                container.Controls.Add(lblGender);
                break;
            case "EmployeeStatus":
                Label lblEmployeeStatus = new Label();
                lblEmployeeStatus.DataBinding += new EventHandler(lblEmployeeStatus_DataBinding);
                container.Controls.Add(lblEmployeeStatus);
                break;
            case "EntryDate":
                Label lblEntryDate = new Label();
                lblEntryDate.DataBinding += new EventHandler(lblEntryDate_DataBinding);
                container.Controls.Add(lblEntryDate);
                break;

            case "ItemType":
                Label lblItemType = new Label();
                lblItemType.DataBinding += new EventHandler(lblItemType_DataBinding);
                container.Controls.Add(lblItemType);
                break;

            case "SalaryStatus":
                Label lblSalaryStatus = new Label();
                lblSalaryStatus.DataBinding += new EventHandler(lblSalaryStatus_DataBinding);
                container.Controls.Add(lblSalaryStatus);
                break;

            case "CreateTime":
                Label lblCreateTime = new Label();
                lblCreateTime.DataBinding += new EventHandler(lblCreateTime_DataBinding);
                container.Controls.Add(lblCreateTime);
                break;

            case "MeetingRoomStatus":
                Label lblMeetingRoomStatus = new Label();
                lblMeetingRoomStatus.DataBinding += new EventHandler(lblMeetingRoomStatus_DataBinding);
                container.Controls.Add(lblMeetingRoomStatus);
                break;
            case "VehicleStatus":
                Label lblVehicleStatus = new Label();
                lblVehicleStatus.DataBinding += new EventHandler(lblVehicleStatus_DataBinding);
                container.Controls.Add(lblVehicleStatus);
                break;
            case "MaintenancePeriod":
                Label lblMaintenancePeriod = new Label();
                lblMaintenancePeriod.DataBinding += new EventHandler(lblMaintenancePeriod_DataBinding);
                container.Controls.Add(lblMaintenancePeriod);
                break;
            case "UseSituation":
                Label lblUseSituation = new Label();
                lblUseSituation.DataBinding += new EventHandler(lblUseSituation_DataBinding);
                container.Controls.Add(lblUseSituation);
                break;
            case "StartUsingDate":
                Label lblStartUsingDate = new Label();
                lblStartUsingDate.DataBinding += new EventHandler(lblStartUsingDate_DataBinding);
                container.Controls.Add(lblStartUsingDate);
                break;
            case "StartDate":
                Label lblStartDate = new Label();
                lblStartDate.DataBinding += new EventHandler(lblStartDate_DataBinding);
                container.Controls.Add(lblStartDate);
                break;
            case "EndDate":
                Label lblEndDate = new Label();
                lblEndDate.DataBinding += new EventHandler(lblEndDate_DataBinding);
                container.Controls.Add(lblEndDate);
                break;
            case "TransferDate":
                Label lblTransferDate = new Label();
                lblTransferDate.DataBinding += new EventHandler(lblTransferDate_DataBinding);
                container.Controls.Add(lblTransferDate);
                break;
            case "DepartmentTransfer":
                Label lblDepartmentTransfer = new Label();
                lblDepartmentTransfer.DataBinding += new EventHandler(lblDepartmentTransfer_DataBinding);
                container.Controls.Add(lblDepartmentTransfer);
                break;
            case "StorageLocationTransfer":
                Label lblStorageLocationTransfer = new Label();
                lblStorageLocationTransfer.DataBinding += new EventHandler(lblStorageLocationTransfer_DataBinding);
                container.Controls.Add(lblStorageLocationTransfer);
                break;
            case "RegistrationType":
                Label lblRegistrationType = new Label();
                lblRegistrationType.DataBinding += new EventHandler(lblRegistrationType_DataBinding);
                container.Controls.Add(lblRegistrationType);
                break;
            case "WorkStatus":
                Label lblWorkStatus = new Label();
                lblWorkStatus.DataBinding += new EventHandler(lblWorkStatus_DataBinding);
                container.Controls.Add(lblWorkStatus);
                break;
            case "StepStatus":
                Label lblStepStatus = new Label();
                lblStepStatus.DataBinding += new EventHandler(lblStepStatus_DataBinding);
                container.Controls.Add(lblStepStatus);
                break;
            // Two controls added in this order: the encoded title label, then an image that shows
            // the new marker only for unread rows.
            case "NoticeTitle":
                // 标题
                Label lblNoticeTitle = new Label();
                lblNoticeTitle.DataBinding += new EventHandler(lblNoticeTitle_DataBinding);
                container.Controls.Add(lblNoticeTitle);
                // new图标
                Image imgNew = new Image();
                imgNew.DataBinding += new EventHandler(imgNew_DataBinding);
                container.Controls.Add(imgNew);
                break;
            case "MessageType":
                Label lblMessageType = new Label();
                lblMessageType.DataBinding += new EventHandler(lblMessageType_DataBinding);
                container.Controls.Add(lblMessageType);
                break;
            case "Sender":
                Label lblSender = new Label();
                lblSender.DataBinding += new EventHandler(lblSender_DataBinding);
                container.Controls.Add(lblSender);
                break;
            case "MessageContent":
                Label lblMessageContent = new Label();
                lblMessageContent.DataBinding += new EventHandler(lblMessageContent_DataBinding);
                container.Controls.Add(lblMessageContent);
                break;
            case "StepName":
                Label lblStepName = new Label();
                lblStepName.DataBinding += new EventHandler(lblStepName_DataBinding);
                container.Controls.Add(lblStepName);
                break;
            case "StartTime":
                Label lblStartTime = new Label();
                lblStartTime.DataBinding += new EventHandler(lblStartTime_DataBinding);
                container.Controls.Add(lblStartTime);
                break;
            case "EndTime":
                Label lblEndTime = new Label();
                lblEndTime.DataBinding += new EventHandler(lblEndTime_DataBinding);
                container.Controls.Add(lblEndTime);
                break;
            case "TimeConsuming":
                Label lblTimeConsuming = new Label();
                lblTimeConsuming.DataBinding += new EventHandler(lblTimeConsuming_DataBinding);
                container.Controls.Add(lblTimeConsuming);
                break;

            case "BeLent":
                Label lblBeLent = new Label();
                lblBeLent.DataBinding += new EventHandler(lblBeLent_DataBinding);
                container.Controls.Add(lblBeLent);
                break;

            case "ReturnTime":
                Label lblReturnTime = new Label();
                lblReturnTime.DataBinding += new EventHandler(lblReturnTime_DataBinding);
                container.Controls.Add(lblReturnTime);
                break;
            case "AccountStatus":
                Label lblAccountStatus = new Label();
                lblAccountStatus.DataBinding += new EventHandler(lblAccountStatus_DataBinding);
                container.Controls.Add(lblAccountStatus);
                break;
            case "TransactionDate":
                Label lblTransactionDate = new Label();
                lblTransactionDate.DataBinding += new EventHandler(lblTransactionDate_DataBinding);
                container.Controls.Add(lblTransactionDate);
                break;

            case "BusinessType":
                Label lblBusinessType = new Label();
                lblBusinessType.DataBinding += new EventHandler(lblBusinessType_DataBinding);
                container.Controls.Add(lblBusinessType);
                break;

            case "RevenueAmount":
                Label lblRevenueAmount = new Label();
                lblRevenueAmount.DataBinding += new EventHandler(lblRevenueAmount_DataBinding);
                container.Controls.Add(lblRevenueAmount);
                break;
            case "ExpenditureAmount":
                Label lblExpenditureAmount = new Label();
                lblExpenditureAmount.DataBinding += new EventHandler(lblExpenditureAmount_DataBinding);
                container.Controls.Add(lblExpenditureAmount);
                break;
            case "TransactionStatus":
                Label lblTransactionStatus = new Label();
                lblTransactionStatus.DataBinding += new EventHandler(lblTransactionStatus_DataBinding);
                container.Controls.Add(lblTransactionStatus);
                break;

            case "Balance":
                Label lblBalance = new Label();
                lblBalance.DataBinding += new EventHandler(lblBalance_DataBinding);
                container.Controls.Add(lblBalance);
                break;

            case "OtherSide":
                Label lblOtherSide = new Label();
                lblOtherSide.DataBinding += new EventHandler(lblOtherSide_DataBinding);
                container.Controls.Add(lblOtherSide);
                break;


            case "OriginalDocument":
                Label lblOriginalDocument = new Label();
                lblOriginalDocument.DataBinding += new EventHandler(lblOriginalDocument_DataBinding);
                container.Controls.Add(lblOriginalDocument);
                break;

            case "DeliveryDeadline":
                Label lblDeliveryDeadline = new Label();
                lblDeliveryDeadline.DataBinding += new EventHandler(lblDeliveryDeadline_DataBinding);
                container.Controls.Add(lblDeliveryDeadline);
                break;

            case "ReceivePaymentStatus":
                Label lblReceivePaymentStatus = new Label();
                lblReceivePaymentStatus.DataBinding += new EventHandler(lblReceivePaymentStatus_DataBinding);
                container.Controls.Add(lblReceivePaymentStatus);
                break;

            case  "DocumentType":
                Label lblDocumentType1 = new Label();
                lblDocumentType1.DataBinding += new EventHandler(lblDocumentType_DataBinding);
                container.Controls.Add(lblDocumentType1);
                break;

            case "BusinessDate":
                Label lblBusinessDate = new Label();
                lblBusinessDate.DataBinding += new EventHandler(lblBusinessDate_DataBinding);
                container.Controls.Add(lblBusinessDate);
                break;

            case "StartStopDate":
                Label lblStartStopDate = new Label();
                lblStartStopDate.DataBinding += new EventHandler(lblStartStopDate_DataBinding);
                container.Controls.Add(lblStartStopDate);
                break;

            case "StartStopTime":
                Label lblStartStopTime = new Label();
                lblStartStopTime.DataBinding += new EventHandler(lblStartStopTime_DataBinding);
                container.Controls.Add(lblStartStopTime);
                break;

            case "WorkingConditions":
                Label lblWorkingConditions = new Label();
                lblWorkingConditions.DataBinding += new EventHandler(lblWorkingConditions_DataBinding);
                container.Controls.Add(lblWorkingConditions);
                break;

            case "Birthday":
                Label lblBirthday = new Label();
                lblBirthday.DataBinding += new EventHandler(lblBirthday_DataBinding);
                container.Controls.Add(lblBirthday);
                break;

            case "Operator":
                Label lblOperator = new Label();
                lblOperator.DataBinding += new EventHandler(lblOperator_DataBinding);
                container.Controls.Add(lblOperator);
                break;
            case "MailTitle":
                Label lblMailTitle = new Label();
                lblMailTitle.DataBinding += new EventHandler(lblMailTitle_DataBinding);
                container.Controls.Add(lblMailTitle);
                break;
            case "MailSize":
                Label lblMailSize = new Label();
                lblMailSize.DataBinding += new EventHandler(lblMailSize_DataBinding);
                container.Controls.Add(lblMailSize);
                break;
            case "ProjectCycle":
                Label lblProjectCycle = new Label();
                lblProjectCycle.DataBinding += new EventHandler(lblProjectCycle_DataBinding);
                container.Controls.Add(lblProjectCycle);
                break;
            case "CompletionDegree":
                Label lblCompletionDegree = new Label();
                lblCompletionDegree.DataBinding += new EventHandler(lblCompletionDegree_DataBinding);
                container.Controls.Add(lblCompletionDegree);
                break;
            case "GName":
                Label lblGName = new Label();
                lblGName.DataBinding += new EventHandler(lblGName_DataBinding);
                container.Controls.Add(lblGName);
                break;
        }
    }

    /// <summary>
    /// Shows the new marker while IsRead is false and a blank placeholder otherwise. The try/catch
    /// makes this the one handler here that tolerates a missing or unparsable IsRead; any exception
    /// falls back to the blank image instead of failing the row.
    /// </summary>
    private void imgNew_DataBinding(object sender, EventArgs e)
    {
        Image img = (Image)sender;
        // The control was added directly to the cell, which is not itself a naming container, so
        // NamingContainer is the GridViewRow. Its DataItem holds the source record only while the
        // row is being bound.
        GridViewRow row = (GridViewRow)img.NamingContainer;
        try
        {
            // Boolean.Parse accepts True or False in any letter case. A DBNull value turns into an
            // empty string here, which throws and lands in the catch.
            bool bIsRead = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsRead").ToString());
            if (!bIsRead)
            {
                img.ImageUrl = "../Images/Desktop/new.gif";
            }
            else
            {
                img.ImageUrl = "../Images/Mail/null.png";
            }
        }
        catch
        {
            img.ImageUrl = "../Images/Mail/null.png";
        }
    }

    /// <summary>
    /// Shows the encoded GName followed by a bracketed, localized label for GType. EndUser, Staff,
    /// Customer and Contact map to message keys; any other GType leaves strType empty. For example,
    /// a row with GName "Sales" and GType "Other" renders as "Sales[]".
    /// </summary>
    private void lblGName_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblGName = (Label)sender;
        GridViewRow row = (GridViewRow)lblGName.NamingContainer;
        lblGName.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "GName").ToString());

        string strType = string.Empty;
        switch (DataBinder.Eval(row.DataItem, "GType").ToString())
        {
            case "EndUser":
                strType = oUIMsg.get(language, "common.administration.EndUser");
                break;
            case "Staff":
                strType = oUIMsg.get(language, "common.HR.Staff");
                break;
            case "Customer":
                strType = oUIMsg.get(language, "common.CRM.Customer");
                break; 
            case "Contact":
                strType = oUIMsg.get(language, "common.CRM.Contact");
                break;
            default:
                break;
        }

        lblGName.Text = lblGName.Text + "[" + strType + "]";

    }

    /// <summary>
    /// Parses CompletionDegree as an integer and appends a percent sign, so 75 shows as "75%". A
    /// value that is not a whole number, such as 75.5, makes int.Parse throw.
    /// </summary>
    private void lblCompletionDegree_DataBinding(object sender, EventArgs e)
    {
        Label lblCompletionDegree = (Label)sender;
        GridViewRow row = (GridViewRow)lblCompletionDegree.NamingContainer;
        int CompletionDegree = int.Parse(DataBinder.Eval(row.DataItem, "CompletionDegree").ToString());
        lblCompletionDegree.Text = CompletionDegree.ToString() + "%";
    }
    /// <summary>
    /// Renders the start date, a dash, then the end date, unless EndDate equals the SqlDateTime
    /// minimum, which is treated as an open end. In that case the text ends with the dash alone.
    /// </summary>
    private void lblProjectCycle_DataBinding(object sender, EventArgs e)
    {
        Label lblProjectCycle = (Label)sender;
        GridViewRow row = (GridViewRow)lblProjectCycle.NamingContainer;
        DateTime StartDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartDate").ToString());
        DateTime EndDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndDate").ToString());
        // In the yyyy/MM/dd custom format the slash is the culture's date separator, so the
        // rendered separator follows the current culture.
        lblProjectCycle.Text = StartDate.ToString("yyyy/MM/dd") + "-";
        if (EndDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
        {
            lblProjectCycle.Text += EndDate.ToString("yyyy/MM/dd");
        }
    }
    /// <summary>
    /// Shows the encoded title. IsImportant makes it bold and IsUrgent makes it MidnightBlue; the
    /// checks are independent, so a row with both flags gets both styles.
    /// </summary>
    private void lblMailTitle_DataBinding(object sender, EventArgs e)
    {
        Label lblMailTitle = (Label)sender;
        GridViewRow row = (GridViewRow)lblMailTitle.NamingContainer;
        lblMailTitle.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "MailTitle").ToString());
        bool bIsImportant = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsImportant").ToString());
        if (bIsImportant)
        {
            lblMailTitle.Font.Bold = true;
        }
        bool bIsUrgent = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsUrgent").ToString());
        if (bIsUrgent)
        {
            lblMailTitle.ForeColor = System.Drawing.Color.MidnightBlue;
        }
    }
    /// <summary>
    /// Parses MailSize as a long and displays whatever FileOperations.CountFileSize returns for it,
    /// always in gray.
    /// </summary>
    private void lblMailSize_DataBinding(object sender, EventArgs e)
    {
        Label lblMailSize = (Label)sender;
        GridViewRow row = (GridViewRow)lblMailSize.NamingContainer;

        long iSize = long.Parse(DataBinder.Eval(row.DataItem, "MailSize").ToString());
        lblMailSize.ForeColor = System.Drawing.Color.Gray;
        lblMailSize.Text = FileOperations.CountFileSize(iSize);

    }
    /// <summary>
    /// Combines EndUserName and ForeignName through Functions.GetComplexName with the NameMode
    /// flag, then assigns the result directly as the label text.
    /// </summary>
    private void lblOperator_DataBinding(object sender, EventArgs e)
    {
        Label lblOperator = (Label)sender;
        GridViewRow row = (GridViewRow)lblOperator.NamingContainer;
        string strName = DataBinder.Eval(row.DataItem, "EndUserName").ToString();
        string strForeignName = DataBinder.Eval(row.DataItem, "ForeignName").ToString();
        lblOperator.Text = Functions.GetComplexName(strName, strForeignName, NameMode);
    }

    /// <summary>
    /// Shows the date, or a dash when Birthday equals the SqlDateTime minimum, which serves as the
    /// no-birthday marker.
    /// </summary>
    private void lblBirthday_DataBinding(object sender, EventArgs e)
    {
        Label lblBirthday = (Label)sender;
        GridViewRow row = (GridViewRow)lblBirthday.NamingContainer;
        DateTime Birthday = DateTime.Parse(DataBinder.Eval(row.DataItem, "Birthday").ToString());
        if (Birthday != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
        {
            lblBirthday.Text = Birthday.ToString("yyyy/MM/dd");
        }
        else
        {
            lblBirthday.Text = "-";
        }
    }

    /// <summary>
    /// Maps 1 to the working text and 2 to the leave text; any other integer leaves the label
    /// empty.
    /// </summary>
    private void lblWorkingConditions_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblWorkingConditions = (Label)sender;
        GridViewRow row = (GridViewRow)lblWorkingConditions.NamingContainer;
        int WorkingConditions = int.Parse(DataBinder.Eval(row.DataItem, "WorkingConditions").ToString());
        if (WorkingConditions == 1)
        {
            lblWorkingConditions.Text = oUIMsg.get(language, "common.CRM.Working");
        }
        else if (WorkingConditions == 2)
        {
            lblWorkingConditions.Text = oUIMsg.get(language, "common.label.Leave");
        }
    }

    /// <summary>
    /// Formats StartTime and EndTime as dates only, joined by " - ", so the time of day is dropped.
    /// </summary>
    private void lblStartStopDate_DataBinding(object sender, EventArgs e)
    {
        Label lblStartStopDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblStartStopDate.NamingContainer;
        DateTime StartTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartTime").ToString());
        DateTime EndTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndTime").ToString());
        lblStartStopDate.Text = StartTime.ToString("yyyy/MM/dd") + " - " + EndTime.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Reads the same two columns as StartStopDate but uses DateTime.ToString(), which includes the
    /// time and follows the current culture.
    /// </summary>
    private void lblStartStopTime_DataBinding(object sender, EventArgs e)
    {
        Label lblStartStopTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblStartStopTime.NamingContainer;
        DateTime StartTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartTime").ToString());
        DateTime EndTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndTime").ToString());
        lblStartStopTime.Text = StartTime.ToString() + " - " + EndTime.ToString();
    }
    /// <summary>
    /// Shows BusinessDate as a date only, with no minimum-date check.
    /// </summary>
    private void lblBusinessDate_DataBinding(object sender, EventArgs e)
    {
        Label lblBusinessDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblBusinessDate.NamingContainer;
        DateTime BusinessDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "BusinessDate").ToString());
        lblBusinessDate.Text = BusinessDate.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Reads the FormType column and maps SAL, PAY, REC and SREC to localized names; any other code
    /// leaves the label empty. lblBusinessType_DataBinding applies the same mapping to the
    /// BusinessType column.
    /// </summary>
    private void lblDocumentType_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblDocument = (Label)sender;
        GridViewRow row = (GridViewRow)lblDocument.NamingContainer;
        string strDocumentType = DataBinder.Eval(row.DataItem, "FormType").ToString();
        switch (strDocumentType)
        {
            case "SAL":
                lblDocument.Text = oUIMsg.get(language, "common.HR.Salary");
                break;
            case "PAY":
                lblDocument.Text = oUIMsg.get(language, "common.CRM.Payment");
                break;
            case "REC":
                lblDocument.Text = oUIMsg.get(language, "common.CRM.Receipt");
                break;
            case "SREC":
                lblDocument.Text = oUIMsg.get(language, "common.CRM.SalesReceipt");
                break;

        }
    }

    /// <summary>
    /// When CompleteCollection is true, shows the localized receivables text in green; when false,
    /// shows a dash.
    /// </summary>
    private void lblReceivePaymentStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblReceivePaymentStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblReceivePaymentStatus.NamingContainer;
        bool bIsReceiptPayment = Boolean.Parse(DataBinder.Eval(row.DataItem, "CompleteCollection").ToString());
        if (bIsReceiptPayment)
        {
            lblReceivePaymentStatus.Text = oUIMsg.get(language, "common.CRM.GetReceivables");
            lblReceivePaymentStatus.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblReceivePaymentStatus.Text = "-";
        }
    }

    /// <summary>
    /// Shows DeliveryDeadline as a date only, with no minimum-date check, so the stored value
    /// always appears.
    /// </summary>
    private void lblDeliveryDeadline_DataBinding(object sender, EventArgs e)
    {
        Label lblDeliveryDeadline = (Label)sender;
        GridViewRow row = (GridViewRow)lblDeliveryDeadline.NamingContainer;
        DateTime DeliveryDeadline = DateTime.Parse(DataBinder.Eval(row.DataItem, "DeliveryDeadline").ToString());
        lblDeliveryDeadline.Text = DeliveryDeadline.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Maps the one-letter codes I, R, N and C to localized names. Anything else, including an
    /// empty value, shows a dash. 'I'.ToString() is simply the one-character string "I".
    /// </summary>
    private void lblOriginalDocument_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblOriginalDocument = (Label)sender;
        GridViewRow row = (GridViewRow)lblOriginalDocument.NamingContainer;
        string OriginalDocument = DataBinder.Eval(row.DataItem, "OriginalDocument").ToString();
        if (OriginalDocument == 'I'.ToString())
        {
            lblOriginalDocument.Text = oUIMsg.get(language, "common.CRM.Invoice");
        }
        else if (OriginalDocument == 'R'.ToString())
        {
            lblOriginalDocument.Text = oUIMsg.get(language, "common.CRM.Receipts");
        }
        else if (OriginalDocument == 'N'.ToString())
        {
            lblOriginalDocument.Text = oUIMsg.get(language, "common.CRM.NULL");
        }
        else if (OriginalDocument == 'C'.ToString())
        {
            lblOriginalDocument.Text = oUIMsg.get(language, "common.CRM.ChiefReceipt");
        }
        else
        {
            lblOriginalDocument.Text = "-";
        }

    }

    /// <summary>
    /// Shows the encoded OtherSide text, dimmed to light gray when BankStatementStatus is false.
    /// The amount, type, date and balance handlers below repeat this dimming, so every column of
    /// such a statement row appears grayed.
    /// </summary>
    private void lblOtherSide_DataBinding(object sender, EventArgs e)
    {
        Label lblOtherSide = (Label)sender;
        GridViewRow row = (GridViewRow)lblOtherSide.NamingContainer;
        lblOtherSide.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "OtherSide").ToString());
        bool bBankStatementStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!bBankStatementStatus)
        {
            lblOtherSide.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// Shows AccountAmount in its default string form, unformatted, with the same gray dimming for
    /// rows whose BankStatementStatus is false.
    /// </summary>
    private void lblBalance_DataBinding(object sender, EventArgs e)
    {
        Label lblBalance = (Label)sender;
        GridViewRow row = (GridViewRow)lblBalance.NamingContainer;
        lblBalance.Text = DataBinder.Eval(row.DataItem, "AccountAmount").ToString();
        bool bBankStatementStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!bBankStatementStatus)
        {
            lblBalance.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// BankStatementStatus true shows the localized normal text. False shows the revoked text in
    /// light gray, matching the dimming of the other statement columns.
    /// </summary>
    private void lblTransactionStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblTransactionStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblTransactionStatus.NamingContainer;
        bool bBankStatementStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (bBankStatementStatus)
        {
            lblTransactionStatus.Text = oUIMsg.get(language, "common.label.Normal");
        }
        else
        {
            lblTransactionStatus.Text = oUIMsg.get(language, "common.label.Revoked");
            lblTransactionStatus.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// The expenditure and revenue columns split one Amount column by BankStatementType. False puts
    /// the amount here and true puts it under revenue, leaving the other label empty. For example,
    /// type false with amount 200 shows 200 here and nothing in the revenue column.
    /// </summary>
    private void lblExpenditureAmount_DataBinding(object sender, EventArgs e)
    {

        Label lblExpenditureAmount = (Label)sender;
        GridViewRow row = (GridViewRow)lblExpenditureAmount.NamingContainer;
        bool BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementType").ToString());
        if (!BankStatementType)
        {
            lblExpenditureAmount.Text = DataBinder.Eval(row.DataItem, "Amount").ToString(); ;
        }
        // The local variable is reused for BankStatementStatus, which controls only the gray
        // dimming, not which column receives the amount.
        BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!BankStatementType)
        {
            lblExpenditureAmount.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// Mirror of the expenditure handler: BankStatementType true places Amount here, and false
    /// leaves this label empty.
    /// </summary>
    private void lblRevenueAmount_DataBinding(object sender, EventArgs e)
    {
        Label lblRevenueAmount = (Label)sender;
        GridViewRow row = (GridViewRow)lblRevenueAmount.NamingContainer;
        bool BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementType").ToString());
        if (BankStatementType)
        {
            lblRevenueAmount.Text = DataBinder.Eval(row.DataItem, "Amount").ToString();
        }
        BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!BankStatementType)
        {
            lblRevenueAmount.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// Maps PAY, REC, SAL and SREC from the BusinessType column to localized names, leaving other
    /// codes empty. It then dims the label when BankStatementStatus is false.
    /// </summary>
    private void lblBusinessType_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblBusinessType = (Label)sender;
        GridViewRow row = (GridViewRow)lblBusinessType.NamingContainer;
        string strBusinessType = DataBinder.Eval(row.DataItem, "BusinessType").ToString();
        if (strBusinessType == "PAY")
        {
            lblBusinessType.Text = oUIMsg.get(language, "common.CRM.Payment");
        }
        else if (strBusinessType == "REC")
        {
            lblBusinessType.Text = oUIMsg.get(language, "common.CRM.Receipt");
        }
        else if (strBusinessType == "SAL")
        {
            lblBusinessType.Text = oUIMsg.get(language, "common.HR.Salary");
        }
        else if (strBusinessType == "SREC")
        {
            lblBusinessType.Text = oUIMsg.get(language, "common.CRM.SalesReceipt");
        }
        bool BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!BankStatementType)
        {
            lblBusinessType.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// Shows CreateTime as the transaction date, with date and time in current-culture form. It is
    /// dimmed like the other statement columns.
    /// </summary>
    private void lblTransactionDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblTransactionDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblTransactionDate.NamingContainer;
        DateTime stt = DateTime.Parse(DataBinder.Eval(row.DataItem, "CreateTime").ToString());
        lblTransactionDate.Text = stt.ToString();
        // Despite its name, this variable holds BankStatementStatus, the flag that drives the
        // dimming.
        bool BankStatementType = bool.Parse(DataBinder.Eval(row.DataItem, "BankStatementStatus").ToString());
        if (!BankStatementType)
        {
            lblTransactionDate.ForeColor = System.Drawing.Color.LightGray;
        }
    }

    /// <summary>
    /// Maps status codes 1 to 10 to localized texts. Only 1 keeps the default colour; 2 to 10 turn
    /// red. Codes outside that range leave the label empty and uncoloured.
    /// </summary>
    private void lblAccountStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblAccountStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblAccountStatus.NamingContainer;
        int iAccountStatus = int.Parse(DataBinder.Eval(row.DataItem, "AccountStatus").ToString());
        switch (iAccountStatus)
        {
            case 1:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Normal");
                break;
            case 2:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Sleep");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 3:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Freeze");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 4:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.LossReport");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 5:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Lock");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 6:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.CancelAccount");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 7:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.FalseCancelAccount");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 8:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Pledged");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 9:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.Sequestration");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;
            case 10:
                lblAccountStatus.Text = oUIMsg.get(language, "common.label.LongSuspension");
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
                break;


        }
    }

    /// <summary>
    /// Shows a dash when ReturnTime equals the SqlDateTime minimum, otherwise the full date and
    /// time in current-culture form.
    /// </summary>
    private void lblReturnTime_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblReturnTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblReturnTime.NamingContainer;
        DateTime stt = DateTime.Parse(DataBinder.Eval(row.DataItem, "ReturnTime").ToString());

        if (stt == SqlDateTime.MinValue.Value)
        {
            lblReturnTime.Text = "-";
        }
        else
        {
            lblReturnTime.Text = stt.ToString();
        }
    }

    /// <summary>
    /// BeLent true shows the localized yes text; false shows the no text.
    /// </summary>
    private void lblBeLent_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblBeLent = (Label)sender;
        GridViewRow row = (GridViewRow)lblBeLent.NamingContainer;
        bool bBeLent = Boolean.Parse(DataBinder.Eval(row.DataItem, "BeLent").ToString());
        if (bBeLent)
        {
            lblBeLent.Text = oUIMsg.get(language, "common.label.Yes");
        }
        else
        {
            lblBeLent.Text = oUIMsg.get(language, "common.label.No");
        }
    }

    /// <summary>
    /// Preset rows get a lock icon with the system-reserved tooltip; other rows get an edit icon
    /// with the user-defined tooltip. Unlike lnkLockOrEdit_DataBinding, this is a plain image with
    /// no link.
    /// </summary>
    private void imgSystemPreset_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Image img = (Image)sender;
        GridViewRow row = (GridViewRow)img.NamingContainer;
        bool bSystemPreset = Boolean.Parse(DataBinder.Eval(row.DataItem, "SystemPreset").ToString());
        if (bSystemPreset)
        {
            img.ImageUrl = "../Images/Common/lock.png";
            img.ToolTip = oUIMsg.get(language, "common.administration.SystemReserved");
        }
        else
        {
            img.ImageUrl = "../Images/Common/edit.png";
            img.ToolTip = oUIMsg.get(language, "common.administration.UserDefined");
        }
    }

    /// <summary>
    /// Builds an elapsed-time text from StartTime and EndTime as days, hours and minutes, each
    /// followed by a singular or plural unit key. Only values above 1 use the plural key, so 0 and
    /// 1 both get the singular. A span of 2 days, 1 hour and 30 minutes appends the Days, Hour and
    /// Minutes texts in that order.
    /// </summary>
    private void lblTimeConsuming_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblTimeConsuming = (Label)sender;
        GridViewRow row = (GridViewRow)lblTimeConsuming.NamingContainer;
        DateTime dtStartTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartTime").ToString());
        DateTime dtEndTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndTime").ToString());
        if (dtStartTime != (DateTime)SqlDateTime.Null && dtEndTime != (DateTime)SqlDateTime.Null)
        {
            // Subtraction yields a TimeSpan. Days is the whole-day count, while Hours (0 to 23)
            // and Minutes (0 to 59) are components, not totals. Seconds are not shown.
            TimeSpan dtTimeConsuming = dtEndTime - dtStartTime;
            if (dtTimeConsuming.Days > 1)
            {
                // Text starts empty on a fresh label, so these appends build the string from
                // nothing. Only the days part has no leading space.
                lblTimeConsuming.Text += dtTimeConsuming.Days.ToString() + " " + oUIMsg.get(language, "common.workflow.Days");
            }
            else
            {
                lblTimeConsuming.Text += dtTimeConsuming.Days.ToString() + " " + oUIMsg.get(language, "common.workflow.Day");
            }

            if (dtTimeConsuming.Hours > 1)
            {
                lblTimeConsuming.Text += " " + dtTimeConsuming.Hours.ToString() + " " + oUIMsg.get(language, "common.workflow.Hours");
            }
            else
            {
                lblTimeConsuming.Text += " " + dtTimeConsuming.Hours.ToString() + " " + oUIMsg.get(language, "common.workflow.Hour");
            }
            if (dtTimeConsuming.Minutes > 1)
            {
                lblTimeConsuming.Text += " " + dtTimeConsuming.Minutes.ToString() + " " + oUIMsg.get(language, "common.workflow.Minutes");
            }
            else
            {
                lblTimeConsuming.Text += " " + dtTimeConsuming.Minutes.ToString() + " " + oUIMsg.get(language, "common.workflow.Minute");
            }
        }
        else
        {
            lblTimeConsuming.Text = "--";
        }
    }

    /// <summary>
    /// Non-empty end times are rendered with DateTime.ToString(), so date and time follow the
    /// current culture.
    /// </summary>
    private void lblEndTime_DataBinding(object sender, EventArgs e)
    {
        Label lblEndTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblEndTime.NamingContainer;
        DateTime dtEndTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndTime").ToString());
        if (dtEndTime == (DateTime)SqlDateTime.Null)
        {
            lblEndTime.Text = "--";
        }
        else
        {
            lblEndTime.Text = dtEndTime.ToString();
        }
    }
    /// <summary>
    /// Same rendering as lblEndTime_DataBinding, applied to the StartTime column.
    /// </summary>
    private void lblStartTime_DataBinding(object sender, EventArgs e)
    {
        Label lblStartTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblStartTime.NamingContainer;
        DateTime dtStartTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartTime").ToString());
        if (dtStartTime == (DateTime)SqlDateTime.Null)
        {
            lblStartTime.Text = "--";
        }
        else
        {
            lblStartTime.Text = dtStartTime.ToString();
        }
    }

    /// <summary>
    /// Prefixes the step name with its StepOrder and a dot, so order 3 and name Review give "3.
    /// Review". Only the name part is HTML-encoded.
    /// </summary>
    private void lblStepName_DataBinding(object sender, EventArgs e)
    {
        Label lblStepName = (Label)sender;
        GridViewRow row = (GridViewRow)lblStepName.NamingContainer;
        lblStepName.Text = DataBinder.Eval(row.DataItem, "StepOrder").ToString() + ". " + HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "StepName").ToString());
    }

    /// <summary>
    /// MessageType 1 shows the encoded content as it is. Types 2 to 9 prefix a localized alert
    /// heading and pass the encoded content through Functions.ReplaceKeywords with the language.
    /// Any other type leaves the label empty. Encoding runs before ReplaceKeywords, so text
    /// inserted by that call is not encoded here.
    /// </summary>
    private void lblMessageContent_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblMessageContent = (Label)sender;
        GridViewRow row = (GridViewRow)lblMessageContent.NamingContainer;
        int MessageType = int.Parse(DataBinder.Eval(row.DataItem, "MessageType").ToString());
        if (MessageType == 1)       // 消息交换
        {
            lblMessageContent.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "MessageContent").ToString());
        }
        else if (MessageType == 2)  // 021030 新邮件到达提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewEMailAlert") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 3)  // 021031 新待办事项提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewAffairAlert") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 4)  // 021090 今日日志行程提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewLogAlert") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 5)  // 130020 项目分配通知/确认
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewProjectAlert1") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 6)  // 130021 项目型号到期提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewProjectAlert2") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 7)  // 130030 业务分配通知/生成/取消生成/确认
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewWorkAlert1") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 8)  // 130031 业务开始期限到期提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewWorkAlert2") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
        else if (MessageType == 9)  // 130032 业务截至期限到期提醒
        {
            string MessageContent = DataBinder.Eval(row.DataItem, "MessageContent").ToString();
            lblMessageContent.Text = oUIMsg.get(language, "common.message.NewWorkAlert3") + Functions.ReplaceKeywords(HttpUtility.HtmlEncode(MessageContent), language);
        }
    }

    /// <summary>
    /// Type 1 messages show the encoded SenderName. Every other type shows a bold localized system
    /// label, matching the alert types that lblMessageContent_DataBinding prefixes.
    /// </summary>
    private void lblSender_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblSender = (Label)sender;
        GridViewRow row = (GridViewRow)lblSender.NamingContainer;
        int MessageType = int.Parse(DataBinder.Eval(row.DataItem, "MessageType").ToString());
        if (MessageType == 1)       // 消息交换
        {
            lblSender.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "SenderName").ToString());
        }
        else
        {
            lblSender.Text = oUIMsg.get(language, "common.label.System");
            lblSender.Font.Bold = true;
        }
    }

    /// <summary>
    /// Groups message types: 5 and 6 share the project reminder text, and 7 to 9 share the work
    /// reminder text. Unknown types leave the label empty.
    /// </summary>
    private void lblMessageType_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblMessageType = (Label)sender;
        GridViewRow row = (GridViewRow)lblMessageType.NamingContainer;
        int MessageType = int.Parse(DataBinder.Eval(row.DataItem, "MessageType").ToString());
        if (MessageType == 1)       // 消息交换
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.InformationExchange");
        }
        else if (MessageType == 2)  // 新邮件到达提醒
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.NewEMailAlert");
        }
        else if (MessageType == 3)  // 日程安排提醒
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.ScheduleReminder");
        }
        else if (MessageType == 4)  // 日志行程提醒
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.LogReminder");
        }
        else if (MessageType == 5 || MessageType == 6)  // 项目提醒项
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.ProjectReminder");
        }
        else if (MessageType == 7 || MessageType == 8 || MessageType == 9)  // 业务提醒项
        {
            lblMessageType.Text = oUIMsg.get(language, "common.affair.WorkReminder");
        }
    }
    /// <summary>
    /// Shows the encoded notice title, bold when IsImportant is true and red when IsSticky is true.
    /// Both flags must parse as booleans before any text is set.
    /// </summary>
    private void lblNoticeTitle_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblNoticeTitle = (Label)sender;
        GridViewRow row = (GridViewRow)lblNoticeTitle.NamingContainer;
        bool IsImportant = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsImportant").ToString());
        bool IsSticky = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsSticky").ToString());
        lblNoticeTitle.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "NoticeTitle").ToString());
        if (IsImportant)
        {
            lblNoticeTitle.Font.Bold = true;
        }
        if (IsSticky)
        {
            lblNoticeTitle.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Checks the codes in the order 2, 1, 3, 4, giving each its own text and colour. Any other
    /// value leaves the label empty with the default colour.
    /// </summary>
    private void lblStepStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblStepStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblStepStatus.NamingContainer;
        int StepStatus = int.Parse(DataBinder.Eval(row.DataItem, "StepStatus").ToString());
        if (StepStatus == 2)
        {
            lblStepStatus.Text = oUIMsg.get(language, "common.workflow.Completed");
            lblStepStatus.ForeColor = System.Drawing.Color.Green;
        }
        else if (StepStatus == 1)
        {
            lblStepStatus.Text = oUIMsg.get(language, "common.workflow.InProgress");
            lblStepStatus.ForeColor = System.Drawing.Color.Blue;
        }
        else if (StepStatus == 3)
        {
            lblStepStatus.Text = oUIMsg.get(language, "common.workflow.Pending");
            lblStepStatus.ForeColor = System.Drawing.Color.Red;
        }
        else if (StepStatus == 4)
        {
            lblStepStatus.Text = oUIMsg.get(language, "common.workflow.Return");
            lblStepStatus.ForeColor = System.Drawing.Color.Black;
        }
    }

    /// <summary>
    /// Here 0 means completed, 1 not started and 2 in progress. The numbering differs from
    /// StepStatus, where 2 means completed.
    /// </summary>
    private void lblWorkStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblWorkStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblWorkStatus.NamingContainer;
        int WorkStatus = int.Parse(DataBinder.Eval(row.DataItem, "WorkStatus").ToString());
        if (WorkStatus == 1)
        {
            lblWorkStatus.Text = oUIMsg.get(language, "common.workflow.NotStarted");
        }
        else if (WorkStatus == 0)
        {
            lblWorkStatus.Text = oUIMsg.get(language, "common.workflow.Completed");
        }
        else if (WorkStatus == 2)
        {
            lblWorkStatus.Text = oUIMsg.get(language, "common.workflow.InProgress");
        }
    }

    /// <summary>
    /// Codes 1, 2 and 3 map to receive, borrow and return; only return is shown in red.
    /// </summary>
    private void lblRegistrationType_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblRegistrationType = (Label)sender;
        GridViewRow row = (GridViewRow)lblRegistrationType.NamingContainer;
        int RegistrationType = int.Parse(DataBinder.Eval(row.DataItem, "RegistrationType").ToString());
        if (RegistrationType == 1)
        {
            lblRegistrationType.Text = oUIMsg.get(language, "common.administrative.Receive");
        }
        else if (RegistrationType == 2)
        {
            lblRegistrationType.Text = oUIMsg.get(language, "common.administrative.Borrow");
        }
        else if (RegistrationType == 3)
        {
            lblRegistrationType.Text = oUIMsg.get(language, "common.administrative.Return");
            lblRegistrationType.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Joins the two storage location columns with an arrow, so values A and B render as "A --&gt;
    /// B".
    /// </summary>
    private void lblStorageLocationTransfer_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblStorageLocationTransfer = (Label)sender;
        GridViewRow row = (GridViewRow)lblStorageLocationTransfer.NamingContainer;
        lblStorageLocationTransfer.Text = DataBinder.Eval(row.DataItem, "StorageLocation1").ToString()
                                         + " --> " + DataBinder.Eval(row.DataItem, "StorageLocation2").ToString();
    }

    /// <summary>
    /// Same arrow join as the storage location handler, applied to the old and new department
    /// names.
    /// </summary>
    private void lblDepartmentTransfer_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblDepartmentTransfer = (Label)sender;
        GridViewRow row = (GridViewRow)lblDepartmentTransfer.NamingContainer;
        lblDepartmentTransfer.Text = DataBinder.Eval(row.DataItem, "DepartmentName1").ToString()
                                     + " --> " + DataBinder.Eval(row.DataItem, "DepartmentName2").ToString();
    }

    /// <summary>
    /// Shows TransferDate as a date only.
    /// </summary>
    private void lblTransferDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblTransferDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblTransferDate.NamingContainer;
        DateTime TransferDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "TransferDate").ToString());
        lblTransferDate.Text = TransferDate.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Shows " - " with surrounding spaces in the empty case, otherwise the date-only EndDate.
    /// </summary>
    private void lblEndDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblEndDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblEndDate.NamingContainer;
        DateTime EndDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndDate").ToString());
        if (EndDate == (DateTime)SqlDateTime.Null)
        {
            lblEndDate.Text = " - ";
        }
        else
        {
            lblEndDate.Text = EndDate.ToString("yyyy/MM/dd");
        }
    }

    /// <summary>
    /// Same pattern as lblEndDate_DataBinding, applied to StartDate.
    /// </summary>
    private void lblStartDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblStartDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblStartDate.NamingContainer;
        DateTime StartDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartDate").ToString());
        if (StartDate == (DateTime)SqlDateTime.Null)
        {
            lblStartDate.Text = " - ";
        }
        else
        {
            lblStartDate.Text = StartDate.ToString("yyyy/MM/dd");
        }
    }

    /// <summary>
    /// Same pattern again, applied to StartUsingDate.
    /// </summary>
    private void lblStartUsingDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblStartUsingDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblStartUsingDate.NamingContainer;
        DateTime StartUsingDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "StartUsingDate").ToString());
        if (StartUsingDate == (DateTime)SqlDateTime.Null)
        {
            lblStartUsingDate.Text = " - ";
        }
        else
        {
            lblStartUsingDate.Text = StartUsingDate.ToString("yyyy/MM/dd");
        }
    }

    /// <summary>
    /// Code 1 shows in use in the default colour, 2 unused in gray and 3 no need to use in red. Any
    /// other value leaves the label empty.
    /// </summary>
    private void lblUseSituation_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblUseSituation = (Label)sender;
        GridViewRow row = (GridViewRow)lblUseSituation.NamingContainer;
        int UseSituation = int.Parse(DataBinder.Eval(row.DataItem, "UseSituation").ToString());
        if (UseSituation == 1)
        {
            lblUseSituation.Text = oUIMsg.get(language, "common.administrative.InUse");
        }
        else if (UseSituation == 2)
        {
            lblUseSituation.Text = oUIMsg.get(language, "common.administrative.Unused");
            lblUseSituation.ForeColor = System.Drawing.Color.Gray;
        }
        else if (UseSituation == 3)
        {
            lblUseSituation.Text = oUIMsg.get(language, "common.administrative.NoNeedToUse");
            lblUseSituation.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// StartTime goes in as the raw string from DataBinder.Eval, while EndTime is parsed first and
    /// appended after " - ". The two halves can therefore differ in format.
    /// </summary>
    private void lblMaintenancePeriod_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblMaintenancePeriod = (Label)sender;
        GridViewRow row = (GridViewRow)lblMaintenancePeriod.NamingContainer;

        lblMaintenancePeriod.Text = DataBinder.Eval(row.DataItem, "StartTime").ToString();
        DateTime EndTime = DateTime.Parse(DataBinder.Eval(row.DataItem, "EndTime").ToString());
        if (EndTime == (DateTime)SqlDateTime.Null)
        {
            lblMaintenancePeriod.Text += " - ";
        }
        else
        {
            lblMaintenancePeriod.Text += " - " + EndTime.ToString();
        }
    }

    /// <summary>
    /// Codes 1, 2 and 3 map to normal, out and maintenance; any other value leaves the label empty.
    /// </summary>
    private void lblVehicleStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblVehicleStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblVehicleStatus.NamingContainer;
        int VehicleStatus = int.Parse(DataBinder.Eval(row.DataItem, "VehicleStatus").ToString());
        if (VehicleStatus == 1)
        {
            lblVehicleStatus.Text = oUIMsg.get(language, "common.label.Normal");
        }
        else if (VehicleStatus == 2)
        {
            lblVehicleStatus.Text = oUIMsg.get(language, "common.administrative.Out");
        }
        else if (VehicleStatus == 3)
        {
            lblVehicleStatus.Text = oUIMsg.get(language, "common.administrative.Maintenance");
        }
    }

    /// <summary>
    /// Only codes 1 and 3 have texts. A status of 2, or any other value, leaves the label empty.
    /// </summary>
    private void lblMeetingRoomStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblMeetingRoomStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblMeetingRoomStatus.NamingContainer;
        int MeetingRoomStatus = int.Parse(DataBinder.Eval(row.DataItem, "MeetingRoomStatus").ToString());
        if (MeetingRoomStatus == 1)
        {
            lblMeetingRoomStatus.Text = oUIMsg.get(language, "common.label.Normal");
        }
        else if (MeetingRoomStatus == 3)
        {
            lblMeetingRoomStatus.Text = oUIMsg.get(language, "common.label.Forbid");
        }
    }
    /// <summary>
    /// Shows CreateTime, reformatted through a DateTime parse, only when the SalaryStatus column is
    /// true; otherwise the label stays empty.
    /// </summary>
    private void lblCreateTime_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblCreateTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblCreateTime.NamingContainer;
        bool Status = Boolean.Parse(DataBinder.Eval(row.DataItem, "SalaryStatus").ToString());
        if (Status)
        {
            lblCreateTime.Text = DateTime.Parse(DataBinder.Eval(row.DataItem, "CreateTime").ToString()).ToString();
        }
    }

    /// <summary>
    /// SalaryStatus true shows the created text; false shows the not-created text in red.
    /// </summary>
    private void lblSalaryStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblSalaryStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblSalaryStatus.NamingContainer;
        bool SalaryStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "SalaryStatus").ToString());
        if (SalaryStatus)
        {
            lblSalaryStatus.Text = oUIMsg.get(language, "common.label.HaveCreated");
        }
        else
        {
            lblSalaryStatus.Text = oUIMsg.get(language, "common.label.NotCreated");
            lblSalaryStatus.ForeColor = System.Drawing.Color.Red;
        }

    }

    /// <summary>
    /// Builds the message key from the ItemType value, so ItemType Bonus looks up common.HR.Bonus.
    /// ChargebackItems also turns the label red. The column is evaluated twice, once for the key
    /// and once for the colour test.
    /// </summary>
    private void lblItemType_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblItemType = (Label)sender;
        GridViewRow row = (GridViewRow)lblItemType.NamingContainer;
        lblItemType.Text = oUIMsg.get(language, "common.HR." + DataBinder.Eval(row.DataItem, "ItemType").ToString());
        if (DataBinder.Eval(row.DataItem, "ItemType").ToString() == "ChargebackItems")
        {
            lblItemType.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Shows nothing when EntryDate equals the SqlDateTime minimum, whereas the Birthday handler
    /// shows a dash in that case.
    /// </summary>
    private void lblEntryDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblEntryDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblEntryDate.NamingContainer;
        DateTime EntryDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "EntryDate").ToString());
        if (EntryDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
        {
            lblEntryDate.Text = EntryDate.ToString("yyyy/MM/dd");
        }
    }

    /// <summary>
    /// Code 1 shows normal and 2 shows leave; other values leave the label empty.
    /// </summary>
    private void lblEmployeeStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblEmployeeStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblEmployeeStatus.NamingContainer;
        int EmployeeStatus = int.Parse(DataBinder.Eval(row.DataItem, "EmployeeStatus").ToString());
        if (EmployeeStatus == 1)
        {
            lblEmployeeStatus.Text = oUIMsg.get(language, "common.label.Normal");
        }
        else if (EmployeeStatus == 2)
        {
            lblEmployeeStatus.Text = oUIMsg.get(language, "common.label.Leave");
        }
    }

    /// <summary>
    /// Code 1 shows male and 0 shows female; any other value leaves the label empty.
    /// </summary>
    private void lblGender_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblGender = (Label)sender;
        GridViewRow row = (GridViewRow)lblGender.NamingContainer;
        int Gender = int.Parse(DataBinder.Eval(row.DataItem, "Gender").ToString());
        if (Gender == 1)
        {
            lblGender.Text = oUIMsg.get(language, "common.label.Male");
        }
        else if (Gender == 0)
        {
            lblGender.Text = oUIMsg.get(language, "common.label.Female");
        }
    }

    /// <summary>
    /// AuditStatus true shows audited in green; false shows unaudited in red.
    /// </summary>
    private void lblAuditStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblAuditStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblAuditStatus.NamingContainer;
        bool AuditStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "AuditStatus").ToString());
        if (AuditStatus)
        {
            lblAuditStatus.Text = oUIMsg.get(language, "common.CRM.Audited");
            lblAuditStatus.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblAuditStatus.Text = oUIMsg.get(language, "common.CRM.Unaudited");
            lblAuditStatus.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// PaymentStatus true shows the paid text in green; false shows unpaid in red.
    /// </summary>
    private void lblPaymentStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblPaymentStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblPaymentStatus.NamingContainer;
        bool PaymentStatus = Boolean.Parse(DataBinder.Eval(row.DataItem, "PaymentStatus").ToString());
        if (PaymentStatus)
        {
            lblPaymentStatus.Text = oUIMsg.get(language, "common.HR.HasPaid");
            lblPaymentStatus.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblPaymentStatus.Text = oUIMsg.get(language, "common.HR.Unpaid");
            lblPaymentStatus.ForeColor = System.Drawing.Color.Red;
        }
    }
    /// <summary>
    /// Shows PaymentDate as a date only.
    /// </summary>
    private void lblPaymentDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblPaymentDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblPaymentDate.NamingContainer;
        DateTime PaymentDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "PaymentDate").ToString());
        lblPaymentDate.Text = PaymentDate.ToString("yyyy/MM/dd");
    }
    /// <summary>
    /// Shows ReceiptDate as a date only.
    /// </summary>
    private void lblReceiptDate_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblReceiptDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblReceiptDate.NamingContainer;
        DateTime ReceiptDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "ReceiptDate").ToString());
        lblReceiptDate.Text = ReceiptDate.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Shows AuditTime in its raw string form only when IsAudited is true. lblAudit_DataBinding
    /// applies the same gate to AuditName.
    /// </summary>
    private void lblAuditTime_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblAuditTime = (Label)sender;
        GridViewRow row = (GridViewRow)lblAuditTime.NamingContainer;
        bool IsAudited = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsAudited").ToString());
        if (IsAudited)
        {
            lblAuditTime.Text = DataBinder.Eval(row.DataItem, "AuditTime").ToString();
        }
    }

    private void lblAudit_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblAudit = (Label)sender;
        GridViewRow row = (GridViewRow)lblAudit.NamingContainer;
        bool IsAudited = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsAudited").ToString());
        if (IsAudited)
        {
            lblAudit.Text = DataBinder.Eval(row.DataItem, "AuditName").ToString();
        }
    }

    /// <summary>
    /// Same audited and unaudited texts and colours as lblAuditStatus_DataBinding, but driven by
    /// the IsAudited column.
    /// </summary>
    private void lblIsAudited_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        Label lblIsAudited = (Label)sender;
        GridViewRow row = (GridViewRow)lblIsAudited.NamingContainer;
        bool IsAudited = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsAudited").ToString());
        if (IsAudited)
        {
            lblIsAudited.Text = oUIMsg.get(language, "common.CRM.Audited");
            lblIsAudited.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
            lblIsAudited.Text = oUIMsg.get(language, "common.CRM.Unaudited");
            lblIsAudited.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Codes 1 to 6 map to coloured localized texts. Any other code shows the number itself, so 9
    /// shows "9".
    /// </summary>
    private void lblOrderStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblOrderStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblOrderStatus.NamingContainer;
        int OrderStatus = int.Parse(DataBinder.Eval(row.DataItem, "OrderStatus").ToString());
        if (OrderStatus == 1)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.workflow.Draft");
            lblOrderStatus.ForeColor = System.Drawing.Color.Gray;
        }
        else if (OrderStatus == 2)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.workflow.Final");
            lblOrderStatus.ForeColor = System.Drawing.Color.Blue;
        }
        else if (OrderStatus == 3)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.CRM.Audited");
            lblOrderStatus.ForeColor = System.Drawing.Color.Green;
        }
        else if (OrderStatus == 4)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.CRM.Shipped");
            lblOrderStatus.ForeColor = System.Drawing.Color.Red;
        }
        else if (OrderStatus == 5)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.CRM.GetReceivables");
            lblOrderStatus.ForeColor = System.Drawing.Color.Black;
        }
        else if (OrderStatus == 6)
        {
            lblOrderStatus.Text = oUIMsg.get(language, "common.CRM.HavePaid");
            lblOrderStatus.ForeColor = System.Drawing.Color.Black;
        }
        else
        {
            lblOrderStatus.Text = OrderStatus.ToString();
        }
    }

    /// <summary>
    /// Compares the SalesStatus text with "1" and "0", so a numeric column matches through its
    /// string form. Anything else, including an empty value, shows a dash.
    /// </summary>
    private void lblSalesStatus_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblSalesStatus = (Label)sender;
        GridViewRow row = (GridViewRow)lblSalesStatus.NamingContainer;
        if (DataBinder.Eval(row.DataItem, "SalesStatus").ToString() == 1.ToString())
        {
            lblSalesStatus.Text = oUIMsg.get(language, "common.CRM.SalesInProgress");
        }
        else if (DataBinder.Eval(row.DataItem, "SalesStatus").ToString() == 0.ToString())
        {
            lblSalesStatus.Text = oUIMsg.get(language, "common.CRM.StopSelling");
        }
        else
        {
            lblSalesStatus.Text = "-";
        }
    }

    /// <summary>
    /// Links to CustomAttrEdit.aspx with the row's ID, using the edit icon and tooltip.
    /// </summary>
    private void lnkCustomAttrEdit_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        HyperLink lnkCustomAttrEdit = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkCustomAttrEdit.NamingContainer;
        lnkCustomAttrEdit.NavigateUrl = "CustomAttrEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "ID").ToString();
        lnkCustomAttrEdit.ImageUrl = "../Images/Common/edit.png";
        lnkCustomAttrEdit.ToolTip = oUIMsg.get(language, "common.button.Edit");
    }

    /// <summary>
    /// IsEnable true shows the check icon with the enabled tooltip; false shows the stop icon with
    /// the not-enabled tooltip.
    /// </summary>
    private void imgEnable_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Image imgEnable = (Image)sender;
        GridViewRow row = (GridViewRow)imgEnable.NamingContainer;
        bool bEnable = Boolean.Parse(DataBinder.Eval(row.DataItem, "IsEnable").ToString());
        if (bEnable)
        {
            imgEnable.ImageUrl = "../Images/Common/check.png";
            imgEnable.ToolTip = oUIMsg.get(language, "common.label.Enabled");
        }
        else
        {
            imgEnable.ImageUrl = "../Images/Common/stop.png";
            imgEnable.ToolTip = oUIMsg.get(language, "common.label.NotEnabled");
        }
    }

    /// <summary>
    /// The link target combines CustomerID with the parameter field. CustomerID 15 and parameter 2
    /// give CustomerSupplierEdit.aspx?id=15&amp;type=2.
    /// </summary>
    private void lnkCustomerEdit_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        HyperLink lnkCustomerEdit = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkCustomerEdit.NamingContainer;
        lnkCustomerEdit.NavigateUrl = "CustomerSupplierEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "CustomerID").ToString() + "&type=" + parameter.ToString();
        lnkCustomerEdit.ImageUrl = "../Images/Common/edit.png";
        lnkCustomerEdit.ToolTip = oUIMsg.get(language, "common.button.Edit");
    }

    /// <summary>
    /// Uses yyyy-MM-dd, where the hyphens are literal, unlike the slash format elsewhere, whose
    /// separator follows the culture.
    /// </summary>
    private void lblCreateDate_DataBinding(object sender, EventArgs e)
    {

        Label lblCreateDate = (Label)sender;
        GridViewRow row = (GridViewRow)lblCreateDate.NamingContainer;
        DateTime CreateDate = DateTime.Parse(DataBinder.Eval(row.DataItem, "CreateTime").ToString());
        lblCreateDate.Text = CreateDate.ToString("yyyy-MM-dd");
    }

    /// <summary>
    /// DefaultValue true shows the check icon with its tooltip. False shows the blank placeholder
    /// with no tooltip.
    /// </summary>
    private void imgDefault_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Image imgDefault = (Image)sender;
        GridViewRow row = (GridViewRow)imgDefault.NamingContainer;
        bool bDefaultValue = Boolean.Parse(DataBinder.Eval(row.DataItem, "DefaultValue").ToString());
        if (bDefaultValue)
        {
            imgDefault.ImageUrl = "../Images/Common/check.png";
            imgDefault.ToolTip = oUIMsg.get(language, "common.label.DefaultValue");
        }
        else
        {
            imgDefault.ImageUrl = "../Images/Mail/null.png";
        }
    }

    /// <summary>
    /// Both branches link to the same edit page with the row ID. Only the icon and tooltip show
    /// whether the row is a system preset.
    /// </summary>
    private void lnkLockOrEdit_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        HyperLink lnkLockOrEdit = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkLockOrEdit.NamingContainer;
        bool bSystemPreset = Boolean.Parse(DataBinder.Eval(row.DataItem, "SystemPreset").ToString());
        if (bSystemPreset)
        {
            lnkLockOrEdit.ImageUrl = "../Images/Common/lock.png";
            lnkLockOrEdit.ToolTip = oUIMsg.get(language, "common.administration.SystemReserved");
            lnkLockOrEdit.NavigateUrl = "BasicInfoEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "ID").ToString();
        }
        else
        {
            lnkLockOrEdit.ImageUrl = "../Images/Common/edit.png";
            lnkLockOrEdit.ToolTip = oUIMsg.get(language, "common.button.Edit");
            lnkLockOrEdit.NavigateUrl = "BasicInfoEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "ID").ToString();
        }
    }

    /// <summary>
    /// Same as lnkLockOrEdit_DataBinding, but the link targets SubtypeEdit.aspx.
    /// </summary>
    private void lnkLockOrEdit2_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        HyperLink lnkLockOrEdit = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkLockOrEdit.NamingContainer;
        bool bSystemPreset = Boolean.Parse(DataBinder.Eval(row.DataItem, "SystemPreset").ToString());
        if (bSystemPreset)
        {
            lnkLockOrEdit.ImageUrl = "../Images/Common/lock.png";
            lnkLockOrEdit.ToolTip = oUIMsg.get(language, "common.administration.SystemReserved");
            lnkLockOrEdit.NavigateUrl = "SubtypeEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "ID").ToString();
        }
        else
        {
            lnkLockOrEdit.ImageUrl = "../Images/Common/edit.png";
            lnkLockOrEdit.ToolTip = oUIMsg.get(language, "common.button.Edit");
            lnkLockOrEdit.NavigateUrl = "SubtypeEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "ID").ToString();
        }
    }

    /// <summary>
    /// If IsClient and IsSupplier are both true, shows the customer and supplier texts joined by a
    /// slash. If only one is true, shows that role; if neither, leaves the label empty. The flags
    /// are re-read in each condition.
    /// </summary>
    private void lblIdentity_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Label lblIdentity = (Label)sender;
        GridViewRow row = (GridViewRow)lblIdentity.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsClient").ToString()) && Boolean.Parse(DataBinder.Eval(row.DataItem, "IsSupplier").ToString()))
        {
            lblIdentity.Text = oUIMsg.get(language, "common.CRM.Customer") + "/" + oUIMsg.get(language, "common.CRM.Supplier");
        }
        else if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsClient").ToString()))
        {
            lblIdentity.Text = oUIMsg.get(language, "common.CRM.Customer");
        }
        else if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsSupplier").ToString()))
        {
            lblIdentity.Text = oUIMsg.get(language, "common.CRM.Supplier");
        }
    }

    private void chkItem_DataBinding(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)sender;
        GridViewRow row = (GridViewRow)chk.NamingContainer;
    }

    private void chkMessageItem_DataBinding(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)sender;
        GridViewRow row = (GridViewRow)chk.NamingContainer;
    }

    /// <summary>
    /// Urgent rows get the urgent image sized to 16 by 16 with a tooltip. Other rows get the blank
    /// placeholder with no size or tooltip set.
    /// </summary>
    private void imgUrgent_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Image img = (Image)sender;
        GridViewRow row = (GridViewRow)img.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsUrgent").ToString()))
        {
            img.ImageUrl = "../Images/Mail/urgent.gif";
            img.Height = 16;
            img.Width = 16;
            img.ToolTip = oUIMsg.get(language, "common.button.Urgent");
        }
        else
        {
            img.ImageUrl = "../Images/Mail/null.png";
        }
    }

    /// <summary>
    /// Shows "!" for important rows and an empty string otherwise. The header column uses the same
    /// symbol.
    /// </summary>
    private void lblIsImportant_DataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsImportant").ToString()))
        {
            lbl.Text = "!";
        }
        else
        {
            lbl.Text = string.Empty;
        }
    }

    /// <summary>
    /// IsRead true shows the open envelope with the read tooltip; false shows the unopened envelope
    /// with the unread tooltip.
    /// </summary>
    private void imgMailIsRead_DataBinding(object sender, EventArgs e)
    {
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        Image img = (Image)sender;
        GridViewRow row = (GridViewRow)img.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "IsRead").ToString()))
        {
            img.ImageUrl = "../Images/Mail/mail_open.png";
            img.ToolTip = oUIMsg.get(language, "common.mail.HaveRead");
        }
        else
        {
            img.ImageUrl = "../Images/Mail/mail_unopen.png";
            img.ToolTip = oUIMsg.get(language, "common.mail.Unread");
        }
    }

    /// <summary>
    /// App-relative link into the shared public files folder, opening in a new window. HyperLink
    /// resolves the leading ~ when it renders.
    /// </summary>
    private void lnkFiledown2_DataBinding(object sender, EventArgs e)
    {
        HyperLink lnkFiledown = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkFiledown.NamingContainer;
        lnkFiledown.NavigateUrl = "~/UserData/public/files/" + DataBinder.Eval(row.DataItem, "FileName").ToString();
        lnkFiledown.Target = "_blank";
    }

    /// <summary>
    /// No NavigateUrl is set on this link. It carries the delete CSS class and the row's FileName
    /// as its HTML id attribute.
    /// </summary>
    private void lnkDelete_DataBinding(object sender, EventArgs e)
    {
        HyperLink lnkDelete = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkDelete.NamingContainer;
        lnkDelete.CssClass = "delete";
        lnkDelete.Attributes.Add("id", DataBinder.Eval(row.DataItem, "FileName").ToString());
    }

    /// <summary>
    /// Builds ~/UserData/{UserID}/files/{FileName}, so UserID 7 and report.pdf give
    /// ~/UserData/7/files/report.pdf, opening in a new window.
    /// </summary>
    private void lnkFiledown_DataBinding(object sender, EventArgs e)
    {
        HyperLink lnkFiledown = (HyperLink)sender;
        GridViewRow row = (GridViewRow)lnkFiledown.NamingContainer;
        lnkFiledown.NavigateUrl = "~/UserData/" + DataBinder.Eval(row.DataItem, "UserID").ToString() + "/files/" + DataBinder.Eval(row.DataItem, "FileName").ToString();
        lnkFiledown.Target = "_blank";
    }

    /// <summary>
    /// Edit link from FormID, relative to the current page's folder.
    /// </summary>
    private void imageDataBinding1(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "FormEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "FormID").ToString();
    }

    /// <summary>
    /// Designer link one folder up, carrying FormContentID and the language field, and opening in a
    /// new window.
    /// </summary>
    private void imageDataBinding2(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "../FormDesignerPage.aspx?id=" + DataBinder.Eval(row.DataItem, "FormContentID").ToString() + "&lang=" + language;
        hlnk.Target = "_blank";
    }

    /// <summary>
    /// Edit link from WorkFlowID, relative to the current page's folder.
    /// </summary>
    private void imageDataBinding4(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "WorkFlowEdit.aspx?id=" + DataBinder.Eval(row.DataItem, "WorkFlowID").ToString();
    }

    /// <summary>
    /// Flow designer link one folder up, carrying WorkFlowID and lang; used by both FlowActionImage
    /// and FlowActionImage2.
    /// </summary>
    private void imageDataBinding5(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "../FlowDesignerPage.aspx?id=" + DataBinder.Eval(row.DataItem, "WorkFlowID").ToString() + "&lang=" + language;
        hlnk.Target = "_blank";
    }
    /// <summary>
    /// Edit link to WorkgroupAdd.aspx with the WorkgroupID column as the id value.
    /// </summary>
    private void imageDataBinding6(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "WorkgroupAdd.aspx?id=" + DataBinder.Eval(row.DataItem, "WorkgroupID").ToString();
    }

    /// <summary>
    /// Link to WorkEdit.aspx passing WorkFlowID as the workflowid query value.
    /// </summary>
    private void imageDataBinding7(object sender, EventArgs e)
    {
        HyperLink hlnk = (HyperLink)sender;
        GridViewRow row = (GridViewRow)hlnk.NamingContainer;
        hlnk.NavigateUrl = "WorkEdit.aspx?workflowid=" + DataBinder.Eval(row.DataItem, "WorkFlowID").ToString();
    }

    /// <summary>
    /// Joins the values of the two configured columns with one space, so values Alpha and Beta give
    /// "Alpha Beta".
    /// </summary>
    private void LabelDataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        lbl.Text = DataBinder.Eval(row.DataItem, colstr1).ToString() + " " + DataBinder.Eval(row.DataItem, colstr2).ToString();
    }

    /// <summary>
    /// Groups with SystemPreset true show the localized ungrouped text instead of their stored
    /// name. Other groups show the encoded FormGroupName.
    /// </summary>
    private void lblFormGroupName_DataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "SystemPreset").ToString()))
        {
            UIMessageManager oUIMsg = UIMessageManager.getInstance();
            lbl.Text = oUIMsg.get(language, "common.workflow.Ungrouped");
        }
        else
        {
            lbl.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "FormGroupName").ToString());
        }
    }

    /// <summary>
    /// Same rule as the form group handler, applied to the WorkFlowGroupName column.
    /// </summary>
    private void lblWorkFlowGroupName_DataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        if (Boolean.Parse(DataBinder.Eval(row.DataItem, "SystemPreset").ToString()))
        {
            UIMessageManager oUIMsg = UIMessageManager.getInstance();
            lbl.Text = oUIMsg.get(language, "common.workflow.Ungrouped");
        }
        else
        {
            lbl.Text = HttpUtility.HtmlEncode(DataBinder.Eval(row.DataItem, "WorkFlowGroupName").ToString());
        }
    }

    /// <summary>
    /// WorkFlowType 1 shows fixed flow and 2 shows free flow; any other value is shown as its raw
    /// string.
    /// </summary>
    private void lblType_DataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        if (DataBinder.Eval(row.DataItem, "WorkFlowType").ToString() == 1.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.FixedFlow");
        }
        else if (DataBinder.Eval(row.DataItem, "WorkFlowType").ToString() == 2.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.FreeFlow");
        }
        else
        {
            lbl.Text = DataBinder.Eval(row.DataItem, "WorkFlowType").ToString();
        }
    }

    /// <summary>
    /// Compares the WorkgroupType text with "1" and "2" for the system and user group texts; any
    /// other value is shown raw.
    /// </summary>
    private void lblWorkgroupType_DataBinding(object sender, EventArgs e)
    {

        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        if (DataBinder.Eval(row.DataItem, "WorkgroupType").ToString() == "1")
        {
            lbl.Text = oUIMsg.get(language, "common.mail.SystemGroup");
        }
        else if (DataBinder.Eval(row.DataItem, "WorkgroupType").ToString() == "2")
        {
            lbl.Text = oUIMsg.get(language, "common.mail.UserGroup");
        }
        else
        {
            lbl.Text = DataBinder.Eval(row.DataItem, "WorkgroupType").ToString();
        }
    }

    /// <summary>
    /// FormStatus 1 shows draft in gray and 2 shows final in the default colour; anything else
    /// shows the raw value.
    /// </summary>
    private void lblStatusDataBinding(object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        if (DataBinder.Eval(row.DataItem, "FormStatus").ToString() == 1.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.Draft");
            lbl.ForeColor = System.Drawing.Color.Gray;
        }
        else if (DataBinder.Eval(row.DataItem, "FormStatus").ToString() == 2.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.Final");
        }
        else
        {
            lbl.Text = DataBinder.Eval(row.DataItem, "FormStatus").ToString();
        }
    }

    /// <summary>
    /// Same mapping and colours as lblStatusDataBinding, applied to the WorkFlowStatus column.
    /// </summary>
    private void lblFlowStatus_DataBinding(object sender, EventArgs e)
    {

        Label lbl = (Label)sender;
        GridViewRow row = (GridViewRow)lbl.NamingContainer;
        UIMessageManager oUIMsg = UIMessageManager.getInstance();
        if (DataBinder.Eval(row.DataItem, "WorkFlowStatus").ToString() == 1.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.Draft");
            lbl.ForeColor = System.Drawing.Color.Gray;
        }
        else if (DataBinder.Eval(row.DataItem, "WorkFlowStatus").ToString() == 2.ToString())
        {
            lbl.Text = oUIMsg.get(language, "common.workflow.Final");
        }
        else
        {
            lbl.Text = DataBinder.Eval(row.DataItem, "WorkFlowStatus").ToString();
        }
    }
}
