<%@ Page Language="C#" AutoEventWireup="true" Inherits="Administration_SubtypeEdit" %>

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
            <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>
            <asp:HiddenField ID="hidSubtypeID" runat="server" />
            <asp:HiddenField ID="hidDataDictionaryID" runat="server" />
            <asp:HiddenField ID="hidTitle" runat="server" />
            <asp:HiddenField ID="hidMessage" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
            <table>
                <tr><td><asp:Label ID="lblItemName" runat="server"></asp:Label></td><td><asp:Label ID="lblItemNameValue" runat="server"></asp:Label></td></tr>
                <tr><td><asp:Label ID="lblSequece" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSequence" runat="server" MaxLength="3"></asp:TextBox>
                        <asp:CheckBox ID="chkDefault" runat="server" />
                        <asp:RequiredFieldValidator ID="valrSequece" runat="server" Display="Dynamic" ControlToValidate="txtSequence" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:RegularExpressionValidator ID="valeSequece" runat="server" Display="Dynamic" ControlToValidate="txtSequence" ValidationExpression="^[1-9]\d*$" CssClass="redtext"></asp:RegularExpressionValidator></td></tr>
                <tr><td><asp:Label ID="lblDataValue1" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDataValue1" runat="server" MaxLength="100"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblDataValue2" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDataValue2" runat="server" MaxLength="100"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblDataValue3" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtDataValue3" runat="server" MaxLength="100"></asp:TextBox>
                        <span id="span3" runat="server" class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrDataValue3" runat="server" Display="Dynamic" ControlToValidate="txtDataValue3" CssClass="redtext"></asp:RequiredFieldValidator></td></tr>
                <tr><td><asp:Label ID="lblDataValue4" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDataValue4" runat="server" MaxLength="100"></asp:TextBox></td></tr>
                <tr><td><asp:Label ID="lblDataValue5" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDataValue5" runat="server" MaxLength="100"></asp:TextBox></td></tr>
            </table>
            <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
            <input type="button" id="btnDelete" runat="server" class="regular" onclick="deleteSubtype()" />
            <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" CausesValidation="false" />
        </div>
    </form>
</body>
</html>
