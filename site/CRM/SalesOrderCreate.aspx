<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesOrderCreate.aspx.cs" Inherits="CRM_SalesOrderCreate" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <div id="title">
            <ul>
                <li id="tag1" runat="server"><a href="BusinessEventManagement.aspx"><asp:Label ID="lblBusinessEvents" runat="server"></asp:Label></a></li>
                <li id="tag2" runat="server"><a href="BusinessEventList.aspx"><asp:Label ID="lblBusinessEventList" runat="server"></asp:Label></a></li>
                <li id="tag3" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblCreatingSalesOrder" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                <li id="tag4" runat="server"><a href="SalesOrderList.aspx"><asp:Label ID="lblSalesOrderList" runat="server"></asp:Label></a></li>
            </ul>
        </div>
        <iframe src="SalesOrderEdit.aspx" name="frmCommon" id="frmCommon" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
    </div>
    </form>
</body>
</html>
