<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewNotice.aspx.cs" Inherits="Administrative_NewNotice" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul>
        <li><a href="NoticeManagement.aspx"><asp:Label ID="lblNewNotice" runat="server"></asp:Label></a></li>
        <li><a href="NewNotice.aspx"><asp:Label ID="lblNoticeManagement" runat="server"></asp:Label></a></li>
    </ul>
    <iframe src="NoticeEdit.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
    </form>
</body>
</html>
