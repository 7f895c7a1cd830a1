<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductAdd.aspx.cs" Inherits="CRM_ProductAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <div id="title">
            <ul>
                <li><a href="ProductManagement.aspx"><asp:Label ID="lblProductInfo" runat="server"></asp:Label></a></li>
                <li><a class="selectli1" href="#"><asp:Label ID="lblNewProducts" runat="server"></asp:Label></a></li>
            </ul>
        </div>
        <iframe src="ProductEdit.aspx" name="frmCommon" id="frmCommon" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
    </div>
    </form>
</body>
</html>
