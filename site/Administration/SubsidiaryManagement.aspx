<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Administration_SubsidiaryManagement_aspx.cs" Inherits="Administration_SubsidiaryManagement" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body onload="frmCommon_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="CompanyInfo.aspx"><asp:Label ID="lblCompanyInfo" runat="server"></asp:Label></a></li>
                    <li id="tag2"><a class="selectli1" href="#"><asp:Label ID="lblSubsidiaryManagement" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="DepartmentalManagement.aspx"><asp:Label ID="lblDepartmentalManagement" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="UserManagement.aspx"><asp:Label ID="lblUserManagement" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="RolesPermissions.aspx"><asp:Label ID="lblRolesPermissions" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <iframe id="frmCommon" name="frmCommon" src="SubsidiaryList.aspx" frameborder="0" scrolling="auto" width="100%"></iframe>
            </div>
        </div>
    </form>
</body>
</html>
