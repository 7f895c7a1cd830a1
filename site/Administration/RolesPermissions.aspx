<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RolesPermissions.aspx.cs" Inherits="Administration_RolesPermissions" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul id="ulTags">
        <li id="tag1"><a href="CompanyInfo.aspx"><asp:Label ID="lblCompanyInfo" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="SubsidiaryManagement.aspx"><asp:Label ID="lblSubsidiaryManagement" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="DepartmentalManagement.aspx"><asp:Label ID="lblDepartmentalManagement" runat="server"></asp:Label></a></li>
        <li id="tag4" runat="server"><a href="UserManagement.aspx"><asp:Label ID="lblUserManagement" runat="server"></asp:Label></a></li>
        <li id="tag5" class="selectli"><a href="RolesPermissions.aspx"><asp:Label ID="lblRolesPermissions" runat="server"></asp:Label></a></li>
    </ul>
    <asp:TabContainer ID="tcRole" runat="server" ActiveTabIndex="0">
        <asp:TabPanel ID="tpRoleList" runat="server">
            <ContentTemplate>
                <asp:GridView ID="gridviewRole" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewRole_RowDataBound"></asp:GridView>
                <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
            </ContentTemplate>
        </asp:TabPanel>
        <asp:TabPanel ID="tpRoleInfo" runat="server">
            <ContentTemplate>
                <iframe id="frmRole" name="frmRole" src="../About.aspx" width="100%" height="600" frameborder="0"></iframe>
            </ContentTemplate>
        </asp:TabPanel>
        <asp:TabPanel ID="tpNewRole" runat="server">
            <ContentTemplate>
                <iframe id="frmNewRole" name="frmNewRole" src="RoleEdit.aspx" width="100%" height="600" frameborder="0"></iframe>
            </ContentTemplate>
        </asp:TabPanel>
    </asp:TabContainer>
    </form>
</body>
</html>
