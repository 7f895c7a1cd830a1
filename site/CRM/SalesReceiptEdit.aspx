<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesReceiptEdit.aspx.cs" Inherits="CRM_SalesReceiptEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <h2><asp:Label ID="lblReceiptTitle" runat="server"></asp:Label> <asp:Label ID="lblOrderStatus" runat="server"></asp:Label></h2>
        <asp:HiddenField ID="hidSalesOrderID" runat="server" />
        <asp:HiddenField ID="hidSalesReceiptID" runat="server" />
        <asp:HiddenField ID="hidBankStatementID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <table>
            <tr><td><asp:Label ID="lblSalesOrderNo" runat="server"></asp:Label></td><td><asp:Label ID="lblSalesOrderNoValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblClientCompany" runat="server"></asp:Label></td><td><asp:Label ID="lblClientCompanyValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblSalesCompany" runat="server"></asp:Label></td><td><asp:Label ID="lblSalesCompanyValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblSalesman" runat="server"></asp:Label></td><td><asp:Label ID="lblSalesmanValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblSaleDate" runat="server"></asp:Label></td><td><asp:Label ID="lblSaleDateValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblDeliveryTime" runat="server"></asp:Label></td><td><asp:Label ID="lblDeliveryTimeValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblPayerName" runat="server"></asp:Label></td><td><asp:Label ID="lblPayerNameValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblInvoiceType" runat="server"></asp:Label></td><td><asp:Label ID="lblInvoiceTypeValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblCurrency" runat="server"></asp:Label></td><td><asp:Label ID="lblCurrencyValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblTotalTradeReceivables" runat="server"></asp:Label></td><td><asp:Label ID="lblTotalTradeReceivablesValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblReceived" runat="server"></asp:Label></td><td><asp:Label ID="lblReceivedValue" runat="server"></asp:Label></td></tr>
            <tr><td><asp:Label ID="lblNotReceived" runat="server"></asp:Label></td><td><asp:Label ID="lblNotReceivedValue" runat="server"></asp:Label></td></tr>
        </table>
        <table>
            <tr>
                <td><asp:Label ID="lblReceiptDate" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtReceiptDate" runat="server"></asp:TextBox>
                    <asp:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtReceiptDate"></asp:CalendarExtender>
                    <asp:CustomValidator ID="valxReceiptDate" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isMonthSettlement"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblAbstract" runat="server"></asp:Label></td>
                <td><asp:ComboBox ID="comboAbstract" runat="server"></asp:ComboBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblIncomeCategory" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropIncomeCategory" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropIncomeCategory_SelectedIndexChanged"></asp:DropDownList>
                    <asp:Label ID="lblIncomeSubcategory" runat="server"></asp:Label>
                    <asp:DropDownList ID="dropIncomeSubcategory" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblAmount" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtAmount" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrAmount" runat="server" ControlToValidate="txtAmount" Display="Dynamic" CssClass="redtext" ValidationGroup="v1"></asp:RequiredFieldValidator>
                    <asp:CustomValidator ID="valxAmount" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isNumber"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblAccountReceivable" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropAccountReceivable" runat="server"></asp:DropDownList>
                    <asp:CustomValidator ID="valxAccountReceivable" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isAccountReceivableFind"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblOtherBankAccount" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropOtherBankAccount" runat="server"></asp:DropDownList>
                    <asp:CustomValidator ID="valxOtherBankAccount" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="v1" OnServerValidate="isOtherBankAccountFind"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblOriginalDocument" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropOriginalDocument" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox></td>
            </tr>
        </table>
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" CssClass="regular" ValidationGroup="v1" OnClick="btnSave_Click" />
            <asp:Button ID="btnSaveAsFinal" runat="server" CssClass="regular" ValidationGroup="v1" OnClick="btnSaveAsFinal_Click" />
            <asp:Button ID="btnRestoreToDraft" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnRestoreToDraft_Click" />
            <asp:Button ID="btnAudit" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAudit_Click" />
            <asp:Button ID="btnAntiaudit" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAntiaudit_Click" />
            <asp:Button ID="btnReceiving" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReceiving_Click" />
            <asp:Button ID="btnAntireceiving" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAntireceiving_Click" />
            <input type="button" id="btnDelete" runat="server" class="delete regular" />
            <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
            <asp:Button ID="btnClose" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnClose_Click" />
        </div>
    </div>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
