<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesOrderEdit.aspx.cs" Inherits="CRM_SalesOrderEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <h2><asp:Label ID="lblSalesOrderEditTitle" runat="server"></asp:Label> <asp:Label ID="lblOrderStatus" runat="server"></asp:Label></h2>
        <asp:HiddenField ID="hidSalesOrderID" runat="server" />
        <asp:HiddenField ID="hidOrderStatus" runat="server" />
        <asp:HiddenField ID="hidClientCompanyID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <table>
            <tr>
                <td><asp:Label ID="lblSalesOrderNo" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtSalesOrderNo" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrSalesOrderNo" runat="server" ControlToValidate="txtSalesOrderNo" Display="Dynamic" CssClass="redtext" ValidationGroup="v1"></asp:RequiredFieldValidator></td>
                <td><asp:Label ID="lblClientCompany" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtClientCompany" runat="server"></asp:TextBox>
                    <a id="lnkSelect" runat="server" href="#"><asp:Label ID="lblSelect" runat="server"></asp:Label></a>
                    <asp:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="lnkSelect" PopupControlID="pnlCustomerList" OkControlID="btnOK" OnOkScript="onOK()"></asp:ModalPopupExtender>
                    <asp:CustomValidator ID="valxClientCompany" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isClientCompanyEnter"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblContact" runat="server"></asp:Label></td>
                <td><asp:ComboBox ID="comboContact" runat="server"></asp:ComboBox></td>
                <td><asp:Label ID="lblTel" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtTel" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblDeliveryAddress" runat="server"></asp:Label></td>
                <td colspan="3"><asp:TextBox ID="txtDeliveryAddress" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblPayerName" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtPayerName" runat="server"></asp:TextBox></td>
                <td><asp:Label ID="lblInvoiceType" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropInvoiceType" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblSalesCompany" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropSalesCompany" runat="server"></asp:DropDownList></td>
                <td><asp:Label ID="lblSalesman" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropSalesman" runat="server"></asp:DropDownList>
                    <asp:CustomValidator ID="valxSalesman" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isSalesmanSelected"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblSaleDate" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtSaleDate" runat="server"></asp:TextBox>
                    <asp:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtSaleDate"></asp:CalendarExtender></td>
                <td><asp:Label ID="lblDeliveryDeadline" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtDeliveryDeadline" runat="server"></asp:TextBox>
                    <asp:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDeliveryDeadline"></asp:CalendarExtender></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCurrency" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropCurrency" runat="server"></asp:DropDownList></td>
                <td><asp:Label ID="lblPaidAmount" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtPaidAmount" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrPaidAmount" runat="server" ControlToValidate="txtPaidAmount" Display="Dynamic" CssClass="redtext" ValidationGroup="v1"></asp:RequiredFieldValidator>
                    <asp:CustomValidator ID="valxPaidAmount" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isNumber"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                <td colspan="3"><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox></td>
            </tr>
            <tr>
                <td colspan="4">
                <asp:Label ID="lblCustom1" runat="server"></asp:Label> <asp:TextBox ID="txtCustom1" runat="server"></asp:TextBox>
                <asp:Label ID="lblCustom2" runat="server"></asp:Label> <asp:TextBox ID="txtCustom2" runat="server"></asp:TextBox>
                <asp:Label ID="lblCustom3" runat="server"></asp:Label> <asp:TextBox ID="txtCustom3" runat="server"></asp:TextBox>
                <asp:Label ID="lblCustom4" runat="server"></asp:Label> <asp:TextBox ID="txtCustom4" runat="server"></asp:TextBox>
                <asp:Label ID="lblCustom5" runat="server"></asp:Label> <asp:TextBox ID="txtCustom5" runat="server"></asp:TextBox>
                <asp:Label ID="lblCustom6" runat="server"></asp:Label> <asp:TextBox ID="txtCustom6" runat="server"></asp:TextBox>
                </td>
            </tr>
        </table>
        <p>
            <asp:Label ID="lblPreparedBy" runat="server"></asp:Label> <asp:Label ID="lblPreparedByValue" runat="server"></asp:Label>
            <asp:Label ID="lblAudit" runat="server"></asp:Label> <asp:Label ID="lblAuditValue" runat="server"></asp:Label>
            <asp:Label ID="lblShipper" runat="server"></asp:Label> <asp:Label ID="lblShipperValue" runat="server"></asp:Label>
            <asp:Label ID="lblReceivedAmount" runat="server"></asp:Label> <asp:Label ID="lblReceivedAmountValue" runat="server"></asp:Label>
        </p>
        <h3><asp:Label ID="lblSalesItemList" runat="server"></asp:Label></h3>
        <asp:GridView ID="gridviewContent" runat="server" AutoGenerateColumns="false" Width="100%" OnRowDataBound="gridviewContent_RowDataBound"></asp:GridView>
        <div id="divTotal" runat="server">
            <asp:Label ID="lblQuantity" runat="server"></asp:Label> <asp:TextBox ID="txtQuantity" runat="server"></asp:TextBox>
            <asp:Label ID="lblAmount" runat="server"></asp:Label> <asp:TextBox ID="txtAmount" runat="server"></asp:TextBox>
        </div>
        <h3><asp:Label ID="lblDeliveryRecord" runat="server"></asp:Label></h3>
        <asp:GridView ID="gridviewDelivery" runat="server" AutoGenerateColumns="false" Width="100%" OnRowDataBound="gridviewDelivery_RowDataBound"></asp:GridView>
        <h3><asp:Label ID="lblReceivingRecord" runat="server"></asp:Label></h3>
        <asp:GridView ID="gridviewReceipt" runat="server" AutoGenerateColumns="false" Width="100%" OnRowDataBound="gridviewReceipt_RowDataBound"></asp:GridView>
        <asp:CustomValidator ID="valxOrderStatus" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isDraft"></asp:CustomValidator>
        <asp:CustomValidator ID="valxOrderStatus2" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v3" OnServerValidate="isDraft"></asp:CustomValidator>
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" CssClass="regular" ValidationGroup="v1" OnClick="btnSave_Click" />
            <asp:Button ID="btnAddSaleItems" runat="server" CssClass="regular" ValidationGroup="v3" OnClick="btnAddSaleItems_Click" />
            <asp:Button ID="btnSetFinal" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnSetFinal_Click" />
            <asp:Button ID="btnRestoreDraft" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnRestoreDraft_Click" />
            <asp:Button ID="btnAudit" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAudit_Click" />
            <asp:Button ID="btnAntiaudit" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAntiaudit_Click" />
            <asp:Button ID="btnDelivery" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnDelivery_Click" />
            <asp:Button ID="btnCreateReceipt" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnCreateReceipt_Click" />
            <input type="button" id="btnDelete" runat="server" class="delete regular" />
            <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" style="display:none" OnClick="btnDeleteTrue_Click" />
            <asp:Button ID="btnClose" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnClose_Click" />
        </div>
    </div>
    <asp:Panel ID="pnlCustomerList" runat="server">
        <asp:Label ID="lblSearch" runat="server"></asp:Label> - <asp:Label ID="lblCustomerList" runat="server"></asp:Label><br />
        <asp:Label ID="lblKeywords" runat="server"></asp:Label>
        <asp:TextBox ID="txtKeywords" runat="server"></asp:TextBox>
        <asp:Button ID="btnSearch" runat="server" ValidationGroup="v2" OnClick="btnSearch_Click" />
        <asp:GridView ID="gridviewCustomer" runat="server" AutoGenerateColumns="false" Width="100%" OnRowDataBound="gridviewCustomer_RowDataBound"></asp:GridView>
        <asp:Label ID="lblCustomerNotFound" runat="server"></asp:Label>
        <asp:Button ID="btnOK" runat="server" CausesValidation="false" />
    </asp:Panel>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
