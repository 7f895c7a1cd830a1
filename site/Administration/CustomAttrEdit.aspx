<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomAttrEdit.aspx.cs" Inherits="Administration_CustomAttrEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblSequece" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:Label ID="lblSequeceValue" runat="server"></asp:Label>
                        &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;
                        <asp:CheckBox ID="chkEnable" runat="server" />
                        <asp:HiddenField ID="hidID" runat="server" />
                        <asp:HiddenField ID="hidModuleID" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDataValue1" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtDataValue1" runat="server" MaxLength="500" CssClass="txtstyle1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDataValue2" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtDataValue2" runat="server" MaxLength="500" CssClass="txtstyle1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDataValue3" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtDataValue3" runat="server" MaxLength="500" CssClass="txtstyle1"></asp:TextBox><span id="span3" runat="server" class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrDataValue3" runat="server" 
                            ControlToValidate="txtDataValue3" CssClass="redtext" 
                            Display="Dynamic"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDataValue4" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtDataValue4" runat="server" MaxLength="500" CssClass="txtstyle1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDataValue5" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtDataValue5" runat="server" MaxLength="500" CssClass="txtstyle1"></asp:TextBox></td>
                </tr>
            </table>
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" Text="" CssClass="regular" onclick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" onclick="btnReturn_Click" CausesValidation="false" />
            </div>
        </div>
    </form>
</body>
</html>
