<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalaryItemEdit.aspx.cs" Inherits="HR_SalaryItemEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" runat="server" />
    <script src="../Scripts/jquery-1.4.2.min.js" type="text/javascript"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblSalaryItemCode" runat="server"></asp:Label></td>
                    <td>
                        <asp:HiddenField ID="hidSalaryItemID" runat="server" />
                        <asp:Label ID="lblSalaryItemCodeValue" runat="server"></asp:Label>
                    </td>
                    <td />
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemType" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblSalaryItemTypeValue" runat="server"></asp:Label></td>
                    <td />
                </tr>
                <tr>
                    <td colspan="3"><asp:Label ID="lblSalaryItemName" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemName1" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalaryItemName1" runat="server"></asp:TextBox></td>
                    <td><asp:RequiredFieldValidator ID="valrSalaryItemName1" runat="server" Display="Dynamic" ControlToValidate="txtSalaryItemName1" CssClass="redtext"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemName2" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalaryItemName2" runat="server"></asp:TextBox></td>
                    <td><asp:RequiredFieldValidator ID="valrSalaryItemName2" runat="server" Display="Dynamic" ControlToValidate="txtSalaryItemName2" CssClass="redtext"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemName3" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalaryItemName3" runat="server"></asp:TextBox></td>
                    <td><asp:RequiredFieldValidator ID="valrSalaryItemName3" runat="server" Display="Dynamic" ControlToValidate="txtSalaryItemName3" CssClass="redtext"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemName4" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalaryItemName4" runat="server"></asp:TextBox></td>
                    <td><asp:RequiredFieldValidator ID="valrSalaryItemName4" runat="server" Display="Dynamic" ControlToValidate="txtSalaryItemName4" CssClass="redtext"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalaryItemName5" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalaryItemName5" runat="server"></asp:TextBox></td>
                    <td><asp:RequiredFieldValidator ID="valrSalaryItemName5" runat="server" Display="Dynamic" ControlToValidate="txtSalaryItemName5" CssClass="redtext"></asp:RequiredFieldValidator></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
            </div>
        </div>
    </form>
</body>
</html>
