<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Result.aspx.cs" Inherits="Result" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="lblTitle" runat="server"></asp:Label></p>
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
