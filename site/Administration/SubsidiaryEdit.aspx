<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubsidiaryEdit.aspx.cs" Inherits="Administration_SubsidiaryEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <h2><asp:Label ID="lblCompanyTitle" runat="server"></asp:Label></h2>
            <asp:HiddenField ID="hidCompanyID" runat="server" />
            <asp:HiddenField ID="hidAddressID" runat="server" />
            <asp:HiddenField ID="hidTitle" runat="server" />
            <asp:HiddenField ID="hidMessage" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
            <table>
                <tr><td><asp:Label ID="lblCompanyName" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCompanyName" runat="server" MaxLength="250"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrCompanyName" runat="server" Display="Dynamic" ControlToValidate="txtCompanyName" CssClass="redtext"></asp:RequiredFieldValidator></td></tr>
                <tr><td><asp:Label ID="lblCompanyForeignName" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCompanyForeignName" runat="server" MaxLength="250"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblAddressLine" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtAddressLine" runat="server" MaxLength="250"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblForeignAddressLine" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtForeignAddressLine" runat="server" MaxLength="250"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblCity" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCity" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblState" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtState" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblCountry" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCountry" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblPostalCode" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtPostalCode" runat="server" MaxLength="20"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblPhone" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtPhone" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblFax" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtFax" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblTaxpayerID" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtTaxpayerID" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblDepositBank" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtDepositBank" runat="server" MaxLength="100"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblAccountNumber" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtAccountNumber" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblWebsite" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtWebsite" runat="server" MaxLength="250"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblEMail" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtEMail" runat="server" MaxLength="100"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeEMail" runat="server" Display="Dynamic" ControlToValidate="txtEMail" CssClass="redtext" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator></td></tr>
            </table>
            <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
            <input type="button" id="btnDelete" runat="server" class="regular" onclick="presentConfirm('btnDeleteTrue')" />
            <asp:Button ID="btnDeleteTrue" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
            <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" CausesValidation="false" />
        </div>
    </form>
</body>
</html>
