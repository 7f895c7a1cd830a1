<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorPage.aspx.cs" Inherits="Error" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body style=" table-layout:fixed;" >
    <form id="form1" runat="server" style="height:100%">
                                <asp:Label ID="lblTitle" runat="server"></asp:Label>
                                <p><asp:Label ID="lblErrorMessage" runat="server"></asp:Label><asp:Label ID="lblErrorMessageValue" runat="server"></asp:Label></p>
                                <asp:Button ID="btnExit" runat="server" style="display:none" OnClick="btnExit_Click" />
                                <ul>
                                    <li><a id="aReturn" runat="server" href="#"><asp:Label ID="lblReturn" runat="server"></asp:Label></a></li>
                                    <li><a id="aRelogin" runat="server" onclick="document.getElementById('btnExit').click()" href="#"><asp:Label ID="lblRelogin" runat="server"></asp:Label></a></li>
                                </ul>
                                <div style="text-align:right">
                                    <br />
                                    <asp:Label ID="lblCopyright" runat="server"></asp:Label>
                                </div>
    </form>
</body>
</html>
