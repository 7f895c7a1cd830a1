<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Header.aspx.cs" Inherits="Header" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="Scripts/functions.js"></script>
</head>
<body style="margin:0">
    <form id="form1" runat="server">
    <table width="100%"><tr>
        <td><img id="imgGender" runat="server" src="Images/Main/boy.png" alt="" /> <asp:Label ID="lblUserName" runat="server"></asp:Label>
            <asp:Label ID="lblOnlineStatus" runat="server"></asp:Label> <span id="spanNewMessage"></span></td>
        <td><asp:Label ID="lblDate" runat="server"></asp:Label></td>
        <td><iframe id="weather_inc" runat="server" width="180" height="30" frameborder="0" scrolling="no"></iframe></td>
        <td>
            <a id="aDesktop" href="Desktop.aspx" target="desktopFrame"><asp:Label ID="lblDesktop" runat="server"></asp:Label></a>
            <a id="aNetworkDisk" href="PersonalOffice/PersonalFileCabinet.aspx" target="desktopFrame"><asp:Label ID="lblNetworkDisk" runat="server"></asp:Label></a>
            <a id="aProjectManagement" href="DepartmentAffair/ProjectManagement.aspx" target="desktopFrame"><asp:Label ID="lblProjectManagement" runat="server"></asp:Label></a>
            <a id="aWorkflow" href="WorkFlow/NewWork.aspx" target="desktopFrame"><asp:Label ID="lblWorkflow" runat="server"></asp:Label></a>
            <a id="aSchedule" href="PersonalOffice/Schedule.aspx" target="desktopFrame"><asp:Label ID="lblSchedule" runat="server"></asp:Label></a>
            <a id="aSetting" runat="server" href="#"><asp:Label ID="lblSetting" runat="server"></asp:Label></a>
            <a id="aLock" href="#" onclick="LockScreen();return false;"><asp:Label ID="lblLockScreen" runat="server"></asp:Label></a>
            <asp:LinkButton ID="btnExit" runat="server" OnClick="btnExit_Click"><asp:Label ID="lblExit" runat="server"></asp:Label></asp:LinkButton>
        </td>
    </tr></table>
    <script type="text/javascript">FindNewMessage('<%= Session["oaUserID"] %>');</script>
    </form>
</body>
</html>
