<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentalManagement.aspx.cs" Inherits="Administration_DepartmentalManagement" %>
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
        <li id="tag3" runat="server" class="selectli"><a href="DepartmentalManagement.aspx"><asp:Label ID="lblDepartmentalManagement" runat="server"></asp:Label></a></li>
        <li id="tag4" runat="server"><a href="UserManagement.aspx"><asp:Label ID="lblUserManagement" runat="server"></asp:Label></a></li>
        <li id="tag5" runat="server"><a href="RolesPermissions.aspx"><asp:Label ID="lblRolesPermissions" runat="server"></asp:Label></a></li>
    </ul>
    <div id="mrc1" class="mrc">
        <h3><asp:Label ID="lblOrganizationalStructure" runat="server"></asp:Label></h3>
        <asp:TreeView ID="tvwDepartment" runat="server"></asp:TreeView>
        <iframe id="frmDepartment" name="frmDepartment" src="../About.aspx" width="100%" height="500" frameborder="0"></iframe>
    </div>
    <div id="mrc2" class="mrc" style="display:none">
        <h3><asp:Label ID="lblSetMostAdvancedDepartment" runat="server"></asp:Label></h3>
        <asp:Label ID="lblDepartmentName" runat="server"></asp:Label>
        <asp:TextBox ID="txtDepartmentName" runat="server" MaxLength="100"></asp:TextBox>
        <asp:RequiredFieldValidator ID="valrDepartmentName" runat="server" ControlToValidate="txtDepartmentName" Display="Dynamic"></asp:RequiredFieldValidator>
        <br />
        <asp:Label ID="lblRemarks" runat="server"></asp:Label>
        <asp:TextBox ID="txtRemarks" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemarks" ValidationExpression="^[\s\S]{0,250}$" Display="Dynamic"></asp:RegularExpressionValidator>
        <br />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </div>
    </form>
</body>
</html>
