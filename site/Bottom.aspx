<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Bottom.aspx.cs" Inherits="Bottom" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body style="margin:0;text-align:center">
    <form id="form1" runat="server"><asp:Label ID="lblFenteNex" runat="server"></asp:Label></form>
</body>
</html>
