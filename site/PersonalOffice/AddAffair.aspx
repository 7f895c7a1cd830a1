<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddAffair.aspx.cs" Inherits="PersonalOffice_AddAffair" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
    <ul>
        <li><a href="Schedule.aspx"><asp:Label ID="lblPersonalSchedule" runat="server"></asp:Label></a></li>
        <li><a href="DepartmentSchedule.aspx"><asp:Label ID="lblDepartmentSchedule" runat="server"></asp:Label></a></li>
        <li><a href="#"><asp:Label ID="lblAddAffair" runat="server"></asp:Label></a></li>
    </ul>
    <iframe src="AffairEdit.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%"></iframe>
    </form>
</body>
</html>
