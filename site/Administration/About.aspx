<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="Administration_About" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="SystemLog.aspx"><asp:Label ID="lblSystemLog" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="ErrorLog.aspx"><asp:Label ID="lblErrorLog" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="CleanupLog.aspx"><asp:Label ID="lblCleanupLog" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="CleanupSystem.aspx"><asp:Label ID="lblCleanupSystem" runat="server"></asp:Label></a></li>
                    <li id="tag6" runat="server"><a href="Upgrade.aspx"><asp:Label ID="lblUpgrade" runat="server"></asp:Label></a></li>
                    <li id="tag5"><a class="selectli1" href="#"><asp:Label ID="lblAbout" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <table>
                    <tr><td><asp:Label ID="lblProductName" runat="server"></asp:Label></td><td><asp:Label ID="lblProductNameValue" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lblVersion" runat="server"></asp:Label></td><td><asp:Label ID="lblVersionValue" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lblAuthorizedUser" runat="server"></asp:Label></td><td><asp:Label ID="lblAuthorizedUserValue" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lblUsedUser" runat="server"></asp:Label></td><td><asp:Label ID="lblUsedUserValue" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lblProductionCompany" runat="server"></asp:Label></td><td><asp:Label ID="lblProductionCompanyValue" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lblPatchNumber" runat="server"></asp:Label></td><td><asp:Label ID="lblPatchNumberValue" runat="server"></asp:Label></td></tr>
                    <tr><td colspan="2"><asp:Label ID="lblWebsite" runat="server"></asp:Label></td></tr>
                </table>
            </div>
        </div>
    </form>
</body>
</html>
