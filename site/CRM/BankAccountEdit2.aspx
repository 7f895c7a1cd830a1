<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankAccountEdit2.aspx.cs" Inherits="CRM_BankAccountEdit2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h2>
            <asp:Label ID="lblBankAccountEditTitle" runat="server"></asp:Label>
            <asp:HiddenField ID="hidBankAccountID" runat="server" />
            <asp:HiddenField ID="hidParentID" runat="server" />
            <asp:HiddenField ID="hidTitle" runat="server" />
            <asp:HiddenField ID="hidMessage" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
        </h2>
        <table>
            <tr>
                <td><asp:Label ID="lblAccountNumber" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtAccountNumber" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrAccountNumber" runat="server" ControlToValidate="txtAccountNumber" Display="Dynamic"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblDepositBank" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtDepositBank" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrDepositBank" runat="server" ControlToValidate="txtDepositBank" Display="Dynamic"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCustomerName" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtCustomerName" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrCustomerName" runat="server" ControlToValidate="txtCustomerName" Display="Dynamic"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCurrency" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropCurrency" runat="server"></asp:DropDownList>
                    <asp:CustomValidator ID="valxCurrency" runat="server" Display="Dynamic" OnServerValidate="IsCurrencyFound"></asp:CustomValidator></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:CheckBox ID="chkCorporateAccount" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox>
                    <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" Display="Dynamic" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td>
            </tr>
        </table>
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
            <input id="btnDelete" type="button" value="" class="delete regular" runat="server" />
            <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
            <asp:Button ID="btnReturn" runat="server" CausesValidation="false" OnClick="btnReturn_Click" />
        </div>
    </div>
    </form>
</body>
</html>
