<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WCF.aspx.cs" Inherits="Administration_WCF" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <h2>
                <asp:Label ID="lblWCFTitle" runat="server"></asp:Label>
            </h2>
            <br />
            <hr />
            <br />
            <table border="0">
                <tr>
                    <td><asp:Label ID="lblCurrentEndpoint" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCurrentEndpointValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblRevisedTo" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtRevisedTo" runat="server" MaxLength="500" CssClass="txtwl"></asp:TextBox></td>
                </tr>
                <tr>
                    <td colspan="2"><asp:Label ID="lblMessage" runat="server" CssClass="redtext"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" />
            </div>    
        </div>
    </form>
</body>
</html>
