<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Upgrade.aspx.cs" Inherits="Administration_Upgrade" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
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
                    <li id="tag6" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblUpgrade" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="About.aspx"><asp:Label ID="lblAbout" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <fieldset>
                        <legend><asp:Label ID="lblUpgradeDatabase" runat="server"></asp:Label></legend>
                        <asp:Label ID="lblMessage" runat="server"></asp:Label>
                        <asp:Button ID="btnUpgrade" runat="server" CssClass="regular" OnClick="btnUpgrade_Click" /><br />
                        <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="15" Width="95%" ReadOnly="true"></asp:TextBox>
                    </fieldset>
                    <fieldset>
                        <legend><asp:Label ID="lblResetWeatherCode" runat="server"></asp:Label></legend>
                        <asp:Label ID="lblWeatherCode" runat="server"></asp:Label>
                        <asp:TextBox ID="txtWeatherCode" runat="server" Width="70%"></asp:TextBox>
                        <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                    </fieldset>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
