<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserManagement.aspx.cs" Inherits="Administration_UserManagement" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul id="ulTags">
        <li id="tag1" runat="server"><a href="CompanyInfo.aspx"><asp:Label ID="lblCompanyInfo" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="SubsidiaryManagement.aspx"><asp:Label ID="lblSubsidiaryManagement" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="DepartmentalManagement.aspx"><asp:Label ID="lblDepartmentalManagement" runat="server"></asp:Label></a></li>
        <li id="tag4" runat="server" class="selectli"><a href="UserManagement.aspx"><asp:Label ID="lblUserManagement" runat="server"></asp:Label></a></li>
        <li id="tag5" runat="server"><a href="RolesPermissions.aspx"><asp:Label ID="lblRolesPermissions" runat="server"></asp:Label></a></li>
    </ul>
    <div id="mrc1" class="mrc">
        <h3><asp:Label ID="lblEndUserList" runat="server"></asp:Label></h3>
        <asp:TreeView ID="tvwDepartment" runat="server"></asp:TreeView>
        <iframe id="frmDepartment" name="frmDepartment" src="../About.aspx" width="100%" height="600" frameborder="0"></iframe>
    </div>
    </form>
</body>
</html>
