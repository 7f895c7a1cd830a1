<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CleanupSystem.aspx.cs" Inherits="Administration_CleanupSystem" %>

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
                    <li id="tag4" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblCleanupSystem" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag6" runat="server"><a href="Upgrade.aspx"><asp:Label ID="lblUpgrade" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="About.aspx"><asp:Label ID="lblAbout" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <fieldset>
                        <legend><asp:Label ID="lblSpamCleanup" runat="server"></asp:Label></legend>
                        <asp:Label ID="lblSpamAmount" runat="server"></asp:Label>
                        <asp:Label ID="lblSpamAmountValue" runat="server"></asp:Label>
                        <asp:Button ID="btnStartAnalysis1" runat="server" CssClass="regular" OnClick="btnStartAnalysis1_Click" />
                        <asp:Button ID="btnBeginCleanup1" runat="server" CssClass="regular" OnClick="btnBeginCleanup1_Click" />
                    </fieldset>
                    <fieldset>
                        <legend><asp:Label ID="lblCleanupTemporaryFile" runat="server"></asp:Label></legend>
                        <asp:Label ID="lblMonth" runat="server"></asp:Label>
                        <asp:DropDownList ID="dropMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropMonth_SelectedIndexChanged"></asp:DropDownList>
                        <asp:Label ID="lblTemporaryFileNumber" runat="server"></asp:Label>
                        <asp:Label ID="lblTemporaryFileNumberValue" runat="server"></asp:Label>
                        <asp:Button ID="btnStartAnalysis2" runat="server" CssClass="regular" OnClick="btnStartAnalysis2_Click" />
                        <asp:Button ID="btnBeginCleanup2" runat="server" CssClass="regular" OnClick="btnBeginCleanup2_Click" />
                    </fieldset>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
